/*
 * Holds the client's shared runtime state: the seven settings groups, the current user and token,
 * the discovery and log-listening flags, the selected device-list id and some session values. The
 * setters for AppSettings, CurrentUser, AutodiscoveryEnabled and LogMessagesListeningEnabled
 * broadcast a message on the MVVM Light default messenger so other parts of the client can react.
 * The other settings groups are stored without any message. The settings setters skip only a null
 * assigned over null, so a non-null value is always stored, and for AppSettings always announced,
 * even when it is the same instance. The two boolean flags instead announce only an actual change.
 */
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging;
using RalreTra.Domain.Domain.UserDomain;
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls
{
    public class ApplicationState : IApplicationState
    {
        private bool _autodiscoveryEnabled;
        private GeneralSettings _generalSettings;
        private UdpSettings _udpSettings;
        private PollSettings _pollSettings;
        private AutoDiscoverySettings _autoDiscoverySettings;
        private EMailSettings _emailSettings;
        private LogMessagesSettings _logMessagesSettings;
        private AppSettings _appSettings;
        private User _currentUser;
        private bool _syslogListeningEnabled;

        public ApplicationState(IClientDomain domain)
        {
            // The domain is only stored here, and nothing else in this class reads it.
            Domain = domain;
        }

        #region
        public GeneralSettings GeneralSettings
        {
            get { return _generalSettings; }
            set
            {
                // Only null over null is skipped. Any other assignment, including null over an
                // existing value, replaces the field.
                if (_generalSettings == null && value == null)
                {
                    return;
                }
                _generalSettings = value;
            }
        }

        public UdpSettings UdpSettings
        {
            get { return _udpSettings; }
            set 
            {
                if (_udpSettings == null && value == null)
                {
                    return;
                }
                _udpSettings = value; 
            }
        }

        public PollSettings PollSettings
        {
            get { return _pollSettings; }
            set 
            {
                if (_pollSettings == null && value == null)
                {
                    return;
                }
                _pollSettings = value; 
            }
        }

        public AutoDiscoverySettings AutoDiscoverySettings
        {
            get { return _autoDiscoverySettings; }
            set 
            {
                if (_autoDiscoverySettings == null && value == null)
                {
                    return;
                }
                _autoDiscoverySettings = value; 
            }
        }

        public EMailSettings EMailSettings
        {
            get { return _emailSettings; }
            set 
            {
                if (_emailSettings == null && value == null)
                {
                    return;
                }
                _emailSettings = value; 
            }
        }

        public LogMessagesSettings LogMessagesSettings
        {
            get { return _logMessagesSettings; }
            set
            {
                if (_logMessagesSettings == null && value == null)
                {
                    return;
                }
                _logMessagesSettings = value; 
            }
        }

        public AppSettings AppSettings
        {
            get { return _appSettings; }
            set
            {
                if (_appSettings == null && value == null)
                {
                    return;
                }
                // AppSettings is the only settings group whose setter notifies. The message
                // carries the new value, which is null when an existing value is cleared.
                _appSettings = value;
                Messenger.Default.Send(new AppSettingsChangedMessage(this, value));
            }
        }
        #endregion

        public User CurrentUser
        {
            get { return _currentUser; }
            set 
            {
                // Only null over null is skipped, so assigning the same non-null user again still
                // sends a CurrentUserChangedMessage.
                if (value == null && _currentUser == null)
                {
                    return;
                }
                _currentUser = value;
                Messenger.Default.Send(new CurrentUserChangedMessage(this));
            }
        }

        public string Token { get; set; }

        /// <summary>
        /// Clears only the token and leaves CurrentUser and every other value as it is.
        /// </summary>
        public void ResetUserState()
        {
            Token = string.Empty;
        }

        public bool AutodiscoveryEnabled
        {
            get { return _autodiscoveryEnabled; }
            set
            {
                // Comparing with the stored flag means the message goes out only on a real
                // transition. For example, false to true sends it, but true to true never does.
                if (value == _autodiscoveryEnabled)
                {
                    return;
                }
                _autodiscoveryEnabled = value;
                Messenger.Default.Send(new AutodiscoveryStateChangedMessage(this,value));
            }
        }

        public IClientDomain Domain { get; set; }

        #region Device-list-checker

        /// <summary>
        /// Is null when no device-list are selected
        /// </summary>
        public int? CurrentDeviceListId { get; set; }

        #endregion

        /// <summary>
        /// Guard for commands. When no device list is selected, the CommandValidationException
        /// stops the caller. Otherwise the method returns without effect.
        /// </summary>
        public void CheckDeviceListSelected()
        {
            if (!CurrentDeviceListId.HasValue)
            {
                throw new Helpers.Commands.CommandValidationException("Please select a Device-list before.");
            }
        }

        public bool DiscoverLocally { get; set; }

        public string ServerError { get; set; }

        public bool ReloginApplication { get; set; }

        public bool RegisteredVersion { get; set; }

        public int MaxNumberOfDevices { get; set; }

        public int PollControllerInterval { get; set; }
        public int LiveInformationRefreshInterval { get; set; }

        public bool LogMessagesListeningEnabled
        {
            get { return _syslogListeningEnabled; }
            set
            {
                // As with AutodiscoveryEnabled, the message is sent only when the flag actually
                // changes.
                if (value == _syslogListeningEnabled)
                {
                    return;
                }
                _syslogListeningEnabled = value;
                Messenger.Default.Send(new LogMessagesListeningStateChangedMessage(this, value));
            }
        }
    }
}
