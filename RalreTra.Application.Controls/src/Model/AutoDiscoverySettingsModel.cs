/*
 * Holds the auto-discovery options a user edits: flags for setting basic config, updating
 * firmware, copying a default config and allowing firmware downgrade, plus firmware and
 * default-config file paths for each of F40, F46 and F47, and the retry and task counts. Every
 * setter goes through the base class Set, so bound views are told of the change. The path and
 * count setters then call ValidateProperty, so their attribute rules are checked on each
 * assignment. Clone builds a separate copy by reflection over the public properties.
 */
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class AutoDiscoverySettingsModel : ValidatableBindableBase
    {
        private bool _setBasicConfig;
        private bool _updateFirmware;
        private string _firmwareFileF40;
        private string _firmwareFileF46;
        private string _firmwareFileF47;
        private bool _copyDefaultConfig;
        private string _defaultConfigFileF40;
        private string _defaultConfigFileF46;
        private string _defaultConfigFileF47;
        /// <summary>
        /// Both counts are unsigned, so a negative value can never be stored here.
        /// </summary>
        private uint _numberOfRetries;
        private uint _numberOfTasks;
        private bool _allowFirmwareDowngrade;

        public bool SetBasicConfig
        {
            get { return _setBasicConfig; }
            set { Set(()=>SetBasicConfig, ref _setBasicConfig, value); }
        }

        public bool UpdateFirmware
        {
            get { return _updateFirmware; }
            set { Set(()=>UpdateFirmware, ref _updateFirmware, value); }
        }

        /// <summary>
        /// The display name is looked up in DbResources under the property's own name, and the
        /// length rule carries the limit 100 that its message inserts for {0}.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "FirmwareFileF40", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string FirmwareFileF40
        {
            get { return _firmwareFileF40; }
            set
            {
                // ValidateProperty runs after Set, so the field already holds the new value
                // whatever the check finds; nothing in this setter refuses an over-long path.
                Set(() => FirmwareFileF40, ref _firmwareFileF40, value);
                ValidateProperty(nameof(FirmwareFileF40), value);
            }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "FirmwareFileF46", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string FirmwareFileF46
        {
            get { return _firmwareFileF46; }
            set
            {
                Set(() => FirmwareFileF46, ref _firmwareFileF46, value);
                ValidateProperty(nameof(FirmwareFileF46), value);
            }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "FirmwareFileF47", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string FirmwareFileF47
        {
            get { return _firmwareFileF47; }
            set
            {
                Set(() => FirmwareFileF47, ref _firmwareFileF47, value);
                ValidateProperty(nameof(FirmwareFileF47), value);
            }
        }

        public bool CopyDefaultConfig
        {
            get { return _copyDefaultConfig; }
            set { Set(()=>CopyDefaultConfig, ref _copyDefaultConfig, value); }
        }

        /// <summary>
        /// The three default-config paths follow the same store-then-validate pattern and the same
        /// 100-character rule as the firmware paths.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DefaultConfigFileF40", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string DefaultConfigFileF40
        {
            get { return _defaultConfigFileF40; }
            set
            {
                Set(() => DefaultConfigFileF40, ref _defaultConfigFileF40, value);
                ValidateProperty(nameof(DefaultConfigFileF40), value);
            }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DefaultConfigFileF46", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string DefaultConfigFileF46
        {
            get { return _defaultConfigFileF46; }
            set
            {
                Set(() => DefaultConfigFileF46, ref _defaultConfigFileF46, value);
                ValidateProperty(nameof(DefaultConfigFileF46), value);
            }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "DefaultConfigFileF47", ResourceType = typeof(DbResources))]
        [StringLengthValidator(100, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string DefaultConfigFileF47
        {
            get { return _defaultConfigFileF47; }
            set
            {
                Set(() => DefaultConfigFileF47, ref _defaultConfigFileF47, value);
                ValidateProperty(nameof(DefaultConfigFileF47), value);
            }
        }

        /// <summary>
        /// The two messages describe an allowed range of 0 to 10 retries, and both checks run on
        /// every assignment through ValidateProperty.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "NumberOfRetries", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(10, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint NumberOfRetries
        {
            get { return _numberOfRetries; }
            set
            {
                Set(() => NumberOfRetries, ref _numberOfRetries, value);
                ValidateProperty(nameof(NumberOfRetries), value);
            }
        }

        /// <summary>
        /// The messages here describe 1 to 30 tasks, so 0 is the one storable value that falls
        /// below the described range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "NumberOfTasks", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(1, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(30, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint NumberOfTasks
        {
            get { return _numberOfTasks; }
            set
            {
                Set(() => NumberOfTasks, ref _numberOfTasks, value);
                ValidateProperty(nameof(NumberOfTasks), value);
            }
        }

        /// <summary>
        /// Like the other flags, this has no validation attributes; assigning it only raises the
        /// change notification through Set.
        /// </summary>
        public bool AllowFirmwareDowngrade
        {
            get { return _allowFirmwareDowngrade; }
            set { Set(()=>AllowFirmwareDowngrade, ref _allowFirmwareDowngrade, value); }
        }

        /// <summary>
        /// Each writable public property, including any the base class exposes, is read from this
        /// instance and written through the new instance's setter. Because setters are used, the
        /// copy raises its own notifications and re-runs validation for each value. For the bool,
        /// uint and string properties declared here, later edits to the copy do not affect this
        /// object.
        /// </summary>
        public AutoDiscoverySettingsModel Clone()
        {
            var model = new AutoDiscoverySettingsModel();
            foreach (var propertyInfo in this.GetType().GetProperties())
            {
                // Read-only properties are skipped because SetValue would throw for a property
                // without a setter.
                if (propertyInfo.CanWrite)
                {
                    model.GetType().GetProperty(propertyInfo.Name).SetValue(model, propertyInfo.GetValue(this));
                }
            }
            return model;
        }
    }
}
