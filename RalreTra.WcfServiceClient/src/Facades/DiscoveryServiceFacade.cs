/*
 * Exposes the discovery service to the rest of the client as ordinary method calls. Each public
 * method wraps its arguments in a request message and passes it to the base class's
 * ExecuteServiceMethod with a lambda. The lambda creates a DiscoveryServiceClient, calls the
 * matching operation and hands the client back. Results leave the lambda only through a captured
 * local, so a method returns that local's starting value whenever the lambda does not reach its
 * assignment: null, false, an empty array or an empty response. The BeforeExecute override stamps
 * the current user token onto BaseMessage requests, and switch lists are sent in batches of at
 * most _maxNumberOfSwitches.
 */
using System.Collections.Generic;
using CommonServiceLocator;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Base;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.LogMessages;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Helpers;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Domain.Interfaces;
using RalreTra.WcfServiceClient.DiscoveryService;

namespace RalreTra.WcfServiceClient.Facades
{
	/// <summary>
	/// Implements IDiscoveryFacade on top of ServiceFacadeBase, which supplies ExecuteServiceMethod
	/// and the BeforeExecute hook overridden below.
	/// </summary>
	public class DiscoveryServiceFacade : ServiceFacadeBase<DiscoveryServiceClient>, IDiscoveryFacade
	{
		#region Private fields 
		/// <summary>
		/// Upper bound on items per request for DeleteSwitches and the three AddSwitchListToDb
		/// methods. DeleteDevices, AddSwitchesToDeviceList and the log-message deletes send their
		/// whole array in one call whatever its size.
		/// </summary>
		private const int _maxNumberOfSwitches = 500;

		#endregion Private fields 

		#region Public methods 

		/// <summary>
		/// Links one switch to one switch list by sending a Device that carries only the two ids.
		/// Returns the Device from the response's Value, or null if the lambda never assigns it.
		/// </summary>
		public Device AddSwitchToDeviceList(int swithId, int switchListId) {
			Device res = null;
			var request = new ValueRequest<Device>(new Device() { SwitchId = swithId, SwitchListId = switchListId });
			ExecuteServiceMethod(request, msg =>
			{
				// A fresh client is built on every call, at the location ClientFactory reports at
				// that moment; the facade keeps no client between calls.
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				var resp = ds.AddSwitchToDeviceList(msg);
				res = resp.Value;
				return ds;
			});
			return res;
		}

		/// <summary>
		/// All ids travel in a single SwitchesToDeviceListDto, so unlike DeleteSwitches this array
		/// is not split by _maxNumberOfSwitches.
		/// </summary>
		public Device[] AddSwitchesToDeviceList(int switchListId, int[] switchIds) {
			var message = new ValueRequest<SwitchesToDeviceListDto>(new SwitchesToDeviceListDto(switchListId, switchIds ));
			Device[] res = null;
			ExecuteServiceMethod(message, msg =>
			{
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.AddSwitchesToDeviceList(msg).Values;
				return ds;
			});
			return res;
		}

		public void DeleteSwitch(int switchId)
		{
			var message = new ValueRequest<int>(switchId);
			ExecuteServiceMethod(message, msg =>
			{
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				ds.DeleteSwitch(msg);
				return ds;
			});
		}

		public void DeleteSwitches(int[] switchIds)
		{
			var message = new ValueListRequest<int>(switchIds);
			ExecuteServiceMethod(message, msg =>
			{
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());

				//Break up the list by a maximum size since the channel has a message size limit
				var fullList = new List<int>();
				// Copies msg.Values into a List<int> because the batching is done with ChunkBy on
				// that list rather than on the request's array.
				foreach (var i in msg.Values)
				{
					fullList.Add(i);
				}
				// If ChunkBy returns consecutive runs of at most 500 items, 1,200 ids become lists
				// of 500, 500 and 200, which means three DeleteSwitches calls.
				var switchListByMaxNumber = fullList.ChunkBy(_maxNumberOfSwitches);

				for (var i = 0; i < switchListByMaxNumber.Count; ++i)
				{
					// Each batch is a new request, so fingerprint, principal, session state and
					// user token are copied from msg to carry the outer request's identity.
					// Batches go out in order, and a failure on a later one leaves the earlier
					// calls already made.
					ds.DeleteSwitches(new ValueListRequest<int>() { Values = switchListByMaxNumber[i].ToArray(), Fingerprint = msg.Fingerprint, Principal = msg.Principal, SessionState = msg.SessionState, UserToken = msg.UserToken });
				}
				return ds;
			});
		}

