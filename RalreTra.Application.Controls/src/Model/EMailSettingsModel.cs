/*
 * Holds the mail notification settings edited in the UI: sender and password, up to three
 * recipients, SMTP server, port and SSL use, which notification kinds are sent, and a severity
 * level and delay. Every string, port, severity and delay property stores its value through Set
 * and then passes the property name and new value to ValidateProperty from
 * ValidatableBindableBase. The notification switches and UseSSL are stored without that call.
 * Limits are declared as attributes on each property, with display names taken from DbResources.
 */
namespace RalreTra.Application.Controls.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Security;

    using RalreTra.Application.Controls.ViewModel.Base;
    using RalreTra.Application.Controls.Helpers.Validation;
    using RalreTra.Domain.Resources;

    public class EMailSettingsModel : ValidatableBindableBase
    {
        private string _sendFromAddress;
        private string _password;
        private string _recipientAddress1;
        private string _recipientAddress2;
        private string _recipientAddress3;
        private string _smtpServer;
        /// <summary>
        /// The port is unsigned, so a negative number cannot be stored.
        /// </summary>
        private uint _smtpServerPort;
        private bool _sendZeroTouchConfigurationNotifications;
        private bool _sendSyslogServerNotifications;
        private bool _sendSwitchOfflineNotifications;
        private bool _sendSettingsChangedNotifications;
        private uint _sendMailsSeverityLevel;
        private TimeSpan _sendMailsAfterTimeSpan;
        private bool _useSSL;

        /// <summary>
        /// Leaves every field at its default: strings null, port, severity and delay zero, and all
        /// switches off. No validation runs until a property is assigned, so the zero port is not
        /// reported at construction even though it lies below the port attribute's 1.
        /// </summary>
        public EMailSettingsModel()
        {
        }

        [Display(Name = nameof(DbResources.SendFromAddress), ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SendFromAddress
        {
            get
            {
                return this._sendFromAddress;
            }

            set
            {
                // Set runs first, so the new value is stored and PropertyChanged is raised before
                // ValidateProperty sees it; nothing in this setter reverts the value if validation
                // reports an error.
                this.Set(() => this.SendFromAddress, ref this._sendFromAddress, value);
                this.ValidateProperty(nameof(this.SendFromAddress), value);
            }
        }

        /// <summary>
        /// Carries the same 50-character limit as the other text settings but, unlike them, no
        /// Display attribute.
        /// </summary>
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string Password
        {
            get
            {
                return this._password;
            }

            set
            {
                this.Set(() => this.Password, ref this._password, value);
                this.ValidateProperty(nameof(this.Password), value);
            }
        }

        /// <summary>
        /// All three recipient properties carry the same 50-character limit and are validated
        /// independently; nothing here requires any of them to be filled or checks address format.
        /// </summary>
        [Display(Name = nameof(DbResources.RecipientAddress1), ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string RecipientAddress1
        {
            get
            {
                return this._recipientAddress1;
            }

            set
            {
                this.Set(() => this.RecipientAddress1, ref this._recipientAddress1, value);
                this.ValidateProperty(nameof(this.RecipientAddress1), value);
            }
        }

        [Display(Name = nameof(DbResources.RecipientAddress2), ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string RecipientAddress2
        {
            get
            {
                return this._recipientAddress2;
            }

            set
            {
                this.Set(() => this.RecipientAddress2, ref this._recipientAddress2, value);
                this.ValidateProperty(nameof(this.RecipientAddress2), value);
            }
        }

        [Display(Name = nameof(DbResources.RecipientAddress3), ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string RecipientAddress3
        {
            get
            {
                return this._recipientAddress3;
            }

            set
            {
                this.Set(() => this.RecipientAddress3, ref this._recipientAddress3, value);
                this.ValidateProperty(nameof(this.RecipientAddress3), value);
            }
        }

        /// <summary>
        /// The server is a free string limited to 50 characters; this model checks no host or
        /// address syntax.
        /// </summary>
        [Display(Name = nameof(DbResources.SMTPServer), ResourceType = typeof(DbResources))]
        [StringLengthValidator(50, "Wrong length. The entered text should have less than or equal to {0} chars.")]
        public string SMTPServer
        {
            get
            {
                return this._smtpServer;
            }

            set
            {
                this.Set(() => this.SMTPServer, ref this._smtpServer, value);
                this.ValidateProperty(nameof(this.SMTPServer), value);
            }
        }

        [Display(Name = nameof(DbResources.SMTPServerPort), ResourceType = typeof(DbResources))]
        [LessThanValueValidator(1, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(65535, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint SMTPServerPort
        {
            get
            {
                return this._smtpServerPort;
            }

            set
            {
                this.Set(() => this.SMTPServerPort, ref this._smtpServerPort, value);
                this.ValidateProperty(nameof(this.SMTPServerPort), value);
            }
        }

        /// <summary>
        /// The four notification switches are stored without validation and only raise change
        /// notification.
        /// </summary>
        public bool SendZeroTouchConfigurationNotifications
        {
            get
            {
                return this._sendZeroTouchConfigurationNotifications;
            }

            set
            {
                this.Set(() => this.SendZeroTouchConfigurationNotifications, ref this._sendZeroTouchConfigurationNotifications, value);
            }
        }

        public bool SendSyslogServerNotifications
        {
            get
            {
                return this._sendSyslogServerNotifications;
            }

            set
            {
                this.Set(() => this.SendSyslogServerNotifications, ref this._sendSyslogServerNotifications, value);
            }
        }

        public bool SendSwitchOfflineNotifications
        {
            get
            {
                return this._sendSwitchOfflineNotifications;
            }

            set
            {
                this.Set(() => this.SendSwitchOfflineNotifications, ref this._sendSwitchOfflineNotifications, value);
            }
        }

        public bool SendSettingsChangedNotifications
        {
            get
            {
                return this._sendSettingsChangedNotifications;
            }

            set
            {
                this.Set(() => this.SendSettingsChangedNotifications, ref this._sendSettingsChangedNotifications, value);
            }
        }

        [Display(Name = nameof(DbResources.SendMailsSeverityLevel), ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(7, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint SendMailsSeverityLevel
        {
            get
            {
                return this._sendMailsSeverityLevel;
            }

            set
            {
                this.Set(() => this.SendMailsSeverityLevel, ref this._sendMailsSeverityLevel, value);
                this.ValidateProperty(nameof(this.SendMailsSeverityLevel), value);
            }
        }

        [Display(Name = nameof(DbResources.SendMailsAfterTimeSpan), ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(0d, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(24 * 60 * 60, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan SendMailsAfterTimeSpan
        {
            get
            {
                return this._sendMailsAfterTimeSpan;
            }

            set
            {
                this.Set(() => this.SendMailsAfterTimeSpan, ref this._sendMailsAfterTimeSpan, value);
                this.ValidateProperty(nameof(this.SendMailsAfterTimeSpan), value);
            }
        }

        /// <summary>
        /// Stored without validation; this model does not tie it to the port value.
        /// </summary>
        public bool UseSSL
        {
            get
            {
                return this._useSSL;
            }

            set
            {
                this.Set(() => this.UseSSL, ref this._useSSL, value);
            }
        }
    }
}
