/*
 * Forwards user, session and sync requests to the remote users service, creating a new
 * UsersServiceClient for each call. Each public method hands its request and a lambda to
 * ExecuteServiceMethod. The lambda builds a client from ClientFactory at the users service
 * location, calls one operation, stores the reply in a captured local and returns the client. The
 * session token lives in one static field shared by every instance; SetToken writes it and
 * BeforeExecute stamps it onto outgoing messages. A few methods adjust or unwrap the reply before
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CommonServiceLocator;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Users;
using RalreTra.WcfServiceClient.UsersService;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.WcfServiceClient.Facades
{
    /// <summary>
    /// Implements IUsersFacade over UsersServiceClient; the base class supplies
    /// ExecuteServiceMethod and the BeforeExecute hook overridden below.
    /// </summary>
    public class UsersServiceFacade : ServiceFacadeBase<UsersServiceClient>, IUsersFacade
    {
        
        /// <summary>
        /// Static, so all instances, Token, SetToken and GetToken share one value; it stays null
        /// until SetToken is first called.
        /// </summary>
        private static string _token;

        public string Token {
            get { return _token; }
        }
        public UsersServiceFacade()
        { 
        }
        /// <summary>
        /// Clears the shared token by storing an empty string rather than null, so readers of Token
        /// get "" afterwards.
        /// </summary>
        public void ResetToken()
        {
            SetToken(string.Empty);
        }
        /// <summary>
        /// Static, so the token can be set without a facade instance, and every instance then sees
        /// it through Token.
        /// </summary>
        public static void SetToken(string token)
        {
            _token = token;
        }

        public static string GetToken()
        {
            return _token;
        }

        /// <summary>
        /// Stamps the session token on each outgoing BaseMessage. Login is excluded because no
        /// token exists before authentication succeeds; logout (a RequestLoginMessage too) is not.
        /// Messages that are not BaseMessage pass through unchanged.
        /// </summary>
        protected override void BeforeExecute<TInput>(TInput message)
        {
            if (message is RequestLoginMessage && !(message is RequestLogoutMessage)) return;
            // The token is read through the service locator rather than from _token directly; when
            // the registered IUsersFacade is a UsersServiceFacade this yields the same static
            // value.
            if (message is BaseMessage) (message as BaseMessage).UserToken = ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
        }

        public ResponseLoginMessage Authenticate(RequestLoginMessage message)
        {
            ResponseLoginMessage res = null;
            // The lambda fills res as a side effect and returns the client, not the reply, to
            // ExecuteServiceMethod; every method below follows the same pattern.
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.Authenticate(msg);
                return client;
            });
            return res;
        }

        public void Logout(RequestLogoutMessage message)
        {
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                client.Logout(msg);
                return client;
            });
        }

        public void KillUserSession(RequestKillUserSessionMessage message)
        {
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                client.KillUserSession(msg);
                return client;
            });
        }

        public bool UpdateUserInformation(RequestUpdateUserMessage message)
        {
            bool res = false;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.UpdateUserInformation(msg);
                return client;
            });
            return res;
        }

        public ResponseAddUserMessage AddUser(RequestAddUserMessage message)
        {
            ResponseAddUserMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.AddUser(msg);
                return client;
            });
            return res;
        }

        public ResponseAllRolesMessage GetAllRoles(RequestAllRolesMessage message)
        {
            ResponseAllRolesMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetAllRoles(msg);
                return client;
            });
            return res;
        }

        public ResponseAllDeviceEditorPagesMessage GetAllDeviceEditorPages(RequestAllDeviceEditorPagesMessage message)
        {
            ResponseAllDeviceEditorPagesMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetAllDeviceEditorPages(msg);
                return client;
            });
            return res;
        }

        public ResponseAllPortsMessage GetAllPorts(RequestAllPortsMessage message)
        {
            ResponseAllPortsMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetAllPorts(msg);
                return client;
            });
            return res;
        }

        public ResponseAllUsersMessage GetAllUsers(RequestAllUsersMessage message)
        {
            ResponseAllUsersMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetAllUsers(msg);
                // Runs inside the lambda and assumes both the reply and its Users list are
                // non-null.
                foreach (User user in res.Users)
                {
                    // Null has to be handled first because the following check reads .Value, which
                    // throws on a nullable with no value.
                    if (user.TimeStampOfLatestSendPing == null)
                    {
                        user.TimeStampOfLatestSendPing = DateTime.Now.AddDays(-10);
                    }
                    // An unset-looking timestamp also counts as missing: DateTime.MinValue has
                    // year 1, and since 1 < 1990 it is replaced by the current local time minus
                    // ten days, as a null is.
                    if (user.TimeStampOfLatestSendPing.Value.Year < 1990)
                    {
                        user.TimeStampOfLatestSendPing = DateTime.Now.AddDays(-10);
                    }
                }
                return client;
            });
            return res;
        }

        public List<User> GetAllOnlineUsers(RequestGetAllOnlineUsersMessage message)
        {
            // res starts as an empty response, so res.Users can still be read if the lambda never
            // assigns res; what Users holds then depends on that type's defaults.
            var res = new ResponseGetAllOnlineUsersMessage();
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetAllOnlineUsers(msg);
                return client;
            });
            return res.Users;
        }

        /// <summary>
        /// Builds the request from the id so callers need no message object; the result stays false
        /// unless the service reply sets it.
        /// </summary>
        public bool DeleteUser(int userId)
        {
            RequestDeleteUserMessage message = new RequestDeleteUserMessage();
            message.UserId = userId;
            bool res = false;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.DeleteUser(msg);
                return client;
            });
            return res;
        }

        public bool IsUsernameUnique(string username, int userId)
        {
            RequestUniqueUsernameConfirmationMessage message = new RequestUniqueUsernameConfirmationMessage { UserId = userId, Username = username };
            // Defaults to false, so callers see "not unique" unless the reply's UsernameIsUnique
            // flag is read.
            bool res = false;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.IsUsernameUnique(msg).UsernameIsUnique;
                return client;
            });
            return res;
        }

        public bool UserIsOnline()
        {
            RequestUserIsOnlineMessage message = new RequestUserIsOnlineMessage();
            bool res = false;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                // The returned bool is the reply's SessionOvertaken value, not a separate online
                // indicator.
                res = client.UserIsOnline(msg).SessionOvertaken;
                return client;
            });

            return res;
        }

        public bool UserIsOffline()
        {
            var message = new RequestUserIsOfflineMessage();
            // res is never reassigned, so this returns true whenever ExecuteServiceMethod returns;
            // the service reply is discarded.
            bool res = true;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                client.UserIsOffline(msg);
                return client;
            });
            return res;
        }

        public bool IsUserOnline(RequestIsUserOnlineMessage message)
        {
            // Pre-created for the same reason as in GetAllOnlineUsers: res.UserIsOnline is read
            // after the call whether or not res was replaced.
            ResponseIsUserOnlineMessage res = new ResponseIsUserOnlineMessage();
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.IsUserOnline(msg);
                return client;
            });

            return res.UserIsOnline;
        }

        public Common.Models.ChangesPackage[] SyncState()
        {
            // The request is a bare BaseRequest with no fields of its own; only the reply's Values
            // array is returned, or null if res is never set.
            BaseRequest message = new BaseRequest();
            Common.Models.ChangesPackage[] res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.SyncState(msg).Values;
                return client;
            });
            return res;
        }

        public SwitchStatus[] SyncSwitchStatus()
        {
            BaseRequest message = new BaseRequest();
            SwitchStatus[] res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.SyncSwitchStatus(msg).Values;
                return client;
            });
            return res;
        }

        public User GetUserById(int userId)
        {
            RequestUserByIdMessage message = new RequestUserByIdMessage();
            message.UserId = userId;
            ResponseUserMessage res = null;
            ExecuteServiceMethod(message, msg =>
            {
                UsersServiceClient client = ClientFactory.CreateUsersService(ClientFactory.GetUsersServiceLocation());
                res = client.GetUserById(msg);
                return client;
            });
            // res starts null, so reading res.User requires the lambda to have assigned a reply.
            return res.User;
        }
    }
}
