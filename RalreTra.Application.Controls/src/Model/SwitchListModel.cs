/*
 * Holds a named switch list for binding: a tree of CategoryModel nodes, the users attached to it,
 * and edit and system flags. Bindable properties go through ObservableObject.Set, which raises
 * PropertyChanged only when the value changes. Users, DateCreated and CreatedBy are plain
 * auto-properties that never notify. Device filling, device collection, and category search or
 * removal all walk the top-level Categories and hand deeper levels to each CategoryModel's own
 * methods of the same name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using GalaSoft.MvvmLight;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class SwitchListModel : ObservableObject
    {
        private ObservableCollection<CategoryModel> _categories;

        private int _id;

        private string _name;

        private bool _editable;

        private bool _isSystemDomain;
         
        /// <summary>
        /// Both constructors create empty Categories and Users, so neither is null after
        /// construction; the parameterless one defaults Editable to true.
        /// </summary>
        public SwitchListModel()
        {
            Categories = new ObservableCollection<CategoryModel>();
            this.Users = new ObservableCollection<User>();
            Editable = true;
        }

        public SwitchListModel(bool editable)
        {
            Categories = new ObservableCollection<CategoryModel>();
            this.Users = new ObservableCollection<User>();
            Editable = editable;
        }

        public ObservableCollection<CategoryModel> Categories
        {
            get { return _categories; }
            // Sorting happens only when a whole collection is assigned; categories added to it
            // later are not reordered here. A null value skips sorting and is stored as null.
            set
            {
                if (value != null)
                {
                    value.Sort(c => c, new CustomCategoryComparer()); 
                }

                Set(() => Categories, ref _categories, value);
            }
        }

        public int Id
        {
            get { return _id; }
            set { Set(() => Id, ref _id, value); }
        }

        [Display(Name = "Name", ResourceType = typeof(DbResources)), StringLength(50)]
        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        public ObservableCollection<User> Users { get; set; }

        public DateTime DateCreated { get; set; }

        public string CreatedBy { get; set; }
        
        public bool Editable
        {
            get { return _editable; }
            set { Set(() => Editable, ref _editable, value); }
        }

        public bool IsSystemDomain
        {
            get { return _isSystemDomain; }
            set { Set(() => IsSystemDomain, ref _isSystemDomain, value); }
        }

        public override string ToString()
        {
            return Name;
        }

        public void FillDevices(IEnumerable<Device> devices)
        {
            // For each top-level category FillDevices runs before RecalculateFields, so the
            // recalculation sees that category's filled state. An empty Categories does nothing.
            foreach (var cat in Categories)
            {
                cat.FillDevices(devices);
                cat.RecalculateFields();
            }
        }

        public IList<Device> GetAllAssignedDevices()
        {
            // Concatenates each category's GetAllDevices in category order without removing
            // duplicates, so a device returned by two categories appears twice. An empty
            // Categories gives an empty list, never null.
            var devices = new List<Device>();
            foreach (var cat in Categories)
            {
                devices.AddRange(cat.GetAllDevices());
            }
            
            return devices;
        }

        public CategoryModel FindCategoryRecusively(Func<CategoryModel, bool> predicate)
        {
            // Top-level categories are checked first, then each subtree in order via
            // CategoryModel.FindCategoryRecusively, and the first match wins. Example: if a
            // top-level category and a nested one both match, the top-level one is returned. No
            // match anywhere returns null.
            var cat = Categories.FirstOrDefault(predicate);
            if (cat == null)
            {
                foreach (var category in Categories)
                {
                    cat = category.FindCategoryRecusively(predicate);
                    if (cat != null)
                        break;
                }
            }
            return cat;
        }

        /// <summary>
        /// Removes at most one category, the first match in the same search order as
        /// FindCategoryRecusively, and reports whether anything was removed. Other matches stay in
        /// place, so removing all of them needs repeated calls.
        /// </summary>
        public bool RemoveCategoryRecusively(Func<CategoryModel, bool> predicate)
        {
            var found = false;
            var cat = Categories.FirstOrDefault(predicate);
            if (cat == null)
            {
                foreach (var category in Categories)
                {
                    found = category.RemoveCategoryRecusively(predicate);
                    if (found)
                        break;
                }
            }
            else
            {
                // A top-level match is removed from this list directly; nested matches are removed
                // by the CategoryModel that owns them.
                Categories.Remove(cat);
                found = true;
            }
            return found;
        }

    }
} 
