/*
 * Declares the user-side contract: login and logout alongside a read-only Token, session kills and
 * token resets, user and role administration, online-state queries, and syncing of change packages
 * and switch statuses. Like the switch-list facade, most calls take a request message and return a
 * response message, bool or domain object.
 */
using System.Collections.Generic;
using RalreTra.Common.Models;
using RalreTra.Common.Messaging.Users;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Interfaces
{
    public interface IUsersFacade
    {
        string Token { get; }

        ResponseLoginMessage Authenticate(RequestLoginMessage message);
        void Logout(RequestLogoutMessage message);

        void KillUserSession(RequestKillUserSessionMessage message);

        void ResetToken();

        bool UpdateUserInformation(RequestUpdateUserMessage message);

        ResponseAddUserMessage AddUser(RequestAddUserMessage message);

        ResponseAllRolesMessage GetAllRoles(RequestAllRolesMessage message);

        ResponseAllDeviceEditorPagesMessage GetAllDeviceEditorPages(RequestAllDeviceEditorPagesMessage message);

        ResponseAllPortsMessage GetAllPorts(RequestAllPortsMessage message);

        ResponseAllUsersMessage GetAllUsers(RequestAllUsersMessage message);

        List<User> GetAllOnlineUsers(RequestGetAllOnlineUsersMessage message);

        bool DeleteUser(int userId);

        bool IsUsernameUnique(string username, int userId);

        /// <summary>
        /// UserIsOnline and UserIsOffline take no arguments, while IsUserOnline takes a request
        /// message.
        /// </summary>
        bool UserIsOnline();

        bool UserIsOffline();
        
        bool IsUserOnline(RequestIsUserOnlineMessage message);

        User GetUserById(int userId);

        ChangesPackage[] SyncState();

        SwitchStatus[] SyncSwitchStatus();
    }
}