		public void DeleteDevice(int deviceId)
		{
			var message = new ValueRequest<int>(deviceId);
			ExecuteServiceMethod(message, msg =>
			{
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				ds.DeleteDevice(msg);
				return ds;
			});
		}

		/// <summary>
		/// The whole id array goes out in one request; no batching is applied here.
		/// </summary>
		public void DeleteDevices(int[] deviceIds)
		{
			var message = new ValueListRequest<int>(deviceIds);
			ExecuteServiceMethod(message, msg =>
			{
				var ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				ds.DeleteDevices(msg);
				return ds;
			});
		}

		/// <summary>
		/// Sets UserToken on any message that is a BaseMessage, using the IUsersFacade resolved
		/// through the service locator; other message types pass through unchanged. The token is
		/// read on every call, so a changed login is seen by the next request.
		/// </summary>
		protected override void BeforeExecute<TInput>(TInput message)
		{
			var requestMessage = message as BaseMessage;

			if (requestMessage != null)
			{
				requestMessage.UserToken = ServiceLocator.Current.GetInstance<IUsersFacade>().Token;
			}
		}


		/// <summary>
		/// Passes the caller's message straight through and returns the raw response, or null if
		/// the lambda never assigns it.
		/// </summary>
		public ResponseDiscoverSwitchesL3Message GetSwitchesLevel3(RequestStartDiscoverSwitchesL3Message message)
		{
			ResponseDiscoverSwitchesL3Message res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetSwitchesLevel3(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Returns the Switch property of the FindSwitchByIp response; the facade neither parses
		/// nor checks the address string.
		/// </summary>
		public SwitchlistObject TryGetSwitchByIp(string ipAddress)
		{
			var message = new RequestFindSwitchByIpMessage() { IpAddress = ipAddress};

			SwitchlistObject res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.FindSwitchByIp(msg).Switch;
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Unlike GetSwitchesLevel3, starts from a new empty ResponseSwitchesMessage, so callers
		/// get a non-null object even when the lambda never assigns the service's answer.
		/// </summary>
		public ResponseSwitchesMessage GetSwitchesLevel2(RequestStartDiscoverSwitchesL2Message message)
		{
			var res = new ResponseSwitchesMessage();

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetSwitchesLevel2(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Returns the response's Values array as it comes, or null if the lambda never assigns it.
		/// </summary>
		public Device[] GetUnassignedDevices()
		{
			var message = new BaseRequest();

			Device[] res = null;
			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetUnassignedDevices(msg).Values;
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Passes the caller's request through unchanged and returns the whole response object, not
		/// just a list.
		/// </summary>
		public ResponseGetAllDbSwitchesMessage GetAllDbSwitches(RequestGetAllDbSwitchesMessage message)
		{
			ResponseGetAllDbSwitchesMessage res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetAllDbSwitches(msg);
				return ds;
			});

			return res;
		}

		public Device[] GetAllDevices()
		{
			var message = new BaseRequest();

			Device[] res = null;
			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetAllDevices(msg).Values;
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Wraps the id in a ValueRequest and returns the response's Value, or null if the lambda
		/// never assigns it.
		/// </summary>
		public SwitchlistObject GetSwitchById(int switchId)
		{
			var message = new ValueRequest<int>(switchId);

			SwitchlistObject res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetSwitchById(msg).Value;
				return ds;
			});

			return res;
		}

		public ResponseAddSwitchToDbMesage AddSwitchToDb(RequestSwitchEntityMessage message)
		{
			ResponseAddSwitchToDbMesage res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.AddSwitchToDb(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Sends the switches in batches and appends each batch's NewSwitches to res in batch
		/// order. The result holds only what the service reports as new, not the input list, and it
		/// starts empty so callers never get null.
		/// </summary>
		public List<SwitchlistObject> AddSwitchListToDbByIP(List<SwitchlistObject> switches)
		{
			var message = new RequestSwitchListMessage() { Switches = switches };

			var res = new List<SwitchlistObject>();

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				var switchListByMaxNumber = msg.Switches.ChunkBy(_maxNumberOfSwitches);

				for (var i = 0; i < switchListByMaxNumber.Count; ++i)
				{
					res.AddRange(ds.AddSwitchListToDbByIP(new RequestSwitchListMessage() { Switches = switchListByMaxNumber[i], Fingerprint = msg.Fingerprint, Principal = msg.Principal, SessionState = msg.SessionState, UserToken = msg.UserToken }).NewSwitches);
				}

				return ds;
			});

			return res;
		}

		/// <summary>
		/// Same batching and credential copying as AddSwitchListToDbByIP, but each batch goes to
		/// the AddSwitchListToDbByIPAndMAC operation.
		/// </summary>
		public List<SwitchlistObject> AddSwitchListToDbByIPAndMAC(List<SwitchlistObject> switches)
		{
			var message = new RequestSwitchListMessage() { Switches = switches };

			var res = new List<SwitchlistObject>();

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				var switchListByMaxNumber = msg.Switches.ChunkBy(_maxNumberOfSwitches);

				for (var i = 0; i < switchListByMaxNumber.Count; ++i)
				{
					res.AddRange(
						ds.AddSwitchListToDbByIPAndMAC(new RequestSwitchListMessage() { Switches = switchListByMaxNumber[i], Fingerprint = msg.Fingerprint, Principal = msg.Principal, SessionState = msg.SessionState, UserToken = msg.UserToken }).
							NewSwitches);
				}

				return ds;
			});

			return res;
		}

		/// <summary>
		/// Same batching and credential copying as AddSwitchListToDbByIP, but each batch goes to
		/// the AddSwitchListToDbByMAC operation.
		/// </summary>
		public List<SwitchlistObject> AddSwitchListToDbByMAC(List<SwitchlistObject> switches)
		{
			var message = new RequestSwitchListMessage() { Switches = switches };

			var res = new List<SwitchlistObject>();

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				var switchListByMaxNumber = msg.Switches.ChunkBy(_maxNumberOfSwitches);
				
				for (var i = 0; i < switchListByMaxNumber.Count; ++i)
				{
					res.AddRange(ds.AddSwitchListToDbByMAC(new RequestSwitchListMessage() { Switches = switchListByMaxNumber[i], Fingerprint = msg.Fingerprint, Principal = msg.Principal, SessionState = msg.SessionState, UserToken = msg.UserToken }).NewSwitches);
				}

				return ds;
			});

