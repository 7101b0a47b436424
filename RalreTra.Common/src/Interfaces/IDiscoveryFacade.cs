/*
 * Declares the client's calls to the server's discovery service. They cover adding switches to the
 * database and to device lists, deleting switches, devices and log messages, and turning automatic
 * discovery, layer-2 discovery and log listening on or off. They also read back the current
 * states. Some calls exchange request/response messages, while others pass domain objects or ids
 * directly.
 */
using System.Collections.Generic;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Common.Messaging.LogMessages;
using RalreTra.Controller.Classes;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Interfaces;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Client access to the server's discovery service: switches and devices in the database,
    /// discovery states and the log messages.
    /// </summary>
    public interface IDiscoveryFacade
    {
        Device AddSwitchToDeviceList(int swithId, int switchListId);

        /// <summary>
        /// This is the batch form of AddSwitchToDeviceList, but it takes the list id first and the
        /// switch ids second, the reverse of the single call's parameter order.
        /// </summary>
        Device[] AddSwitchesToDeviceList(int switchListId, int[] switchIds);

        void DeleteSwitch(int switchId);

        void DeleteSwitches(int[] switchIds);

        void DeleteDevice(int deviceId);

        void DeleteDevices(int[] deviceIds);

        SwitchlistObject TryGetSwitchByIp(string ipAddress);

        ResponseSwitchesMessage GetSwitchesLevel2(RequestStartDiscoverSwitchesL2Message message);

        ResponseGetAllDbSwitchesMessage GetAllDbSwitches(RequestGetAllDbSwitchesMessage message);

        Device[] GetAllDevices();

        SwitchlistObject GetSwitchById(int switchId);

        ResponseAddSwitchToDbMesage AddSwitchToDb(RequestSwitchEntityMessage message);

        /// <summary>
        /// These two batch adds differ only in whether the switches are keyed by IP address or by
        /// MAC address.
        /// </summary>
        List<SwitchlistObject> AddSwitchListToDbByIP(List<SwitchlistObject> switches);

        List<SwitchlistObject> AddSwitchListToDbByMAC(List<SwitchlistObject> switches);

        bool SetAutomaticDiscoveryState(RequestSetAutomaticDiscoveryStateMessage message);

        void SetLayer2DiscoveryState(bool enable);

        /// <summary>
        /// interfaceToListen is a NetworkDevice, the type that SelectInterfacesViewModel offers for
        /// choosing one adapter, alongside its all-interfaces option.
        /// </summary>
        void SetLayer2DiscoveryState(bool enable, NetworkDevice interfaceToListen);

        ResponseAutomaticDiscoveryIsOnMessage IsAutomaticDiscoveryOn(RequestAutomaticDiscoveryIsOnMessage message);

        /// <summary>
        /// Returns NetworkDevice entries, the item type held in
        /// SelectInterfacesViewModel.AvailableInterfaces.
        /// </summary>
        List<NetworkDevice> GetAvailableInterfaces();

        bool SetLogMessagesListeningState(bool enable);

        ResponseLogMessagesListeningIsOnMessage IsLogMessagesListeningOn();

        List<ILogMessage> GetAllLogMessages();

        bool DeleteSyslogMessage(int syslogIdRequest);

        bool DeleteSyslogMessages(int[] syslogIdsRequest);

        bool DeleteSnmpTrapMessage(int snmpTrapIdRequest);

        bool DeleteSnmpTrapMessages(int[] snmpTrapIdsRequest);

        bool DeleteZeroTouchConfigMessage(int zeroTouchConfigIdRequest);

        bool DeleteZeroTouchConfigMessages(int[] zeroTouchConfigIdsRequest);

        bool DeleteControllerMessage(int controllerMessageIdRequest);

        bool DeleteControllerMessages(int[] controllerMessageIdsRequest);

        /// <summary>
        /// Takes ILogMessage objects that can be of different kinds, unlike the paired deletes
        /// above, which each take ids of a single message kind.
        /// </summary>
        bool DeleteLogMessages(ILogMessage[] iLogMessagesRequest);
    }
}
