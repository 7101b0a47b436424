/*
 * Holds three SNMP trap account strings (account name, authentication password and privacy
 * password) as bindable, validated properties for a settings form. Each setter hands the value and
 * its backing field to the base class's Set, then calls ValidateProperty with the property's name,
 * so the length limit declared on that property is checked on every assignment. The Display
 * attributes take their labels from DbResources.
 */
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class LogMessagesSettingsModel : ValidatableBindableBase
    {
        #region Private Members

        /// <summary>
        /// The backing fields start as null, so each getter returns null until its setter runs.
        /// </summary>
        private string _snmpTrapAccountName;
        private string _snmpTrapAccountAuthenticationPassword;
        private string _snmpTrapAccountPrivacyPassword;
        #endregion

        #region Contructor
        public LogMessagesSettingsModel()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// The StringLengthValidator caps the text at 50 characters, and 50 fills {0} in the
        /// message, so a 51-character entry is reported as "...less than or equal to 50 chars."
        /// </summary>
        [Display(Name = "SnmpTrapAccountName", ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SnmpTrapAccountName
        {
            get
            {
                return _snmpTrapAccountName;
            }
            set
            {
                Set(() => SnmpTrapAccountName, ref _snmpTrapAccountName, value);
                // Keep this literal in step with the property name; unlike the lambda passed to
                // Set above, the compiler does not check it.
                ValidateProperty("SnmpTrapAccountName", value);
            }
        }

        [Display(Name = "SnmpTrapAccountAuthenticationPassword", ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SnmpTrapAccountAuthenticationPassword
        {
            get
            {
                return _snmpTrapAccountAuthenticationPassword;
            }
            set
            {
                Set(() => SnmpTrapAccountAuthenticationPassword, ref _snmpTrapAccountAuthenticationPassword, value);
                ValidateProperty("SnmpTrapAccountAuthenticationPassword", value);
            }
        }
        [Display(Name = "SnmpTrapAccountPrivacyPassword", ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SnmpTrapAccountPrivacyPassword
        {
            get
            {
                return _snmpTrapAccountPrivacyPassword;
            }
            set
            {
                Set(() => SnmpTrapAccountPrivacyPassword, ref _snmpTrapAccountPrivacyPassword, value);
                ValidateProperty("SnmpTrapAccountPrivacyPassword", value);
            }
        }

        #endregion

    }
}
