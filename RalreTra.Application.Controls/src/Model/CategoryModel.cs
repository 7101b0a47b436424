/*
 * Holds one node of a category tree that groups devices for the UI, with child categories and the
 * devices assigned to it, and raises MvvmLight change notifications. FillDevices spreads a flat
 * device list over the tree by category id. RecalculateFields then works bottom-up to derive
 * device counts, alarm counts and the alarm icon state. Search and removal helpers walk the tree
 * depth-first. Each node caches its index among its siblings, taken from the parent's list or, for
 * a top-level node, from the switch list's list.
 */
namespace RalreTra.Application.Controls.Model
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows;

    using GalaSoft.MvvmLight;

    using RalreTra.Application.Controls.Helpers;
    using RalreTra.Application.Controls.Helpers.Validation;
    using RalreTra.Domain.Domain.SwitchDomain;
    using RalreTra.Domain.Enums;

    public class CategoryModel : ObservableObject
    {
        private int _id;
        private DeviceState _state;
        private string _name;
        private int _countSelf;
        private int _countChildren;
        private int _countAllDevices;
        private int _countAlarms;
        private bool _containsAlarm;
        private Visibility _showAlarmIcon;
        /// <summary>
        /// Cached sibling index: -1 means the node is in neither list, and a null or negative value
        /// makes the getter recompute it.
        /// </summary>
        private int? _positionIndexInParent;
        private ObservableCollection<CategoryModel> _categories;
        private ObservableCollection<Device> _devices;

        /// <summary>
        /// Both collections start empty so tree walks never meet a null list; assigning Categories
        /// here also runs its sort on the empty collection.
        /// </summary>
        public CategoryModel()
        {
            this.Devices = new ObservableCollection<Device>();
            this.Categories = new ObservableCollection<CategoryModel>();
            this.ContainsAlarm = false;
            this.ShowAlarmIcon = Visibility.Collapsed;
        }


        public bool IsUnassignedCategory { get; set; }

        
        public ObservableCollection<CategoryModel> Categories
        {
            get
            {
                return this._categories;
            }

            set
            {
                // A null collection is stored as is, and a non-null one is reordered with
                // CustomCategoryComparer before it is stored, so only assignment sorts and items
                // added later keep their insertion place.
                if (value != null)
                {
                    value.Sort(c => c, new CustomCategoryComparer());
                }

                // MvvmLight's Set stores the value and raises PropertyChanged only when it differs
                // from the stored one; the other notifying properties use it the same way.
                this.Set(() => this.Categories, ref this._categories, value);
            }
        }
        
        public int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                this.Set(() => this.Id, ref this._id, value);
            }
        }

        public DeviceState State
        {
            get
            {
                return this._state;
            }

            set
            {
                this.Set(() => this.State, ref this._state, value);
            }
        }

        [StringLength(50)]
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this.Set(() => this.Name, ref this._name, value);
            }
        }
        
        /// <summary>
        /// ParentId and Parent are plain properties without change notification; RootCategory tests
        /// ParentId but follows Parent.
        /// </summary>
        public int? ParentId { get; set; }

        public CategoryModel Parent { get; set; }
        
        public ObservableCollection<Device> Devices
        {
            get
            {
                return this._devices;
            }

            set
            {
                this.Set(() => this.Devices, ref this._devices, value);
            }
        }
        
        public int SwitchListId { get; set; }

        public SwitchListModel SwitchList { get; set; }
        
        public int CountSelf
        {
            get
            {
                return this._countSelf;
            }

            set
            {
                this.Set(() => this.CountSelf, ref this._countSelf, value);
            }
        }
        
        public int CountChildren
        {
            get
            {
                return this._countChildren;
            }

            set
            {
                this.Set(() => this.CountChildren, ref this._countChildren, value);
            }
        }
        
        public int CountAllDevices
        {
            get
            {
                return this._countAllDevices;
            }

            set
            {
                this.Set(() => this.CountAllDevices, ref this._countAllDevices, value);
            }
        }

        public int CountAlarms
        {
            get
            {
                return this._countAlarms;
            }

            set
            {
                this.Set(() => this.CountAlarms, ref this._countAlarms, value);
            }
        }

        public bool ContainsAlarm
        {
            get
            {
                return this._containsAlarm;
            }

            set
            {
                this.Set(() => this.ContainsAlarm, ref this._containsAlarm, value);
            }
        }

        public Visibility ShowAlarmIcon
        {
            get
            {
                return this._showAlarmIcon;
            }

            set
            {
                this.Set(() => this.ShowAlarmIcon, ref this._showAlarmIcon, value);
            }
        }

        public int? PositionIndexInParent
        {
            get
            {
                // Recomputes lazily: a node found third in its parent's list yields 2, while a
                // node in neither list stays -1 and is recomputed on every read.
                if (!this._positionIndexInParent.HasValue || this._positionIndexInParent < 0)
                {
                    this.CalcPositionIndex();
                }

                return
                    this._positionIndexInParent;
            }

            set
            {
                this.Set(() => this.PositionIndexInParent, ref this._positionIndexInParent, value);
            }
        }

        /// <summary>
        /// Tests all direct children first, then searches each child's subtree in order, returning
        /// the first match or null; this node itself is never tested.
        /// </summary>
        public CategoryModel FindCategoryRecusively(Func<CategoryModel, bool> predicate)
        {
            var category = this.Categories.FirstOrDefault(predicate);

            if (category == null)
            {
                foreach (var c in this.Categories)
                {
                    category = c.FindCategoryRecusively(predicate);
                    if (category != null)
                    {
                        break;
                    }
                }
            }

            return category;
        }

        /// <summary>
        /// Removes only the first matching descendant, found in the same order as
        /// FindCategoryRecusively, and returns true once something was removed; a node cannot
        /// remove itself.
        /// </summary>
        public bool RemoveCategoryRecusively(Func<CategoryModel, bool> predicate)
        {
            var successState = false;

            var category = this.Categories.FirstOrDefault(predicate);

            if (category == null)
            {
                foreach (var c in this.Categories)
                {
                    successState = c.RemoveCategoryRecusively(predicate);
                    if (successState)
                    {
                        break;
                    }
                }
            }
            else
            {
                this.Categories.Remove(category);
                successState = true;
            }

            return successState;
        }

        /// <summary>
        /// Searches depth-first from node, checking node's own devices before its children; MAC
        /// strings must match exactly, including case and separators. The instance is used only for
        /// the recursive call.
        /// </summary>
        public CategoryModel FindSwitchCategoryByMac(CategoryModel node, string macAddress)
        {
            if (node.Devices.Any(s => s.SwitchlistObject.MacAddress == macAddress))
            {
                return node;
            }

            foreach (var cat in node.Categories)
            {
                var deviceCat = this.FindSwitchCategoryByMac(cat, macAddress);
                if (deviceCat != null)
                {
                    return deviceCat;
                }
            }

            return null;
        }

        public CategoryModel FindSwitchCategoryByIP(CategoryModel node, string ipAddress)
        {
            IPAddress ipToFind;

            // Text that does not parse as an address returns null at once, without searching.
            if (!IPAddress.TryParse(ipAddress, out ipToFind))
            {
                return null;
            }

            // The searched address's family picks which of a device's addresses is compared, and
            // both sides are compared in ToString form, so "2001:0db8:0000::1" matches a device
            // address that prints as "2001:db8::1".
            var addressFamily = ipToFind.AddressFamily;
            if (node.Devices.Any(s => s.SwitchlistObject.IPAddressVX(addressFamily).ToString() == ipToFind.ToString()))
            {
                return node;
            }

            foreach (var cat in node.Categories)
            {
                // The raw string is passed down and parsed again at each level.
                var deviceCat = this.FindSwitchCategoryByIP(cat, ipAddress);
                if (deviceCat != null)
                {
                    return deviceCat;
                }
            }

            return null;
        }
        
        public void FillDevices(IEnumerable<Device> devices)
        {
            // Replaces the collection, which raises change notification, with every device whose
            // assignments include this node's Id; a device assigned to several categories lands in
            // each of them.
            this.Devices = new ObservableCollection<Device>(devices.Where(d => d.AssignedToCategories.Any(c => c.CategoryId == this.Id)));

            foreach (var category in this.Categories)
            {
                category.FillDevices(devices);
            }
        }

        /// <summary>
        /// Flattens the subtree in preorder, own devices first; a device held by several nodes
        /// appears once per node.
        /// </summary>
        public IList<Device> GetAllDevices()
        {
            var devices = new List<Device>();

            devices.AddRange(this.Devices);

            foreach (var category in this.Categories)
            {
                devices.AddRange(category.GetAllDevices());
            }

            return devices;
        }

        public void RecalculateFields()
        {
            // Children are recalculated first, because this node's totals read their
            // CountAllDevices and CountAlarms.
            foreach (var c in this.Categories)
            {
                c.RecalculateFields();
            }

            this.CountSelf = this.Devices.Count;
            // Example: 2 own devices and children with totals 3 and 4 give CountAllDevices 9 and
            // CountChildren 7.
            this.CountAllDevices = this.Categories.Sum(c => c.CountAllDevices) + this.CountSelf;
            this.CountChildren = this.CountAllDevices - this.CountSelf;
            // Counts devices, not alarms: a device counts once when its alarm value is nonzero, of
            // either sign, and it is not in maintenance mode; children's devices are not included.
            this.CountAlarms = this.Devices.Count(cs => (Math.Abs(cs.SwitchlistObject.Alarms) > 0) && !cs.SwitchlistObject.MaintenanceMode);

            // The flag covers the whole subtree, while CountAlarms stays limited to this node's
            // own devices.
            this.ContainsAlarm = this.CountAlarms + this.SumUpAlarmsRecursively(this.Categories) > 0;
            this.ShowAlarmIcon = this.ContainsAlarm ? Visibility.Visible : Visibility.Collapsed;

            // always call recalc category position for any child, not only for this -> it will put all in order
            this.Categories.FirstOrDefault()?.RecalcCategoryPositionsInGroup();
        }

        /// <summary>
        /// Adds the CountAlarms of every descendant at all depths, reading values the children have
        /// already computed; it uses no state of this instance.
        /// </summary>
        private int SumUpAlarmsRecursively(IList<CategoryModel> categories)
        {
            var alarms = 0;

            foreach (var category in categories)
            {
                alarms += this.SumUpAlarmsRecursively(category.Categories);
            }

            alarms += categories.Sum(c => c.CountAlarms);

            return alarms;
        }

        /// <summary>
        /// Follows Parent while ParentId has a value; a node with ParentId set but Parent null
        /// yields null, and a node without ParentId is the root even if Parent is set.
        /// </summary>
        public CategoryModel RootCategory()
        {
            if (this.ParentId.HasValue)
            {
                return this.Parent?.RootCategory();
            }

            return this;
        }

        public void SetPositionToPositionIndex(int index)
        {
            // Refreshes the cached index first, because it may be stale after earlier moves and
            // Move needs the current old position.
            this.CalcPositionIndex();
            if (this.Parent != null)
            {
                // Parent takes precedence over SwitchList; a node with neither is not moved.
                this.Parent.Categories.Move(this.PositionIndexInParent.Value, index);
            }
            else if (this.SwitchList != null)
            {
                this.SwitchList.Categories.Move(this.PositionIndexInParent.Value, index);
            }

            // Move shifts the siblings in between, so every sibling's cached index is refreshed
            // afterwards.
            this.RecalcCategoryPositionsInGroup();
        }

        public void CalcPositionIndex()
        {
            var index = -1;
            if (this.Parent != null)
            {
                index = this.Parent.Categories.IndexOf(this);
            }
            else if (this.SwitchList != null)
            {
                index = this.SwitchList.Categories.IndexOf(this);
            }

            // Written to the field directly, so no PropertyChanged is raised for
            // PositionIndexInParent.
            this._positionIndexInParent = index;
        }

        public void RecalcCategoryPositionsInGroup()
        {
            if (this.Parent != null)
            {
                // ToList takes a snapshot, and the update covers every sibling, this node
                // included.
                this.Parent.Categories.ToList().ForEach(c => { c.CalcPositionIndex(); });
            }
            else if (this.SwitchList != null)
            {
                this.SwitchList.Categories.ToList().ForEach(c => { c.CalcPositionIndex(); });
            }
        }
    }
}
