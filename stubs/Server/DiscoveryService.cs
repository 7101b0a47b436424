// Stand-in for the RalreTra WCF server: the discovery service (RalreTra.WcfServiceClient's IDiscoveryService) on the
// in-memory store. Layer 2 and layer 3 discovery run through RalreTra.Common's DiscoveryManager and
// Layer2DeviceListener on the server's address; log listening takes syslog lines on UDP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using NLog;
using RalreTra.Common.Listeners;
using RalreTra.Common.Managers;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.LogMessages;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Controller.Classes;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using RalreTra.WcfServiceClient.DiscoveryService;

namespace RalreTra.StandInServer
{
	class DiscoveryService : ServiceBase, IDiscoveryService
	{
		readonly IPAddress _address;
		readonly int _syslogPort;
		UdpClient _syslog;
		DiscoveryManager _manager;
		Layer2DeviceListener _listener;

		public DiscoveryService(IPAddress address, int syslogPort)
		{
			_address = address;
			_syslogPort = syslogPort;
		}

		DiscoveryManager Manager
		{
			get { return _manager ?? (_manager = new DiscoveryManager(LogManager.GetCurrentClassLogger(), S.Settings.UdpSettings, S.Settings.GeneralSettings)); }
		}

		/// <summary>Stores switches, known by the key given (MAC, IP or both), as new or as an update of the stored one.</summary>
		static List<SwitchlistObject> Store(Session s, IEnumerable<SwitchlistObject> switches, Func<SwitchlistObject, SwitchlistObject, bool> same)
		{
			var stored = new List<SwitchlistObject>();
			foreach (var sw in switches)
			{
				var old = S.Switches.FirstOrDefault(o => same(o, sw));
				sw.Devices = new List<Device>();
				sw.Id = old == null ? S.NextId() : old.Id;
				if (old != null)
					S.Switches.Remove(old);
				S.Switches.Add(sw);
				S.Publish(s, old == null ? DeviceState.Added : DeviceState.Updated, null, sw);
				S.PublishStatus(sw);
				stored.Add(sw);
			}
			return stored;
		}

		static bool SameMac(SwitchlistObject a, SwitchlistObject b)
		{
			return string.Equals(a.MacAddress, b.MacAddress, StringComparison.OrdinalIgnoreCase);
		}

		static bool SameIp(SwitchlistObject a, SwitchlistObject b)
		{
			return a.IpAddress == b.IpAddress;
		}

		static Device AddToList(Session s, int switchId, int switchListId)
		{
			var device = S.Devices.FirstOrDefault(d => d.SwitchId == switchId && d.SwitchListId == switchListId);
			if (device == null)
			{
				device = new Device(switchId, switchListId) { Id = S.NextId(), DateCreated = DateTime.Now };
				S.Devices.Add(device);
				S.Publish(s, DeviceState.Added, switchListId, device);
			}
			S.Fill();
			return device;
		}

