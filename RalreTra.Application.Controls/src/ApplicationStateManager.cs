/*
 * Coordinates the shared ApplicationState with the user, discovery and settings facades. It pulls
 * values from the facades into the state and pushes state back to them. The state's setters and
 * this class's own SettingsSavedMessage notify the rest of the client. Loading all settings and
 * saving all settings both end by broadcasting the full set of seven groups, while the
 * single-group saves only return the facade's result. The constructor subscribes to
 * UserChangedMessage, so a change to the current user elsewhere reloads that user through the user
 * facade.
 */
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.LogMessages;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using GalaSoft.MvvmLight.Messaging;
using System;

namespace RalreTra.Application.Controls
{
    public class ApplicationStateManager : IApplicationStateManager
    {
        private readonly IDiscoveryFacade _discoveryFacade;
        private readonly IApplicationState _state;
        private readonly IUsersFacade _userFacade;
        private readonly ISettingsFacade _settingsFacade;
       

        public ApplicationStateManager(IApplicationState state, IUsersFacade userFacade, IDiscoveryFacade discoveryFacade,ISettingsFacade settingsFacade)
        {
            _state = state;
            _userFacade = userFacade;
            _discoveryFacade = discoveryFacade;
            _settingsFacade = settingsFacade;
            InitializeSubscriptions();
        }

        #region
        public void ResetUserState()
        {
            _state.ResetUserState();
        }

        public void RefreshUserData()
        {
            // Reads the id from the state's current user, so a current user must be set first.
            // Storing the result goes through the state's setter, which sends
            // CurrentUserChangedMessage.
            var user = _userFacade.GetUserById(CurrentUser.Id);
            _state.CurrentUser = user;
        }

        public void SetToken(string token)
        {
            _state.Token = token;
        }

        public void SetCurrentUser(User user)
        {
            _state.CurrentUser = user;
        }

        public User CurrentUser
        {
            get { return _state.CurrentUser; }
        }

        public bool UpdateAutodiscoveryState()
        {
            var message = _discoveryFacade.IsAutomaticDiscoveryOn(new RequestAutomaticDiscoveryIsOnMessage());
            // A null reply from the facade gives false and leaves the stored flag unchanged.
            if (message == null)
            {
                return false;
            }
            // The assignment expression returns the value just stored, so the method reports the
            // facade's flag. The state's setter announces it only if it differs from the previous
            // value.
            return _state.AutodiscoveryEnabled = message.IsAutoDiscoveryOn;
        }

        #region Settings
        public bool LoadSettings()
        {
            try
            {
                // Any exception from the facade or from reading the reply, including a null
                // settings object, is caught below and reported as false.
                var settings = _settingsFacade.GetAllSettings(new RequestGetAllSettingsMessage());

                _state.AutoDiscoverySettings = settings.AutoDiscoverySettings;
                _state.GeneralSettings = settings.GeneralSettings;
                _state.PollSettings = settings.PollSettings;
                _state.UdpSettings = settings.UdpSettings;
                _state.EMailSettings = settings.EMailSettings;
                _state.LogMessagesSettings = settings.LogMessagesSettings;
                // AppSettings is assigned last, so its AppSettingsChangedMessage goes out after
                // the other groups are stored and before SettingsSavedMessage.
                _state.AppSettings = settings.AppSettings;
                // SettingsSavedMessage is also sent after a load, so listeners get the same full
                // snapshot they receive after a save.
                Messenger.Default.Send(new SettingsSavedMessage(this, _state.AutoDiscoverySettings, _state.GeneralSettings, _state.PollSettings, _state.UdpSettings, _state.EMailSettings, _state.LogMessagesSettings, _state.AppSettings));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the settings which are currently in the ApplicationState.
        /// </summary>
        /// <returns>returns whether the settings were successfully saved or not</returns>
        public bool SaveSettings()
        {
            // The request is filled from whatever the state currently holds, including null
            // groups. There is no catch here, so exceptions from the facade reach the caller.
            var requestSetAllSettingsMessage = new RequestSetAllSettingsMessage()
            {
                AutoDiscoverySettings = _state.AutoDiscoverySettings,
                PollSettings = _state.PollSettings,
                UdpSettings = _state.UdpSettings,
                GeneralSettings = _state.GeneralSettings,
                EMailSettings = _state.EMailSettings,
                LogMessagesSettings = _state.LogMessagesSettings,
                AppSettings = _state.AppSettings
            };

            var result = _settingsFacade.SetAllSettings(requestSetAllSettingsMessage);

            if (result)
            {
                Messenger.Default.Send(new SettingsSavedMessage(this, _state.AutoDiscoverySettings, _state.GeneralSettings, _state.PollSettings, _state.UdpSettings, _state.EMailSettings, _state.LogMessagesSettings, _state.AppSettings));
                return true;
            }
            return false;
        }

        public bool SaveAutoDiscoverySettings()
        {
            // Unlike SaveSettings, this method and SaveAppSettings send no message and only pass
            // on the facade's result.
            var requestSetAutoDiscoverySettingsMessage = new RequestSetAutoDiscoverySettingsMessage()
            {
                AutoDiscoverySettings = _state.AutoDiscoverySettings
            };

            return _settingsFacade.SetAutoDiscoverySettings(requestSetAutoDiscoverySettingsMessage);
        }

        public bool SaveAppSettings()
        {
            var requestSetAppSettingsMessage = new RequestSetAppSettingsMessage()
            {
                AppSettings = _state.AppSettings,
            };

            return _settingsFacade.SetAppSettings(requestSetAppSettingsMessage);
        }
        #endregion
        #region MessageHandler

        private void InitializeSubscriptions()
        {
            Messenger.Default.Register<UserChangedMessage>(this, e =>
                                                                 {
                                                                     // The handler reads CurrentUser.Id, so it relies on
                                                                     // a current user being set when a UserChangedMessage
                                                                     // arrives. Messages for other users are ignored.
                                                                     if (e.UserId == CurrentUser.Id)
                                                                     {
                                                                         RefreshUserData();
                                                                     }
                                                                 });
        }

        #endregion

        #region LogMessagesListening


        public bool UpdateLogMessagesListeningState()
        {
            var message = _discoveryFacade.IsLogMessagesListeningOn();
            if (message == null)
            {
                return false;
            }
            // Follows the same pattern as UpdateAutodiscoveryState: false on a null reply,
            // otherwise the flag that was stored and returned.
            return _state.LogMessagesListeningEnabled = message.IsLogMessagesListeningOn;
        }

        #endregion

        #endregion
    }
}
