/*
 * Holds the editable general and switch settings for a settings form, each setting a backing field
 * with data-annotation rules on its property. Almost every setter stores the value through the
 * inherited Set and then calls ValidateProperty with its own name and the incoming value, so the
 * errors are recomputed on every assignment. The one link between fields is the scheduled-import
 * flag: setting it rechecks the four fields whose ValidateEmptyIfEnabled rule names it.
 * DeleteNotExisting and EnableTimeScheduledConfiguration are plain auto-properties, so they raise
 * no change notification and are not validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    /// <summary>
    /// Set and ValidateProperty come from ValidatableBindableBase. Every setter here passes its own
    /// property name as a string, so renaming a property means renaming that string in its setter,
    /// and in EnableScheduledImport's setter if the property is one of the rechecked fields.
    /// </summary>
    public class GeneralSettingsModel : ValidatableBindableBase
    {
        #region General

        #region SwitchOfflineInterval

        private TimeSpan _switchOfflineInterval;

        /// <summary>
        /// The attached messages show which limit each attribute holds: LessThanTimeSpanValidator
        /// carries the lower limit, here 0, and GreaterThanTimeSpanValidator carries the upper
        /// limit, here 60. The format items in the messages split the bound into hours, minutes and
        /// seconds.
        /// </summary>
        [Display(Name = "SwitchOfflineInterval", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(0, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(60, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan SwitchOfflineInterval
        {
            get { return _switchOfflineInterval; }
            set
            {
                Set(() => SwitchOfflineInterval, ref _switchOfflineInterval, value);
                // Validation runs after Set on every call, so assigning the value the field
                // already holds still refreshes this property's errors.
                ValidateProperty("SwitchOfflineInterval", value);
            }
        }
        #endregion

        #region UserSessionTimeout

        private TimeSpan _userSessionTimeout;
        /// <summary>
        /// Uses the same pair of validators as SwitchOfflineInterval, with a lower limit of 60 and
        /// an upper limit of 3600.
        /// </summary>
        [Display(Name = "UserSessionTimeout", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(60, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(3600, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan UserSessionTimeout
        {
            get { return _userSessionTimeout; }
            set
            {
                Set(() => UserSessionTimeout, ref _userSessionTimeout, value);
                ValidateProperty("UserSessionTimeout", value);
            }
        }

        #endregion

        #region InternetProtocolVersion

        private Internet_Protocol_Version_Values _internetProtocolVersion;

        /// <summary>
        /// The enum value is checked with the integer value validators, against a lower limit of 0
        /// and an upper limit of int.MaxValue.
        /// </summary>
        [Display(Name = "InternetProtocolVersion", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(int.MaxValue, "Wrong value. The entered value should be less than or equal to {0}.")]
        public Internet_Protocol_Version_Values InternetProtocolVersion
        {
            get { return _internetProtocolVersion; }
            set
            {
                Set(() => InternetProtocolVersion, ref _internetProtocolVersion, value);
                ValidateProperty("InternetProtocolVersion", value);
            }
        }

        #endregion

        #region DatabasePath

        private string _databasePath;

        /// <summary>
        /// Required with AllowEmptyStrings = false rejects null, empty and whitespace-only text.
        /// StringLength caps the path at 250 characters.
        /// </summary>
        [Display(Name = "DatabasePath", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a valid database path.")]
        [StringLength(250)]
        public string DatabasePath
        {
            get { return _databasePath; }
            set
            {
                Set(() => DatabasePath, ref _databasePath, value);
                ValidateProperty("DatabasePath", value);
            }
        }

        #endregion

        #region FilePath

        private string _filePath;

        /// <summary>
        /// Follows the same rules as DatabasePath, with a 300-character cap and its own message.
        /// </summary>
        [Display(Name = "FilePath", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a valid file path.")]
        [StringLength(300)]
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                Set(() => FilePath, ref _filePath, value);
                ValidateProperty("FilePath", value);
            }
        }

        #endregion

        #region EnableScheduledImport

        private bool _enableScheduledImport;

        /// <summary>
        /// Toggling it raises a change notification and re-runs validation on the fields marked
        /// ValidateEmptyIfEnabled("EnableScheduledImport"), so their errors follow the current flag.
        /// </summary>
        public bool EnableScheduledImport
        {
            get { return _enableScheduledImport; }
            set
            {
                // The flag is stored first, so the rechecks below see its new value. Each recheck
                // passes the field's current value, because that field has not changed.
                // TimeToImport and RepeatImportEveryXHours carry no ValidateEmptyIfEnabled rule
                // and are not rechecked here.
                Set(() => EnableScheduledImport, ref _enableScheduledImport, value);
                ValidateProperty("ImportDevicesFile", ImportDevicesFile);
                ValidateProperty("CategorySeparator", CategorySeparator);
                ValidateProperty("FileValueSeparator", FileValueSeparator);
                ValidateProperty("OfflineSwitchTimeout", OfflineSwitchTimeout);
            }
        }

        #region TimeToImport

        private TimeSpan _timeToImport;

        /// <summary>
        /// Limits run from 0 to 86340. A value above 86340 gets the upper-limit message, with the
        /// bound split into hours, minutes and seconds.
        /// </summary>
        [Display(Name = "TimeToImport", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(0, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(86340, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan TimeToImport
        {
            get { return _timeToImport; }
            set
            {
                Set(() => TimeToImport, ref _timeToImport, value);
                ValidateProperty("TimeToImport", value);
            }
        }

        #endregion

        #region RepeatImportEveryXHours

        private uint _repeatImportEveryXHours;

        /// <summary>
        /// A uint is never negative, so of this pair only the upper limit of 24 can reject a value.
        /// For example, 25 fails and 24 passes.
        /// </summary>
        [Display(Name = "RepeatImportEveryXHours", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(24, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint RepeatImportEveryXHours
        {
            get { return _repeatImportEveryXHours; }
            set
            {
                Set(() => RepeatImportEveryXHours, ref _repeatImportEveryXHours, value);
                ValidateProperty("RepeatImportEveryXHours", value);
            }
        }

        #endregion

        #region ImportDevicesFile

        private string _importDevicesFile;

        /// <summary>
        /// Required with AllowEmptyStrings = true rejects null but lets an empty string through,
        /// and StringLength caps the name at 500 characters. ValidateEmptyIfEnabled names
        /// EnableScheduledImport, and that flag's setter rechecks this field.
        /// </summary>
        [Display(Name = "ImportDevicesFile", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = true, ErrorMessage = "Please enter a valid file.")]
        [StringLength(500)]
        [ValidateEmptyIfEnabled("EnableScheduledImport")]
        public string ImportDevicesFile
        {
            get { return _importDevicesFile; }
            set
            {
                Set(() => ImportDevicesFile, ref _importDevicesFile, value);
                ValidateProperty("ImportDevicesFile", value);
            }
        }
        #endregion
        #endregion

        #region CategoryLevel

        private uint _categoryLevel;

        /// <summary>
        /// Only the upper limit of 10 can reject a value, because a uint cannot go below the lower
        /// limit of 0.
        /// </summary>
        [Display(Name = "CategoryLevel", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(10, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint CategoryLevel
        {
            get { return _categoryLevel; }
            set
            {
                Set(() => CategoryLevel, ref _categoryLevel, value);
                ValidateProperty("CategoryLevel", value);
            }
        }

        #endregion

        #region TargetDeviceListId

        private int _targetDeviceListId;

        /// <summary>
        /// This field is a signed int, so unlike the uint fields the lower limit of 0 can reject
        /// input. For example, -1 gets the lower-limit message.
        /// </summary>
        [Display(Name = "TargetDeviceListId", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(int.MaxValue, "Wrong value. The entered value should be less than or equal to {0}.")]
        public int TargetDeviceListId
        {
            get { return _targetDeviceListId; }
            set
            {
                Set(() => TargetDeviceListId, ref _targetDeviceListId, value);
                ValidateProperty("TargetDeviceListId", value);
            }
        }

        #endregion

        #region DeleteNotExisting

        /// <summary>
        /// This auto-property bypasses Set and ValidateProperty, so bound views get no change
        /// notification when it is assigned in code.
        /// </summary>
        public bool DeleteNotExisting { get; set; }

        #endregion

        #region CategorySeparator

        private char _categorySeparator;

        /// <summary>
        /// Its setter validates it on each assignment. EnableScheduledImport's setter also rechecks
        /// it, because it carries ValidateEmptyIfEnabled.
        /// </summary>
        [Display(Name = "CategorySeparator", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = true, ErrorMessage = "Please enter a valid character.")]
        [ValidateEmptyIfEnabled("EnableScheduledImport")]
        public char CategorySeparator
        {
            get { return _categorySeparator; }
            set
            {
                Set(() => CategorySeparator, ref _categorySeparator, value);
                ValidateProperty("CategorySeparator", value);
            }
        }

        #endregion

        #region FileValueSeparator

        private char _fileValueSeparator;

        /// <summary>
        /// Follows the same rules as CategorySeparator and is rechecked together with it when the
        /// import flag changes.
        /// </summary>
        [Display(Name = "FileValueSeparator", ResourceType = typeof(DbResources))]
        [Required(AllowEmptyStrings = true, ErrorMessage = "Please enter a valid character.")]
        [ValidateEmptyIfEnabled("EnableScheduledImport")]
        public char FileValueSeparator
        {
            get { return _fileValueSeparator; }
            set
            {
                Set(() => FileValueSeparator, ref _fileValueSeparator, value);
                ValidateProperty("FileValueSeparator", value);
            }
        }

        #endregion

        #region OfflineSwitchTimeout

        private uint _offlineSwitchTimeout;

        /// <summary>
        /// Accepts 0 to 365. It is the only numeric field that EnableScheduledImport's setter also
        /// rechecks.
        /// </summary>
        [Display(Name = "OfflineSwitchTimeout", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(365, "Wrong value. The entered value should be less than or equal to {0}.")]
        [ValidateEmptyIfEnabled("EnableScheduledImport")]
        public uint OfflineSwitchTimeout
        {
            get { return _offlineSwitchTimeout; }
            set
            {
                Set(() => OfflineSwitchTimeout, ref _offlineSwitchTimeout, value);
                ValidateProperty("OfflineSwitchTimeout", value);
            }
        }
        #endregion

        #endregion

        #region SwitchSettings

        #region EnableTimeScheduledConfiguration

        /// <summary>
        /// Like DeleteNotExisting, this auto-property has no notification and no validation.
        /// </summary>
        public bool EnableTimeScheduledConfiguration { get; set; }

        #region SwitchUsername

        private string _switchUsername;

        /// <summary>
        /// No Required attribute is present. The only rule is the 50-character limit that the
        /// validator's message reports.
        /// </summary>
        [Display(Name = "SwitchUsername", ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SwitchUsername
        {
            get { return _switchUsername; }
            set
            {
                Set(() => SwitchUsername, ref _switchUsername, value);
                ValidateProperty("SwitchUsername", value);
            }
        }

        #endregion

        #region SwitchPassword

        private string _switchPassword;

        /// <summary>
        /// Follows the same 50-character rule as SwitchUsername.
        /// </summary>
        [Display(Name = "SwitchPassword", ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SwitchPassword
        {
            get { return _switchPassword; }
            set
            {
                Set(() => SwitchPassword, ref _switchPassword, value);
                ValidateProperty("SwitchPassword", value);
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
