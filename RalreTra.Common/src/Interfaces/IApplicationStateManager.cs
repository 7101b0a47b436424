using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Loads the application state from the server (and saves its settings there) and sets the logged-in user.
    /// </summary>
    public interface IApplicationStateManager
    {
        bool LoadSettings();

        bool SaveSettings();

        void SetToken(string token);

        void SetCurrentUser(User user);

        bool UpdateAutodiscoveryState();

        bool UpdateLogMessagesListeningState();
    }
}