		public ResponseDiscoverSwitchesL3Message GetSwitchesLevel3(RequestStartDiscoverSwitchesL3Message m)
		{
			Do(m, s => { });
			var found = new List<SwitchlistObject>();
			foreach (var range in m.IpRanges)
				for (uint ip = Number(range.Item1); ip <= Number(range.Item2); ip++)
				{
					var sw = Manager.TryFindSwitchByIp(new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)ip))));
					if (sw != null && !(m.SkipDevicesAlreadyInMyList && S.Switches.Any(o => SameMac(o, sw))))
						found.Add(sw);
				}
			return new ResponseDiscoverSwitchesL3Message { NewSwitches = found };
		}

		static uint Number(IPAddress ip)
		{
			return (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ip.GetAddressBytes(), 0));
		}

		public ResponseSwitchesMessage GetSwitchesLevel2(RequestStartDiscoverSwitchesL2Message m)
		{
			return Do(m, s => new ResponseSwitchesMessage
			{
				NewSwitches = _listener == null ? new List<SwitchlistObject>() : _listener.GrabFoundDevices(f => !m.OnlyNewDevices || !S.Switches.Any(o => SameMac(o, f))).ToList(),
				ManagerState = Manager.DiscoveryManagerState
			});
		}

		public void SetLayer2DiscoveryState(RequestSetLayer2DiscoveryStateMessage m)
		{
			Do(m, s =>
			{
				if (_listener == null)
					_listener = new Layer2DeviceListener(Manager, LogManager.GetCurrentClassLogger());
				if (m.EnableDiscovery)
					_listener.Start(m.InterfaceToListen ?? new NetworkDevice { IPAddress = _address.ToString() });
				else
					_listener.Stop();
			});
		}

		public ResponseFindSwitchByIpMessage FindSwitchByIp(RequestFindSwitchByIpMessage m)
		{
			Do(m, s => { });
			return new ResponseFindSwitchByIpMessage { Switch = Manager.TryFindSwitchByIp(IPAddress.Parse(m.IpAddress)) };
		}

		public ValueResponse<SwitchlistObject> GetSwitchById(ValueRequest<int> m)
		{
			return Do(m, s => new ValueResponse<SwitchlistObject>(S.Switches.FirstOrDefault(w => w.Id == m.Value)));
		}

		public ValueListResponse<Device> GetUnassignedDevices(BaseRequest m)
		{
			return Do(m, s => new ValueListResponse<Device>(S.Devices.Where(d => !S.DeviceToCategories.Any(a => a.DeviceId == d.Id)).ToArray()));
		}

		public ResponseGetAllDbSwitchesMessage GetAllDbSwitches(RequestGetAllDbSwitchesMessage m)
		{
			return Do(m, s => new ResponseGetAllDbSwitchesMessage { NewSwitches = S.Switches.ToList() });
		}

		public ValueListResponse<Device> GetAllDevices(BaseRequest m)
		{
			return Do(m, s =>
			{
				S.Fill();
				return new ValueListResponse<Device>(S.Devices.ToArray());
			});
		}

		public ResponseAddSwitchToDbMesage AddSwitchToDb(RequestSwitchEntityMessage m)
		{
			// A switch added by hand is not read yet (MAC "?"): it is known by its address.
			return Do(m, s => new ResponseAddSwitchToDbMesage { NewSwitch = Store(s, new[] { m.Switch }, (a, b) => b.MacAddress == "?" ? SameIp(a, b) && a.ActiveIPv6Address == b.ActiveIPv6Address : SameMac(a, b)).Single() });
		}

		public ResponseAddSwitchListToDbMessage AddSwitchListToDbByMAC(RequestSwitchListMessage m)
		{
			return Do(m, s => new ResponseAddSwitchListToDbMessage { NewSwitches = Store(s, m.Switches, SameMac) });
		}

		public ResponseAddSwitchListToDbMessage AddSwitchListToDbByIP(RequestSwitchListMessage m)
		{
			return Do(m, s => new ResponseAddSwitchListToDbMessage { NewSwitches = Store(s, m.Switches, SameIp) });
		}

		public ResponseAddSwitchListToDbMessage AddSwitchListToDbByIPAndMAC(RequestSwitchListMessage m)
		{
			return Do(m, s => new ResponseAddSwitchListToDbMessage { NewSwitches = Store(s, m.Switches, (a, b) => SameIp(a, b) && SameMac(a, b)) });
		}

		public ValueResponse<Device> AddSwitchToDeviceList(ValueRequest<Device> m)
		{
			return Do(m, s => new ValueResponse<Device>(AddToList(s, m.Value.SwitchId, m.Value.SwitchListId)));
		}

		public ValueListResponse<Device> AddSwitchesToDeviceList(ValueRequest<SwitchesToDeviceListDto> m)
		{
			return Do(m, s => new ValueListResponse<Device>(m.Value.SwitchIds.Select(id => AddToList(s, id, m.Value.DeviceListId)).ToArray()));
		}

		public BaseResponse DeleteSwitch(ValueRequest<int> m)
		{
			return DeleteSwitches(new ValueListRequest<int>(new[] { m.Value }) { UserToken = m.UserToken });
		}

		public BaseResponse DeleteSwitches(ValueListRequest<int> m)
		{
			return Do(m, s =>
			{
				foreach (var id in m.Values)
					S.RemoveSwitch(s, id);
				return new BaseResponse();
			});
		}

		public BaseResponse DeleteDevice(ValueRequest<int> m)
		{
			return DeleteDevices(new ValueListRequest<int>(new[] { m.Value }) { UserToken = m.UserToken });
		}

		public BaseResponse DeleteDevices(ValueListRequest<int> m)
		{
			return Do(m, s =>
			{
				S.RemoveDevices(s, d => m.Values.Contains(d.Id));
				return new BaseResponse();
			});
		}

		public bool SetAutomaticDiscoveryState(RequestSetAutomaticDiscoveryStateMessage m)
		{
			return Do(m, s =>
			{
				S.AutoDiscoveryOn = S.Settings.AppSettings.ZeroTouchConfigurationRunning = m.EnableAutomaticDiscovery;
				S.ControllerLog(s, LogMessageType.ControllerSettingsChanged, "Automatic discovery " + (m.EnableAutomaticDiscovery ? "started" : "stopped"));
				return true;
			});
		}

		public ResponseAutomaticDiscoveryIsOnMessage IsAutoDiscoveryOn(RequestAutomaticDiscoveryIsOnMessage m)
		{
			return Do(m, s => new ResponseAutomaticDiscoveryIsOnMessage { IsAutoDiscoveryOn = S.AutoDiscoveryOn });
		}

		public ValueListResponse<NetworkDevice> GetAvailableInterfaces(ValueListRequest<NetworkDevice> m)
		{
			return Do(m, s => new ValueListResponse<NetworkDevice>(new[] { new NetworkDevice { IPAddress = _address.ToString(), Description = "Server address", Index = 1 } }));
		}

		public bool SetLogMessagesListeningState(RequestSetLogMessagesListeningStateMessage m)
		{
			return Do(m, s =>
			{
				if (m.EnableLogMessagesListening && _syslog == null)
				{
					_syslog = new UdpClient(new IPEndPoint(_address, _syslogPort));
					var socket = _syslog;
					new Thread(() => Receive(socket)) { IsBackground = true }.Start();
				}
				else if (!m.EnableLogMessagesListening && _syslog != null)
				{
					_syslog.Close();
					_syslog = null;
				}
				S.Settings.AppSettings.LogMessagesListeningRunning = m.EnableLogMessagesListening;
				S.ControllerLog(s, LogMessageType.ControllerSettingsChanged, "Log messages listening " + (m.EnableLogMessagesListening ? "started" : "stopped"));
				return true;
			});
		}

		/// <summary>Each datagram is a syslog line, "&lt;PRI&gt;text": the priority gives facility and severity.</summary>
		static void Receive(UdpClient socket)
		{
			try
			{
				while (true)
				{
					var from = new IPEndPoint(IPAddress.Any, 0);
					var line = System.Text.Encoding.UTF8.GetString(socket.Receive(ref from));
					var match = Regex.Match(line, @"^<(\d+)>(.*)$", RegexOptions.Singleline);
					int pri = match.Success ? int.Parse(match.Groups[1].Value) : 13;
					lock (S.Lock)
						S.Log(null, new SyslogMessage { SenderIPAddress = from.Address.ToString(), Hostname = from.Address.ToString(), Facility = (pri / 8).ToString(), Severity = (pri % 8).ToString(), Message = match.Success ? match.Groups[2].Value : line });
				}
			}
			catch (ObjectDisposedException) { }
			catch (SocketException) { }
		}

		public ResponseLogMessagesListeningIsOnMessage IsLogMessagesListeningOn(RequestLogMessagesListeningIsOnMessage m)
		{
			return Do(m, s => new ResponseLogMessagesListeningIsOnMessage { IsLogMessagesListeningOn = _syslog != null });
		}

		ValueListResponse<T> Get<T>(BaseMessage m)
		{
			return Do(m, s => new ValueListResponse<T>(S.LogMessages.OfType<T>().ToArray()));
		}

		public ValueListResponse<SyslogMessage> GetSyslogMessages(ValueListRequest<SyslogMessage> m)
		{
			return Get<SyslogMessage>(m);
		}

		public ValueListResponse<SnmpTrapMessage> GetSnmpTrapMessages(ValueListRequest<SnmpTrapMessage> m)
		{
			return Get<SnmpTrapMessage>(m);
		}

		public ValueListResponse<ZeroTouchConfigMessage> GetZeroTouchConfigMessages(ValueListRequest<ZeroTouchConfigMessage> m)
		{
			return Get<ZeroTouchConfigMessage>(m);
		}

		public ValueListResponse<ControllerMessage> GetControllerMessages(ValueListRequest<ControllerMessage> m)
		{
			return Get<ControllerMessage>(m);
		}

		public ValueListResponse<object> GetAllLogMessages(ValueListRequest<object> m)
		{
			return Get<object>(m);
		}

		int Delete<T>(BaseMessage m, IEnumerable<int> ids)
		{
			return Do(m, s =>
			{
				var messages = S.LogMessages.Where(l => l is T && ids.Contains(l.Id)).ToList();
				foreach (var message in messages)
				{
					S.LogMessages.Remove(message);
					S.Publish(s, DeviceState.Deleted, null, message);
				}
				return messages.Count;
			});
		}

		public bool DeleteSyslogMessage(RequestDeleteSyslogMessageMessage m)
		{
			return Delete<SyslogMessage>(m, new[] { m.MessageId }) > 0;
		}

		public BaseResponse DeleteSyslogMessages(ValueListRequest<int> m)
		{
			Delete<SyslogMessage>(m, m.Values);
			return new BaseResponse();
		}

		public bool DeleteSnmpTrapMessage(RequestDeleteSnmpTrapMessageMessage m)
		{
			return Delete<SnmpTrapMessage>(m, new[] { m.MessageId }) > 0;
		}

		public BaseResponse DeleteSnmpTrapMessages(ValueListRequest<int> m)
		{
			Delete<SnmpTrapMessage>(m, m.Values);
			return new BaseResponse();
		}

		public bool DeleteZeroTouchConfigMessage(RequestDeleteZeroTouchConfigMessageMessage m)
		{
			return Delete<ZeroTouchConfigMessage>(m, new[] { m.MessageId }) > 0;
		}

		public BaseResponse DeleteZeroTouchConfigMessages(ValueListRequest<int> m)
		{
			Delete<ZeroTouchConfigMessage>(m, m.Values);
			return new BaseResponse();
		}

		public bool DeleteControllerMessage(RequestDeleteControllerMessageMessage m)
		{
			return Delete<ControllerMessage>(m, new[] { m.MessageId }) > 0;
		}

		public BaseResponse DeleteControllerMessages(ValueListRequest<int> m)
		{
			Delete<ControllerMessage>(m, m.Values);
			return new BaseResponse();
		}

		public BaseResponse DeleteLogMessages(ValueListRequest<object> m)
		{
			Delete<ILogMessage>(m, m.Values.Cast<ILogMessage>().Select(l => l.Id).ToList());
			return new BaseResponse();
		}
	}
}
