// Stand-in for the RalreTra WCF server: what it keeps (users, sessions and tokens, switch lists,
// categories, switches, log messages, settings, files), in memory, and the session check every call
// passes. No database, no switch is commanded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RalreTra.Common.Helper;
using RalreTra.Common.Messaging;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Common.Models;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;

namespace RalreTra.StandInServer
{
	class Session
	{
		public TokenModel Token;
		public User User;
		public DateTime LastActivity = DateTime.Now;
		// The fault code the session's next call gets (killed, overtaken); the session ends with it.
		public string Fault;
		public readonly List<ChangesPackage> Changes = new List<ChangesPackage>();
		public readonly List<SwitchStatus> Statuses = new List<SwitchStatus>();
	}

	class Store
	{
		public static readonly Store Current = new Store();
		public readonly object Lock = new object();
		int _lastId;

		public readonly Dictionary<Guid, Session> Sessions = new Dictionary<Guid, Session>();
		public readonly List<Role> Roles = new List<Role> { new Role { Id = 1, Code = "admin", Name = "Administrator" }, new Role { Id = 2, Code = "user", Name = "User" } };
		public readonly List<User> Users = new List<User>();
		public readonly List<SwitchList> SwitchLists = new List<SwitchList>();
		public readonly List<UserSwitchLists> UserSwitchLists = new List<UserSwitchLists>();
		public readonly List<Category> Categories = new List<Category>();
		public readonly List<SwitchlistObject> Switches = new List<SwitchlistObject>();
		public readonly List<Device> Devices = new List<Device>();
		public readonly List<DeviceToCategory> DeviceToCategories = new List<DeviceToCategory>();
		public readonly Dictionary<int, int> Locks = new Dictionary<int, int>();
		public readonly List<ILogMessage> LogMessages = new List<ILogMessage>();
		public readonly List<PredefinedDevice> PredefinedDevices = new List<PredefinedDevice>();
		public readonly List<TimeScheduledConfiguration> TimeScheduledConfigurations = new List<TimeScheduledConfiguration>();
		public readonly Dictionary<string, byte[]> DefaultFiles = new Dictionary<string, byte[]>(), PredefinedFiles = new Dictionary<string, byte[]>();
		public bool AutoDiscoveryOn;

		public readonly ResponseGetAllSettingsMessage Settings = new ResponseGetAllSettingsMessage
		{
			GeneralSettings = new GeneralSettings { ClientKnownSwitchesAutodiscoveryInterval = TimeSpan.FromMinutes(1), ClientUserSessionTimeout = TimeSpan.FromMinutes(30), InternetProtocolVersion = Internet_Protocol_Version_Values.IPv4_only, CategorySeparator = '\\', FileValueSeparator = ';' },
			UdpSettings = new UdpSettings { BroadcastInterval = TimeSpan.FromSeconds(5), UDPRetriesCount = 1, UDPRequestsInterval = TimeSpan.FromMilliseconds(200), UDPTimeout = TimeSpan.FromMilliseconds(500), UDPOperationTimeout = TimeSpan.FromSeconds(5) },
			PollSettings = new PollSettings { PollInterval = TimeSpan.FromMinutes(1), PollThreadsCount = 1, PingRetries = 1, SleepBetweenRetries = TimeSpan.FromSeconds(1), PingTimeout = TimeSpan.FromSeconds(1) },
			AutoDiscoverySettings = new AutoDiscoverySettings(), EMailSettings = new EMailSettings(), LogMessagesSettings = new LogMessagesSettings(),
			AppSettings = new AppSettings { AppVersion = "3.70" },
		};

		Store()
		{
			// The one account a new server has: admin / admin.
			Users.Add(new User { Id = NextId(), Username = "admin", FirstName = "Admin", LastName = "", Password = Cryptography.CreateHash("admin"), Roles = Roles.Where(r => r.Code == "admin").ToList(), DeviceEditorPages = new List<DeviceEditorPage>(), Ports = new List<Port>(), Editable = true });
		}

		public int NextId()
		{
			return ++_lastId;
		}

		public static FaultException Fault(string code, string text)
		{
			return new FaultException(new FaultReason(text), new FaultCode(code));
		}

