// Stand-in for the RalreTra WCF server: the users service (RalreTra.WcfServiceClient's IUsersService) on the in-memory store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Newtonsoft.Json;
using RalreTra.Common.Helper;
using RalreTra.Common.Messaging;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Users;
using RalreTra.Common.Models;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;
using RalreTra.WcfServiceClient.UsersService;

namespace RalreTra.StandInServer
{
	/// <summary>Every call takes the one lock of the store and, but for login, checks the session of its token.</summary>
	abstract class ServiceBase
	{
		protected static Store S { get { return Store.Current; } }

		protected T Do<T>(BaseMessage m, Func<Session, T> f)
		{
			lock (S.Lock)
				return f(S.Check(m == null ? null : m.UserToken));
		}

		protected void Do(BaseMessage m, Action<Session> f)
		{
			Do(m, s => { f(s); return 0; });
		}

		/// <summary>A copy to send: the stored object itself, or one without what the client must not get.</summary>
		protected static T Copy<T>(T o)
		{
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(o));
		}
	}

	class UsersService : ServiceBase, IUsersService
	{
		User Public(User u)
		{
			var c = Copy(u);
			c.Password = null;
			var sessions = S.Sessions.Values.Where(s => s.User.Id == u.Id && s.Fault == null).ToList();
			c.IsOnline = sessions.Any();
			c.TimeStampOfLatestSendPing = sessions.Select(s => (DateTime?)s.LastActivity).Max();
			return c;
		}

		public ResponseLoginMessage Authenticate(RequestLoginMessage m)
		{
			lock (S.Lock)
			{
				string password;
				try { password = Converter.GetString(Convert.FromBase64String(m.Password ?? "")); } catch (FormatException) { password = null; }
				var user = S.Users.FirstOrDefault(u => string.Equals(u.Username, m.Username, StringComparison.OrdinalIgnoreCase));
				if (user == null || password == null || user.Password != Cryptography.CreateHash(password))
					return new ResponseLoginMessage { Granted = false, Error = "Wrong user name or password.", Fingerprint = null };
				var others = S.Sessions.Values.Where(s => s.User.Id == user.Id && s.Fault == null).ToList();
				var elsewhere = others.FirstOrDefault(s => s.Token.Fingerprint != m.Fingerprint);
				if (elsewhere != null && !m.OvertakeSession)
					return new ResponseLoginMessage { Granted = false, Error = "The user is already logged in.", Fingerprint = elsewhere.Token.Fingerprint };
				others.ForEach(s => s.Fault = "OvertakingSessionException");
				var token = new TokenModel { SubjectId = user.Id, Subject = user.Username, Roles = user.Roles.Select(r => r.Code).ToArray(), Fingerprint = m.Fingerprint, TokenKey = Guid.NewGuid() };
				var session = new Session { Token = token, User = user };
				S.Sessions.Add(token.TokenKey, session);
				user.LastLogin = DateTime.Now;
				S.Publish(session, DeviceState.Updated, null, Public(user));
				return new ResponseLoginMessage { Granted = true, LoginUser = Public(user), UserToken = token.ToString() };
			}
		}

		public void Logout(RequestLogoutMessage m)
		{
			Do(m, s =>
			{
				S.Sessions.Remove(s.Token.TokenKey);
				S.Publish(s, DeviceState.Updated, null, Public(s.User));
			});
		}

		public void KillUserSession(RequestKillUserSessionMessage m)
		{
			Do(m, s =>
			{
				foreach (var k in S.Sessions.Values.Where(k => k.User.Id == m.UserId && k != s))
					k.Fault = "KilledSessionException";
			});
		}

		public bool UpdateUserInformation(RequestUpdateUserMessage m)
		{
			return Do(m, s =>
			{
				var u = S.Users.FirstOrDefault(x => x.Id == m.UpdatedUser.Id);
				if (u == null)
					return false;
				var n = m.UpdatedUser;
				u.Username = n.Username ?? u.Username;
				u.FirstName = n.FirstName;
				u.LastName = n.LastName;
				u.Roles = n.Roles ?? u.Roles;
				u.DeviceEditorPages = n.DeviceEditorPages ?? u.DeviceEditorPages;
				u.Ports = n.Ports ?? u.Ports;
				if (!string.IsNullOrEmpty(n.Password))
					u.Password = n.Password;
				u.DateModified = DateTime.Now;
				S.Publish(s, DeviceState.Updated, null, Public(u));
				return true;
			});
		}

		public ResponseAddUserMessage AddUser(RequestAddUserMessage m)
		{
			return Do(m, s =>
			{
				var u = m.NewUser;
				u.Id = S.NextId();
				u.DateCreated = DateTime.Now;
				u.Roles = u.Roles ?? new List<Role>();
				S.Users.Add(u);
				S.Publish(s, DeviceState.Added, null, Public(u));
				return new ResponseAddUserMessage { NewUserId = u.Id };
			});
		}

		public ResponseAllRolesMessage GetAllRoles(RequestAllRolesMessage m)
		{
			return Do(m, s => new ResponseAllRolesMessage { Roles = S.Roles });
		}

		public ResponseAllDeviceEditorPagesMessage GetAllDeviceEditorPages(RequestAllDeviceEditorPagesMessage m)
		{
			return Do(m, s => new ResponseAllDeviceEditorPagesMessage { DeviceEditorPages = new List<DeviceEditorPage>() });
		}

		public ResponseAllPortsMessage GetAllPorts(RequestAllPortsMessage m)
		{
			return Do(m, s => new ResponseAllPortsMessage { Ports = new List<Port>() });
		}

		public ResponseAllUsersMessage GetAllUsers(RequestAllUsersMessage m)
		{
			return Do(m, s => new ResponseAllUsersMessage { Users = S.Users.Select(Public).ToList() });
		}

		public ResponseGetAllOnlineUsersMessage GetAllOnlineUsers(RequestGetAllOnlineUsersMessage m)
		{
			return Do(m, s => new ResponseGetAllOnlineUsersMessage { Users = S.Users.Select(Public).Where(u => u.IsOnline).ToList() });
		}

		public bool DeleteUser(RequestDeleteUserMessage m)
		{
			return Do(m, s =>
			{
				var u = S.Users.FirstOrDefault(x => x.Id == m.UserId);
				if (u == null || u.Id == s.User.Id)
					return false;
				foreach (var k in S.Sessions.Values.Where(k => k.User.Id == u.Id))
					k.Fault = "KilledSessionException";
				S.UserSwitchLists.RemoveAll(l => l.UserId == u.Id);
				S.Users.Remove(u);
				S.Publish(s, DeviceState.Deleted, null, Public(u));
				return true;
			});
		}

		public ResponseUniqueUsernameConfirmationMessage IsUsernameUnique(RequestUniqueUsernameConfirmationMessage m)
		{
			return Do(m, s => new ResponseUniqueUsernameConfirmationMessage { UsernameIsUnique = !S.Users.Any(u => u.Id != m.UserId && string.Equals(u.Username, m.Username, StringComparison.OrdinalIgnoreCase)) });
		}

		public ResponseUserIsOnlineMessage UserIsOnline(RequestUserIsOnlineMessage m)
		{
			return Do(m, s => new ResponseUserIsOnlineMessage { UserId = s.User.Id, SessionOvertaken = false });
		}

		public ResponseUserIsOfflineMessage UserIsOffline(RequestUserIsOfflineMessage m)
		{
			return Do(m, s =>
			{
				S.Sessions.Remove(s.Token.TokenKey);
				return new ResponseUserIsOfflineMessage { UserId = s.User.Id };
			});
		}

		public ResponseIsUserOnlineMessage IsUserOnline(RequestIsUserOnlineMessage m)
		{
			return Do(m, s => new ResponseIsUserOnlineMessage { UserIsOnline = S.Sessions.Values.Any(k => k.User.Id == m.User.Id && k.Fault == null) });
		}

		public ResponseUserMessage GetUserById(RequestUserByIdMessage m)
		{
			return Do(m, s => new ResponseUserMessage { User = S.Users.Where(u => u.Id == m.UserId).Select(Public).FirstOrDefault() });
		}

		public ValueListResponse<ChangesPackage> SyncState(BaseRequest m)
		{
			return Do(m, s =>
			{
				var changes = s.Changes.ToArray();
				s.Changes.Clear();
				return new ValueListResponse<ChangesPackage>(changes);
			});
		}

		public ValueListResponse<SwitchStatus> SyncSwitchStatus(BaseRequest m)
		{
			return Do(m, s =>
			{
				var statuses = s.Statuses.ToArray();
				s.Statuses.Clear();
				return new ValueListResponse<SwitchStatus>(statuses);
			});
		}
	}
}
