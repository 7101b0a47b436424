/*
 * Declares the client state that view models read and write, for example the settings groups, the
 * login token and user, and the current server error text.
 */
using RalreTra.Common.Messaging;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Shared client state: settings, logged-in user, selected device list and domain.
    /// </summary>
    public interface IApplicationState
    {
        /// <summary>
        /// ServerSettingsViewModel maps these six settings groups into editable models. On save it
        /// maps them back into these same objects before SaveSettings sends them.
        /// </summary>
        GeneralSettings GeneralSettings { get; set; }

        UdpSettings UdpSettings { get; set; }

        PollSettings PollSettings { get; set; }

        AutoDiscoverySettings AutoDiscoverySettings { get; set; }

        EMailSettings EMailSettings { get; set; }

        LogMessagesSettings LogMessagesSettings { get; set; }

        AppSettings AppSettings { get; set; }

        User CurrentUser { get; set; }

        string Token { get; set; }

        void ResetUserState();

        bool AutodiscoveryEnabled { get; set; }

        IClientDomain Domain { get; set; }

        int? CurrentDeviceListId { get; set; }

        void CheckDeviceListSelected();

        bool DiscoverLocally { get; set; }

        /// <summary>
        /// This is the text the server notification dialog shows through
        /// ServerErrorMessageViewModel.ServerError.
        /// </summary>
        string ServerError { get; set; }

        bool ReloginApplication { get; set; }

        bool RegisteredVersion { get; set; }

        int MaxNumberOfDevices { get; set; }

        int PollControllerInterval { get; set; }

        int LiveInformationRefreshInterval { get; set; }

        bool LogMessagesListeningEnabled { get; set; }
    }
}