		/// <summary>The session of the token a call carries, with the five fault codes the client handles.</summary>
		public Session Check(string token)
		{
			if (string.IsNullOrEmpty(token))
				throw Fault("NoAuthenticationTokenException", "No authentication token.");
			TokenModel model;
			try { model = TokenModel.TryParse(token); } catch (Exception) { model = null; }
			Session session;
			if (model == null || !Sessions.TryGetValue(model.TokenKey, out session))
				throw Fault("InvalidTokenException", "Invalid authentication token.");
			if (session.Fault == null && DateTime.Now - session.LastActivity > Settings.GeneralSettings.ClientUserSessionTimeout)
				session.Fault = "SessionTimeoutException";
			if (session.Fault != null)
			{
				Sessions.Remove(model.TokenKey);
				throw Fault(session.Fault, session.Fault == "KilledSessionException" ? "Your session has been ended by an administrator."
					: session.Fault == "OvertakingSessionException" ? "Your session has been taken over by another login." : "Your session has timed out.");
			}
			session.LastActivity = DateTime.Now;
			return session;
		}

		/// <summary>
		/// Hands a change on to every other session (ClientPingJob fetches it with SyncState); with a
		/// switch list given, only to the users that list is assigned to.
		/// </summary>
		public void Publish(Session origin, DeviceState state, int? switchListId, params object[] entities)
		{
			if (entities.Length == 0)
				return;
			foreach (var s in Sessions.Values.Where(s => s != origin && (switchListId == null || UserSwitchLists.Any(u => u.UserId == s.User.Id && u.SwitchListId == switchListId))))
				s.Changes.Add(new ChangesPackage(origin == null ? "Controller" : origin.Token.TokenKey.ToString(), state, entities));
		}

		public void PublishStatus(SwitchlistObject sw)
		{
			foreach (var s in Sessions.Values)
				s.Statuses.Add(new SwitchStatus(sw.Id) { LastSeen = sw.LastSeen, SystemUptime = sw.SystemUptime });
		}

		public void Log(Session origin, ILogMessage message)
		{
			message.Id = NextId();
			if (message.TimeStamp == null)
				message.TimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			LogMessages.Add(message);
			Publish(origin, DeviceState.Added, null, message);
		}

		public void ControllerLog(Session origin, LogMessageType type, string text)
		{
			Log(origin, new ControllerMessage(type) { Message = text });
		}

		/// <summary>
		/// The navigation lists the client reads (a list's categories, a category's and a device's
		/// assignments), filled from the tables; nothing points back, so each entity also goes as JSON.
		/// </summary>
		public void Fill()
		{
			foreach (var l in SwitchLists)
				l.Categories = Categories.Where(c => c.SwitchListId == l.Id).ToList();
			foreach (var c in Categories)
				c.DevicetoCategories = DeviceToCategories.Where(d => d.CategoryId == c.Id).ToList();
			foreach (var d in Devices)
				d.AssignedToCategories = DeviceToCategories.Where(a => a.DeviceId == d.Id).ToList();
		}

		public void RemoveDeviceToCategories(Session origin, Func<DeviceToCategory, bool> which)
		{
			foreach (var d in DeviceToCategories.Where(which).ToList())
			{
				DeviceToCategories.Remove(d);
				Publish(origin, DeviceState.Deleted, Categories.First(c => c.Id == d.CategoryId).SwitchListId, d);
			}
		}

		public void RemoveDevices(Session origin, Func<Device, bool> which)
		{
			foreach (var d in Devices.Where(which).ToList())
			{
				RemoveDeviceToCategories(origin, a => a.DeviceId == d.Id);
				Devices.Remove(d);
				Publish(origin, DeviceState.Deleted, d.SwitchListId, d);
			}
		}

		public void RemoveSwitch(Session origin, int id)
		{
			var sw = Switches.FirstOrDefault(s => s.Id == id);
			if (sw == null)
				return;
			RemoveDevices(origin, d => d.SwitchId == id);
			Locks.Remove(id);
			Switches.Remove(sw);
			Publish(origin, DeviceState.Deleted, null, sw);
		}
	}
}
