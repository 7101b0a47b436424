/*
 * Represents a user being shown or edited in the UI: names, credentials, roles, device editor
 * pages, ports and switch lists, with per-property validation taken from DataAnnotations
 * attributes. Setters store the value through the base class's Set and then validate it, and the
 * IDataErrorInfo indexer returns the errors stored for a property as one CRLF-joined string. The
 * new-password pair revalidates both sides on each change, and the collection setters hook change
 * events so that the comma-joined summary properties refresh. ValidateAll checks every public
 * property at once. Clone gives an editable copy whose role, page and port lists are separate from
 * the original's.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class UserModel : ValidatableBindableBase, ICloneable, IDataErrorInfo
    {
        #region properties
        private string _firstName;
        private string _lastName;
        private string _username;
        private string _password;
        private ObservableCollection<Role> _roles; 
        private ObservableCollection<DeviceEditorPage> _deviceEditorPages;
        private string _newPasswordConfirm;
        private string _newPassword;
        private ObservableCollection<SwitchListModel> _switchLists;
        private ObservableCollection<Port> _ports;

        [Display(AutoGenerateField = false)]
        public int Id { get; set; }

        [Display(Name = "FirstName", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a first name.")]
        [StringLength(50)]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                Set(() => FirstName, ref _firstName, value);
                ValidateProperty("FirstName", value);
            }
        }

        [Display(Name = "LastName", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a last name.")]
        [StringLength(50)]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                Set(() => LastName, ref _lastName, value);
                ValidateProperty("LastName", value);
            }
        }

        [Display(AutoGenerateField = false)]
        [StringLength(200)]
        public string FingerPrint { get; set; }

        [Display(AutoGenerateField = false)]
        public string OriginalUsername { get; set; }

        [Display(Name = "Username", ResourceType = typeof(DbResources))]
        [StringLength(50)]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a username.")]
        [UsernameValidation("Id", ErrorMessage = "This username is already used.")]
        public string Username
        {
            get { return _username; }
            set
            {
                Set(() => Username, ref _username, value);
                ValidateProperty("Username", value);
            }
        }
        
        [Display(AutoGenerateField = false)]
        [StringLength(200)]
        public string Password
        {
            get { return _password; }
            set
            {
                Set(() => Password, ref _password, value);
                ValidateProperty("Password", value);
            }
        }

        /// <summary>
        /// PasswordValidation on each of the pair names the other property, so a change to either
        /// one can change the error state of both.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [StringLength(70)]
        [PasswordValidation("NewPasswordConfirm", ErrorMessage = "Please enter a password.")]
        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                Set(() => NewPassword, ref _newPassword, value);
                // Both sides are revalidated from the backing fields. NewPasswordConfirm is then
                // raised so that a binding on it requeries the indexer and shows its new error
                // state.
                ValidateProperty("NewPassword", _newPassword);
                ValidateProperty("NewPasswordConfirm", _newPasswordConfirm);
                RaisePropertyChanged(() => NewPasswordConfirm);
            }
        }

        [Display(AutoGenerateField = false)]
        [StringLength(70)]
        [PasswordValidation("NewPassword", ErrorMessage = "Please confirm the password.")]
        public string NewPasswordConfirm
        {
            get { return _newPasswordConfirm; }
            set
            {
                Set(() => NewPasswordConfirm, ref _newPasswordConfirm, value);
                ValidateProperty("NewPassword", _newPassword);
                ValidateProperty("NewPasswordConfirm", _newPasswordConfirm);
                // Mirror of the NewPassword setter: raising NewPassword refreshes its displayed
                // error after the pair was revalidated.
                RaisePropertyChanged(() => NewPassword);
            }
        }

        [Display(AutoGenerateField = false)]
        public bool ValidatePassword { get; set; }

        [Display(AutoGenerateField = false)]
        public bool ValidateUsername { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsSystemDomain { get; set; }

        [Display(AutoGenerateField = false)]
        public bool Editable { get; set; }

        [Display(AutoGenerateField = false)]
        public int? LastSwitchListId { get; set; }

        [Display(AutoGenerateField = false)]
        public int? LastSelectedCategoryId { get; set; }
        
        [Display(AutoGenerateField = false)]
        public List<UserSwitchLists> UserSwitchLists { get; set; }

        [Display(Name = "DateCreated", ResourceType = typeof(DbResources))]
        public DateTime DateCreated { get; set; }

        [Display(Name = "CreatedBy", ResourceType = typeof(DbResources))]
        public string CreatedBy { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsOnline { get; set; }

        [Display(Name = "LastLogin", ResourceType = typeof(DbResources))]
        public DateTime LastLogin { get; set; }

        /// <summary>
        /// Null parts concatenate as empty, so a null FirstName with a LastName of "B" gives " B".
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string FullName { get { return FirstName + " " + LastName; } }

        [Display(Name = "Roles", ResourceType = typeof(DbResources))]
        public string RoleValues { get { return string.Join(", ", Roles.Select(r => r.Name).ToArray()); } }

        [Display(AutoGenerateField = false)]
        public string DeviceEditorPageValues { get { return string.Join(", ", DeviceEditorPages.Select(r => r.Name).ToArray()); } }

        [Display(Name = "Ports", ResourceType = typeof(DbResources))]
        public string PortValues { get { return string.Join(", ", Ports.Select(r => r.Number).ToArray()); } }

        [Display(Name = "TimeStampOfLatestSendPing", ResourceType = typeof(DbResources), AutoGenerateField = false)]
        public DateTime TimeStampOfLatestSendPing { get; set; }

        [Display(AutoGenerateField = false)]
        public ObservableCollection<Role> Roles
        {
            get { return _roles; }
            set {
                Set(() => Roles, ref _roles, value);
                ValidateProperty("Roles", value);
                // The handler is attached to each collection assigned here. The value must not be
                // null, because it is reached through the getter. The handler raises RoleValues so
                // that the joined names follow adds and removes.
                Roles.CollectionChanged += (sender, args) => RaisePropertyChanged(() => RoleValues);
            }
        }

        [Display(AutoGenerateField = false)]
        public ObservableCollection<DeviceEditorPage> DeviceEditorPages
        {
            get { return _deviceEditorPages; }
            set
            {
                Set(() => DeviceEditorPages, ref _deviceEditorPages, value);
                ValidateProperty("DeviceEditorPages", value);
                // Same pattern as Roles, keeping DeviceEditorPageValues in step with the
                // collection.
                DeviceEditorPages.CollectionChanged += (sender, args) => RaisePropertyChanged(() => DeviceEditorPageValues);
            }
        }

        [Display(AutoGenerateField = false)]
        public ObservableCollection<Port> Ports 
        {
            get { return _ports; }
            set
            {
                Set(() => Ports, ref _ports, value);
                ValidateProperty("Ports", value);
                // Like Roles, this raises PortValues, so a binding on PortValues is refreshed by
                // adding or removing ports.
                Ports.CollectionChanged += (sender, args) => RaisePropertyChanged(() => PortValues);
            }
        }

        [Display(AutoGenerateField = false)]
        public ObservableCollection<SwitchListModel> SwitchList
        {
            get { return _switchLists; }
            set
            {
                // Unlike the other collections, SwitchList is neither validated nor hooked for
                // change events, and Clone leaves it shared between the original and the copy.
                Set(() => SwitchList, ref _switchLists, value);
            }
        }
        #endregion //properties
      
        public UserModel()
        {
            // Collections are assigned through their setters so that the change handlers get
            // attached. LastLogin gets a fixed starting value instead of default(DateTime).
            Roles = new ObservableCollection<Role>();
            SwitchList = new ObservableCollection<SwitchListModel>();
            DeviceEditorPages = new ObservableCollection<DeviceEditorPage>();
            Ports = new ObservableCollection<Port>();
            LastLogin = new DateTime(1900,1,1);
        }

        /// <summary>
        /// Returns HasErrors, so true means at least one property failed, not that all passed.
        /// </summary>
        public bool ValidateAll()
        {
            // GetType() yields the runtime type, so public properties declared in subclasses and
            // base classes are checked too. Every getter runs, including the derived string
            // properties.
            foreach (var p in GetType().GetProperties())
            {
                // Item is the indexer; reading it without an index argument would throw, so it is
                // skipped.
                if(p.Name == "Item")
                    continue;

                var val = p.GetValue(this, null);
                ValidateProperty(p.Name, val);
            }

            return HasErrors;
        }

        public object Clone()
        {
            // MemberwiseClone copies fields shallowly, so the strings, the dates, and the
            // SwitchList and UserSwitchLists references are shared with the original.
            var user = MemberwiseClone() as UserModel;
            if(user != null){
                // Fresh collections holding the same Role, page and Port objects let the copy's
                // lists be edited without touching the original's. Assigning through the setters
                // also attaches the copy's own change handlers.
                user.Roles = new ObservableCollection<Role>();
                foreach (var role in Roles)
                {
                    user.Roles.Add(role);
                }

                user.DeviceEditorPages = new ObservableCollection<DeviceEditorPage>();
                foreach (var page in DeviceEditorPages)
                {
                    user.DeviceEditorPages.Add(page);
                }

                user.Ports = new ObservableCollection<Port>();
                foreach (var port in Ports)
                {
                    user.Ports.Add(port);
                }
                return user;
            }
            return new object();
        }

        #region Implementation of IDataErrorInfo
        [Display(AutoGenerateField = false)]
        public string Error { get { return string.Empty; } }
        
        public string this[string columnName]
        {
            get
            {
                var results = GetErrors(columnName);
                // Each stored error is cast to string, so a non-string entry would throw. Two
                // errors "X" and "Y" come back as "X", a CRLF, then "Y".
                return results == null ? string.Empty : string.Join("\r\n", results.Cast<string>().ToList());
            }
        }
        #endregion
    }
}
