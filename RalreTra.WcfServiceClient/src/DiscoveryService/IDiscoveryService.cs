namespace RalreTra.WcfServiceClient.DiscoveryService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Common.Managers;
    using Common.Messaging.Base;
    using Common.Messaging.Discovery;
    using Common.Messaging.LogMessages;
    using Common.Messaging.SwitchLists;
    using Controller.Classes;
    using Controller.Enums;
    using Domain.Domain.Base;
    using Domain.Domain.ControllerDomain;
    using Domain.Domain.SnmpDomain;
    using Domain.Domain.SwitchDomain;
    using Domain.Domain.SyslogDomain;
    using Domain.Domain.ZeroTouchConfig;
    using Domain.Enums;

    /// <summary>
    /// Controller WCF communication service.
    /// </summary>    
    [ServiceContractAttribute(ConfigurationName = "DiscoveryService.IDiscoveryService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IDiscoveryService
    {
        /// <summary>
        /// Split subnet to subsubnets by BC address.
        /// </summary>
        /// <param name="message">Message with info about BC.</param>
        [OperationContract]
        ResponseDiscoverSwitchesL3Message GetSwitchesLevel3(RequestStartDiscoverSwitchesL3Message message);

        /// <summary>
        /// Scan subsubnets on layer 2.
        /// </summary>
        /// <param name="message">Message with info about subnet.</param>
        [OperationContract]
        ResponseSwitchesMessage GetSwitchesLevel2(RequestStartDiscoverSwitchesL2Message message);

        /// <summary>
        /// Sets the state of the layer 2 scan.
        /// </summary>
        /// <param name="message">Message with info about subnet.</param>
        [OperationContract]
        void SetLayer2DiscoveryState(RequestSetLayer2DiscoveryStateMessage message);

        /// <summary>
        /// Finds switches by IP addresses.
        /// </summary>
        /// <param name="message">Message with IP addresses.</param>
        /// <returns>Response message.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueResponse<SwitchlistObject>))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(Device))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        ResponseFindSwitchByIpMessage FindSwitchByIp(RequestFindSwitchByIpMessage message);

        /// <summary>
        /// Gets the switch by id.
        /// </summary>
        /// <param name="switchId">The switch id.</param>
        /// <returns>Requested switch.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(ResponseFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(Device))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        ValueResponse<SwitchlistObject> GetSwitchById(ValueRequest<int> switchId);

        /// <summary>
        /// Gets the unassigned devices.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Unassigned devices.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        ValueListResponse<Device> GetUnassignedDevices(BaseRequest request);

        /// <summary>
        /// Gets all database devices. Contains switches and devices.
        /// </summary>
        /// <param name="message">Request message.</param>
        /// <returns>All devices from database.</returns>
        [OperationContract]
        ResponseGetAllDbSwitchesMessage GetAllDbSwitches(RequestGetAllDbSwitchesMessage message);

        /// <summary>
        /// Gets all devices. Contains switches and not assigned switches.
        /// </summary>
        /// <param name="message">The request.</param>
        /// <returns>Switches and not assigned switches.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        ValueListResponse<Device> GetAllDevices(BaseRequest message);

        /// <summary>
        /// Adds the switch to db.
        /// </summary>
        /// <param name="message">Message that contains device entity.</param>
        /// <returns>Result message.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(ResponseFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueResponse<SwitchlistObject>))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(Device))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        ResponseAddSwitchToDbMesage AddSwitchToDb(RequestSwitchEntityMessage message);

        /// <summary>
        /// Adds the switch list to database (controller configuration).
        /// Identify switch by mac.
        /// </summary>
        /// <param name="message">Message that contains list to add.</param>
        /// <returns>Result message.</returns>
        [OperationContract]
        ResponseAddSwitchListToDbMessage AddSwitchListToDbByMAC(RequestSwitchListMessage message);

        /// <summary>
        /// Adds the switch list to database (controller configuration).
        /// Identify device by ip.
        /// </summary>
        /// <param name="message">Message that contains list to add.</param>
        /// <returns>Result message.</returns>
        [OperationContract]
        ResponseAddSwitchListToDbMessage AddSwitchListToDbByIP(RequestSwitchListMessage message);

        /// <summary>
        /// Adds the switch list to database (controller configuration).
        /// Identify device by mac and ip.
        /// </summary>
        /// <param name="message">Message that contains list to add.</param>
        /// <returns>Result message.</returns>
        [OperationContract]
        ResponseAddSwitchListToDbMessage AddSwitchListToDbByIPAndMAC(RequestSwitchListMessage message);

        /// <summary>
        /// Adds the and update switch to device list.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Update result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(ResponseFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueResponse<SwitchlistObject>))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        ValueResponse<Device> AddSwitchToDeviceList(ValueRequest<Device> request);

        /// <summary>
        /// Adds the and update switches to device list.
        /// </summary>
        /// <param name="devicesRequest">Device list request.</param>
        /// <returns>Result.</returns>
        [OperationContract]
        ValueListResponse<Device> AddSwitchesToDeviceList(ValueRequest<SwitchesToDeviceListDto> devicesRequest);

        /// <summary>
        /// Deletes the switch.
        /// </summary>
        /// <param name="switchIdRequest">The switch id request.</param>
        /// <returns>Deleting result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteSwitch(ValueRequest<int> switchIdRequest);

        /// <summary>
        /// Deletes the switches.
        /// </summary>
        /// <param name="switchIdsRequest">The switch ids request.</param>
        /// <returns>Deleting result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteSwitches(ValueListRequest<int> switchIdsRequest);

        /// <summary>
        /// Deletes the device.
        /// </summary>
        /// <param name="deviceIdRequest">The device id request.</param>
        /// <returns>Deleting result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteDevice(ValueRequest<int> deviceIdRequest);

        /// <summary>
        /// Deletes the devices.
        /// </summary>
        /// <param name="deviceIdsRequest">The device ids request.</param>
        /// <returns>Deleting result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteDevices(ValueListRequest<int> deviceIdsRequest);

        /// <summary>
        /// Set state of timer. 
        /// Timer calls methods GetSwitchesLevelN for each subnet. 
        /// </summary>
        /// <param name="message">Automatic network discovery state.</param>
        [OperationContract]
        bool SetAutomaticDiscoveryState(RequestSetAutomaticDiscoveryStateMessage message);

        /// <summary>
        /// Is the automatic discovery on.
        /// </summary>
        /// <param name="message">Request message.</param>
        /// <returns>Response message.</returns>
        [OperationContract]
        ResponseAutomaticDiscoveryIsOnMessage IsAutoDiscoveryOn(RequestAutomaticDiscoveryIsOnMessage message);

        /// <summary>
        /// Gets the available interfaces.
        /// </summary>
        /// <param name="networkDevicesRequest">The network devices request.</param>
        /// <returns>Available interfaces and network devices.</returns>
        [OperationContract]
        ValueListResponse<NetworkDevice> GetAvailableInterfaces(ValueListRequest<NetworkDevice> networkDevicesRequest);

        /// <summary>
        /// Set state of log messages listening. 
        /// </summary>
        /// <param name="message">Log messages listening state.</param>
        [OperationContract]
        bool SetLogMessagesListeningState(RequestSetLogMessagesListeningStateMessage message);

        /// <summary>
        /// Log messages listening is on.
        /// </summary>
        /// <param name="message">Request message.</param>
        /// <returns>Response message.</returns>
        [OperationContract]
        ResponseLogMessagesListeningIsOnMessage IsLogMessagesListeningOn(RequestLogMessagesListeningIsOnMessage message);

        /// <summary>
        /// Gets the syslog messages.
        /// </summary>
        /// <param name="syslogMessagesRequest">Syslog messages request.</param>
        /// <returns>Server response with syslog messages.</returns>
        [OperationContract]
        ValueListResponse<SyslogMessage> GetSyslogMessages(ValueListRequest<SyslogMessage> syslogMessagesRequest);

        /// <summary>
        /// Gets the SNMP trap messages.
        /// </summary>
        /// <param name="snmpTrapMessagesRequest">SNMP trap messages request.</param>
        /// <returns>Server response with SNMP trap messages.</returns>
        [OperationContract]
        ValueListResponse<SnmpTrapMessage> GetSnmpTrapMessages(ValueListRequest<SnmpTrapMessage> snmpTrapMessagesRequest);

        /// <summary>
        /// Gets the zero touch configuration messages.
        /// </summary>
        /// <param name="zeroTouchConfigMessagesRequest">The zero touch configuration messages request.</param>
        /// <returns>Server response with zero touch configuration messages.</returns>
        [OperationContract]
        ValueListResponse<ZeroTouchConfigMessage> GetZeroTouchConfigMessages(ValueListRequest<ZeroTouchConfigMessage> zeroTouchConfigMessagesRequest);

        /// <summary>
        /// Gets the controller messages.
        /// </summary>
        /// <param name="controllerMessagesRequest">The controller messages request.</param>
        /// <returns>Server response with controller messages.</returns>
        [OperationContract]
        ValueListResponse<ControllerMessage> GetControllerMessages(ValueListRequest<ControllerMessage> controllerMessagesRequest);

        /// <summary>
        /// Gets all log messages.
        /// </summary>
        /// <param name="iLogMessagesRequest">The i log messages request.</param>
        /// <returns>Server response with all log messages.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(ResponseFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueResponse<SwitchlistObject>))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(SwitchlistObject))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(Device))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        [ServiceKnownType(typeof(ValueListRequest<object>))]
        ValueListResponse<object> GetAllLogMessages(ValueListRequest<object> iLogMessagesRequest);

        /// <summary>
        /// Deletes the syslog message.
        /// </summary>
        /// <param name="syslogIdRequest">The syslog id request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        bool DeleteSyslogMessage(RequestDeleteSyslogMessageMessage syslogIdRequest);

        /// <summary>
        /// Deletes the syslog messages.
        /// </summary>
        /// <param name="syslogIdsRequest">The syslog ids request.</param>
        /// <returns>Deleting result.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteSyslogMessages(ValueListRequest<int> syslogIdsRequest);

        /// <summary>
        /// Deletes the SNMP trap message.
        /// </summary>
        /// <param name="snmpTrapIdRequest">The SNMP trap id request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        bool DeleteSnmpTrapMessage(RequestDeleteSnmpTrapMessageMessage snmpTrapIdRequest);

        /// <summary>
        /// Deletes the SNMP trap messages.
        /// </summary>
        /// <param name="snmpTrapIdsRequest">The SNMP trap ids request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteSnmpTrapMessages(ValueListRequest<int> snmpTrapIdsRequest);

        /// <summary>
        /// Deletes the zero touch configuration message.
        /// </summary>
        /// <param name="zeroTouchConfigIdRequest">The zero touch configuration id request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        bool DeleteZeroTouchConfigMessage(RequestDeleteZeroTouchConfigMessageMessage zeroTouchConfigIdRequest);

        /// <summary>
        /// Deletes the zero touch configuration messages.
        /// </summary>
        /// <param name="zeroTouchConfigIdsRequest">The zero touch configuration ids request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteZeroTouchConfigMessages(ValueListRequest<int> zeroTouchConfigIdsRequest);

        /// <summary>
        /// Deletes the controller message.
        /// </summary>
        /// <param name="controllerMessageIdRequest">The controller message id request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        bool DeleteControllerMessage(RequestDeleteControllerMessageMessage controllerMessageIdRequest);

        /// <summary>
        /// Deletes the controller messages.
        /// </summary>
        /// <param name="controllerMessageIdsRequest">The controller message ids request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        BaseResponse DeleteControllerMessages(ValueListRequest<int> controllerMessageIdsRequest);

        /// <summary>
        /// Deletes the log messages.
        /// </summary>
        /// <param name="iLogMessagesRequest">The i log messages request.</param>
        /// <returns>Is operation successful.</returns>
        [OperationContract]
        [ServiceKnownType(typeof(List<ushort>))]
        [ServiceKnownType(typeof(List<List<string>>))]
        [ServiceKnownType(typeof(List<string>))]
        [ServiceKnownType(typeof(List<int>))]
        [ServiceKnownType(typeof(List<object>))]
        [ServiceKnownType(typeof(List<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(SnmpTrapMessage))]
        [ServiceKnownType(typeof(IPAddress))]
        [ServiceKnownType(typeof(ModifyableDomain))]
        [ServiceKnownType(typeof(IdentifyableDomain))]
        [ServiceKnownType(typeof(SystemDomain))]
        [ServiceKnownType(typeof(List<SyslogMessage>))]
        [ServiceKnownType(typeof(SyslogMessage))]
        [ServiceKnownType(typeof(SwitchesToDeviceListDto))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(ResponseDiscoverSwitchesL3Message))]
        [ServiceKnownType(typeof(RequestStartDiscoverSwitchesL2Message))]
        [ServiceKnownType(typeof(ResponseSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSetLayer2DiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(ResponseFindSwitchByIpMessage))]
        [ServiceKnownType(typeof(RequestGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(ResponseGetAllDbSwitchesMessage))]
        [ServiceKnownType(typeof(RequestSwitchEntityMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchToDbMesage))]
        [ServiceKnownType(typeof(RequestSwitchListMessage))]
        [ServiceKnownType(typeof(ResponseAddSwitchListToDbMessage))]
        [ServiceKnownType(typeof(RequestSetAutomaticDiscoveryStateMessage))]
        [ServiceKnownType(typeof(RequestAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(ResponseAutomaticDiscoveryIsOnMessage))]
        [ServiceKnownType(typeof(RequestSetLogMessagesListeningStateMessage))]
        [ServiceKnownType(typeof(RequestLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(ResponseLogMessagesListeningIsOnMessage))]
        [ServiceKnownType(typeof(RequestDeleteSyslogMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteSnmpTrapMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteZeroTouchConfigMessageMessage))]
        [ServiceKnownType(typeof(RequestDeleteControllerMessageMessage))]
        [ServiceKnownType(typeof(BaseMessage))]
        [ServiceKnownType(typeof(ValueRequest<int>))]
        [ServiceKnownType(typeof(BaseRequest))]
        [ServiceKnownType(typeof(ValueResponse<SwitchlistObject>))]
        [ServiceKnownType(typeof(ValueListResponse<Device>))]
        [ServiceKnownType(typeof(BaseResponse))]
        [ServiceKnownType(typeof(ValueRequest<Device>))]
        [ServiceKnownType(typeof(ValueResponse<Device>))]
        [ServiceKnownType(typeof(ValueRequest<SwitchesToDeviceListDto>))]
        [ServiceKnownType(typeof(ValueListRequest<int>))]
        [ServiceKnownType(typeof(ValueListRequest<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListResponse<NetworkDevice>))]
        [ServiceKnownType(typeof(ValueListRequest<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SyslogMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<SnmpTrapMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ValueListRequest<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<ControllerMessage>))]
        [ServiceKnownType(typeof(ValueListResponse<object>))]
        [ServiceKnownType(typeof(NetworkDevice))]
        [ServiceKnownType(typeof(List<NetworkDevice>))]
        [ServiceKnownType(typeof(FilledByValues))]
        [ServiceKnownType(typeof(AddressFamily))]
        [ServiceKnownType(typeof(DiscoveryManagerState))]
        [ServiceKnownType(typeof(List<Tuple<IPAddress, IPAddress>>))]
        [ServiceKnownType(typeof(Tuple<IPAddress, IPAddress>))]
        [ServiceKnownType(typeof(List<ControllerMessage>))]
        [ServiceKnownType(typeof(ControllerMessage))]
        [ServiceKnownType(typeof(List<ZeroTouchConfigMessage>))]
        [ServiceKnownType(typeof(ZeroTouchConfigMessage))]
        [ServiceKnownType(typeof(List<SwitchlistObject>))]
        [ServiceKnownType(typeof(SwitchlistObject))]
        [ServiceKnownType(typeof(List<Device>))]
        [ServiceKnownType(typeof(Device))]
        [ServiceKnownType(typeof(List<DeviceToCategory>))]
        [ServiceKnownType(typeof(DeviceToCategory))]
        [ServiceKnownType(typeof(Category))]
        [ServiceKnownType(typeof(List<Category>))]
        [ServiceKnownType(typeof(SwitchList))]
        [ServiceKnownType(typeof(LogMessageType))]
        BaseResponse DeleteLogMessages(ValueListRequest<object> iLogMessagesRequest);
    }
}