			return res;
		}

		/// <summary>
		/// Returns the service's own boolean, or false if the lambda never assigns it.
		/// </summary>
		public bool SetAutomaticDiscoveryState(RequestSetAutomaticDiscoveryStateMessage message)
		{
			bool res = false;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.SetAutomaticDiscoveryState(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Leaves InterfaceToListen at its default; the overload below sets it explicitly.
		/// </summary>
		public void SetLayer2DiscoveryState(bool enable)
		{
			var message = new RequestSetLayer2DiscoveryStateMessage() { EnableDiscovery = enable };
			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				ds.SetLayer2DiscoveryState(msg);
				return ds;
			});
		}

		public void SetLayer2DiscoveryState(bool enable, NetworkDevice interfaceToListen)
		{
			var message = new RequestSetLayer2DiscoveryStateMessage() { EnableDiscovery = enable, InterfaceToListen = interfaceToListen };
			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				ds.SetLayer2DiscoveryState(msg);
				return ds;
			});
		}

		/// <summary>
		/// Tells the caller whether automatic discovery is currently running or not
		/// </summary>
		public ResponseAutomaticDiscoveryIsOnMessage IsAutomaticDiscoveryOn(RequestAutomaticDiscoveryIsOnMessage message)
		{
			ResponseAutomaticDiscoveryIsOnMessage res = null;

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.IsAutoDiscoveryOn(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Returns the available network interfaces
		/// </summary>
		public List<NetworkDevice> GetAvailableInterfaces()
		{
			// The empty NetworkDevice array only fills the request body. Starting res as an empty
			// array means the returned list is empty, not null, when the lambda never assigns res.
			var message = new ValueListRequest<NetworkDevice>(new NetworkDevice[0]);
			NetworkDevice[] res = new NetworkDevice[0];

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetAvailableInterfaces(msg).Values;
				return ds;
			});

			return new List<NetworkDevice>(res);
		}
		#endregion Public methods

		#region Logging Methods
		public bool SetLogMessagesListeningState(bool enable)
		{
			bool res = false;
			var request = new RequestSetLogMessagesListeningStateMessage()
			{
				EnableLogMessagesListening = enable
			};

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.SetLogMessagesListeningState(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Sends an empty request and returns the whole response, or null if the lambda never
		/// assigns it.
		/// </summary>
		public ResponseLogMessagesListeningIsOnMessage IsLogMessagesListeningOn()
		{
			var request = new RequestLogMessagesListeningIsOnMessage();
			ResponseLogMessagesListeningIsOnMessage res = null;

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.IsLogMessagesListeningOn(msg);
				return ds;
			});

			return res;
		}

		public List<SyslogMessage> GetSyslogMessages()
		{
			// Same pattern as GetAvailableInterfaces: an empty array as the request body and an
			// empty starting result, so the list is empty when nothing is assigned.
			var message = new ValueListRequest<SyslogMessage>(new SyslogMessage[0]);
			SyslogMessage[] res = new SyslogMessage[0];

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetSyslogMessages(msg).Values;
				return ds;
			});

			return new List<SyslogMessage>(res);
		}

		public List<SnmpTrapMessage> GetSnmpTrapMessages()
		{
			var message = new ValueListRequest<SnmpTrapMessage>(new SnmpTrapMessage[0]);
			SnmpTrapMessage[] res = new SnmpTrapMessage[0];

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetSnmpTrapMessages(msg).Values;
				return ds;
			});

			return new List<SnmpTrapMessage>(res);
		}

		public List<ZeroTouchConfigMessage> GetZeroTouchConfigMessages()
		{
			var message = new ValueListRequest<ZeroTouchConfigMessage>(new ZeroTouchConfigMessage[0]);
			ZeroTouchConfigMessage[] res = new ZeroTouchConfigMessage[0];

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetZeroTouchConfigMessages(msg).Values;
				return ds;
			});

			return new List<ZeroTouchConfigMessage>(res);
		}

		public List<ControllerMessage> GetControllerMessages()
		{
			var message = new ValueListRequest<ControllerMessage>(new ControllerMessage[0]);
			ControllerMessage[] res = new ControllerMessage[0];

			ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.GetControllerMessages(msg).Values;
				return ds;
			});

			return new List<ControllerMessage>(res);
		}

		public List<ILogMessage> GetAllLogMessages()
		{
            // The request carries an empty object array; results come back as objects because the
            // service returns mixed log kinds in one list.
            var message = new ValueListRequest<object>(new object[]{} );
            var res = new List<ILogMessage>();

            ExecuteServiceMethod(message, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
			    var temp = ds.GetAllLogMessages(msg).Values;
                foreach (var log in temp)
                {
                    // An explicit cast, so any returned element that does not implement
                    // ILogMessage raises InvalidCastException, and the method then returns
                    // nothing.
                    res.Add((ILogMessage)log);
                }
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Returns the service's own boolean for the single delete, or false if the lambda never
		/// assigns it.
		/// </summary>
		public bool DeleteSyslogMessage(int syslogIdRequest)
		{
			bool res = false;
			var request = new RequestDeleteSyslogMessageMessage() { MessageId = syslogIdRequest };

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteSyslogMessage(msg);
				return ds;
			});

			return res;
		}

		public bool DeleteSyslogMessages(int[] syslogIdsRequest)
		{
			BaseResponse res = null;
			var request = new ValueListRequest<int>(syslogIdsRequest);

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteSyslogMessages(msg);
				return ds;
			});

			// True whenever the service returned any response object, because the contents of the
			// BaseResponse are not inspected. False means only that res was never assigned.
			return res != null;
		}

		public bool DeleteSnmpTrapMessage(int snmpTrapIdRequest)
		{
			bool res = false;
			var request = new RequestDeleteSnmpTrapMessageMessage() { MessageId = snmpTrapIdRequest };

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteSnmpTrapMessage(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Bulk delete in one request; success is judged, as in DeleteSyslogMessages, only by a
		/// response object coming back.
		/// </summary>
		public bool DeleteSnmpTrapMessages(int[] snmpTrapIdsRequest)
		{
			BaseResponse res = null;
			var request = new ValueListRequest<int>(snmpTrapIdsRequest);

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteSnmpTrapMessages(msg);
				return ds;
			});

			return res != null;
		}

		/// <summary>
		/// Returns the service's boolean for one zero-touch config message; false also when the
		/// lambda never assigns it.
		/// </summary>
		public bool DeleteZeroTouchConfigMessage(int zeroTouchConfigIdRequest)
		{
			bool res = false;
			var request = new RequestDeleteZeroTouchConfigMessageMessage() { MessageId = zeroTouchConfigIdRequest };

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteZeroTouchConfigMessage(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Sends all ids unbatched, and treats any non-null response as success.
		/// </summary>
		public bool DeleteZeroTouchConfigMessages(int[] zeroTouchConfigIdsRequest)
		{
			BaseResponse res = null;
			var request = new ValueListRequest<int>(zeroTouchConfigIdsRequest);

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteZeroTouchConfigMessages(msg);
				return ds;
			});

			return res != null;
		}

		/// <summary>
		/// Returns the service's boolean for one controller message; false also when the lambda
		/// never assigns it.
		/// </summary>
		public bool DeleteControllerMessage(int controllerMessageIdRequest)
		{
			bool res = false;
			var request = new RequestDeleteControllerMessageMessage() { MessageId = controllerMessageIdRequest };

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteControllerMessage(msg);
				return ds;
			});

			return res;
		}

		/// <summary>
		/// Sends all ids unbatched, and treats any non-null response as success.
		/// </summary>
		public bool DeleteControllerMessages(int[] controllerMessageIdsRequest)
		{
			BaseResponse res = null;
			var request = new ValueListRequest<int>(controllerMessageIdsRequest);

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteControllerMessages(msg);
				return ds;
			});

			return res != null;
		}

		public bool DeleteLogMessages(ILogMessage[] iLogMessagesRequest)
		{
			// Holds the response so the method can report whether one arrived, as the other bulk
			// deletes do.
			BaseResponse res = null;
		    // The log messages are sent as an object list. The server works out which kind each
		    // one is. They go in an object[] of their own: the ILogMessage[] itself only stands in
		    // for one, and Mono's serializer cannot write it as such.
		    var request = new ValueListRequest<object>(System.Linq.Enumerable.ToArray<object>(iLogMessagesRequest));

			ExecuteServiceMethod(request, msg =>
			{
				DiscoveryServiceClient ds = ClientFactory.CreateDiscoveryService(ClientFactory.GetDiscoveryServiceLocation());
				res = ds.DeleteLogMessages(msg);
				return ds;
			});

			// Success here again means only that a response object came back, not that every
			// listed message was removed.
			return res != null;
		}
		#endregion Logging Methods
	}
}
