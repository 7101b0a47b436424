namespace RalreTra.WcfServiceClient.DiscoveryService {
    using RalreTra.Common.Interfaces;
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
    using System.ServiceModel;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DiscoveryServiceClient : System.ServiceModel.ClientBase<IDiscoveryService>, IDiscoveryService {
        
        public DiscoveryServiceClient() {
        }
        
        public DiscoveryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DiscoveryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DiscoveryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DiscoveryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseDiscoverSwitchesL3Message GetSwitchesLevel3(RalreTra.Common.Messaging.Discovery.RequestStartDiscoverSwitchesL3Message message) {
            return base.Channel.GetSwitchesLevel3(message);
        }

        public RalreTra.Common.Messaging.Discovery.ResponseSwitchesMessage GetSwitchesLevel2(RalreTra.Common.Messaging.Discovery.RequestStartDiscoverSwitchesL2Message message) {
            return base.Channel.GetSwitchesLevel2(message);
        }
        
        public void SetLayer2DiscoveryState(RalreTra.Common.Messaging.Discovery.RequestSetLayer2DiscoveryStateMessage message) {
            base.Channel.SetLayer2DiscoveryState(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseFindSwitchByIpMessage FindSwitchByIp(RalreTra.Common.Messaging.Discovery.RequestFindSwitchByIpMessage message) {
            return base.Channel.FindSwitchByIp(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject> GetSwitchById(RalreTra.Common.Messaging.Base.ValueRequest<int> switchId) {
            return base.Channel.GetSwitchById(switchId);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.Device> GetUnassignedDevices(RalreTra.Common.Messaging.Base.BaseRequest request) {
            return base.Channel.GetUnassignedDevices(request);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseGetAllDbSwitchesMessage GetAllDbSwitches(RalreTra.Common.Messaging.Discovery.RequestGetAllDbSwitchesMessage message) {
            return base.Channel.GetAllDbSwitches(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.Device> GetAllDevices(RalreTra.Common.Messaging.Base.BaseRequest message) {
            return base.Channel.GetAllDevices(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseAddSwitchToDbMesage AddSwitchToDb(RalreTra.Common.Messaging.Discovery.RequestSwitchEntityMessage message) {
            return base.Channel.AddSwitchToDb(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseAddSwitchListToDbMessage AddSwitchListToDbByMAC(RalreTra.Common.Messaging.Discovery.RequestSwitchListMessage message) {
            return base.Channel.AddSwitchListToDbByMAC(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseAddSwitchListToDbMessage AddSwitchListToDbByIP(RalreTra.Common.Messaging.Discovery.RequestSwitchListMessage message) {
            return base.Channel.AddSwitchListToDbByIP(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseAddSwitchListToDbMessage AddSwitchListToDbByIPAndMAC(RalreTra.Common.Messaging.Discovery.RequestSwitchListMessage message) {
            return base.Channel.AddSwitchListToDbByIPAndMAC(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.Device> AddSwitchToDeviceList(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.Device> request) {
            return base.Channel.AddSwitchToDeviceList(request);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.Device> AddSwitchesToDeviceList(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Common.Messaging.SwitchLists.SwitchesToDeviceListDto> devicesRequest) {
            return base.Channel.AddSwitchesToDeviceList(devicesRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteSwitch(RalreTra.Common.Messaging.Base.ValueRequest<int> switchIdRequest) {
            return base.Channel.DeleteSwitch(switchIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteSwitches(RalreTra.Common.Messaging.Base.ValueListRequest<int> switchIdsRequest) {
            return base.Channel.DeleteSwitches(switchIdsRequest);
        }

        public RalreTra.Common.Messaging.Base.BaseResponse DeleteDevice(RalreTra.Common.Messaging.Base.ValueRequest<int> deviceIdRequest) {
            return base.Channel.DeleteDevice(deviceIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteDevices(RalreTra.Common.Messaging.Base.ValueListRequest<int> deviceIdsRequest) {
            return base.Channel.DeleteDevices(deviceIdsRequest);
        }

        public bool SetAutomaticDiscoveryState(RalreTra.Common.Messaging.Discovery.RequestSetAutomaticDiscoveryStateMessage message) {
            return base.Channel.SetAutomaticDiscoveryState(message);
        }
        
        public RalreTra.Common.Messaging.Discovery.ResponseAutomaticDiscoveryIsOnMessage IsAutoDiscoveryOn(RalreTra.Common.Messaging.Discovery.RequestAutomaticDiscoveryIsOnMessage message) {
            return base.Channel.IsAutoDiscoveryOn(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Controller.Classes.NetworkDevice> GetAvailableInterfaces(RalreTra.Common.Messaging.Base.ValueListRequest<RalreTra.Controller.Classes.NetworkDevice> networkDevicesRequest) {
            return base.Channel.GetAvailableInterfaces(networkDevicesRequest);
        }

        public bool SetLogMessagesListeningState(RalreTra.Common.Messaging.LogMessages.RequestSetLogMessagesListeningStateMessage message) {
            return base.Channel.SetLogMessagesListeningState(message);
        }
        
        public RalreTra.Common.Messaging.LogMessages.ResponseLogMessagesListeningIsOnMessage IsLogMessagesListeningOn(RalreTra.Common.Messaging.LogMessages.RequestLogMessagesListeningIsOnMessage message) {
            return base.Channel.IsLogMessagesListeningOn(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SyslogDomain.SyslogMessage> GetSyslogMessages(RalreTra.Common.Messaging.Base.ValueListRequest<RalreTra.Domain.Domain.SyslogDomain.SyslogMessage> syslogMessagesRequest) {
            return base.Channel.GetSyslogMessages(syslogMessagesRequest);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SnmpDomain.SnmpTrapMessage> GetSnmpTrapMessages(RalreTra.Common.Messaging.Base.ValueListRequest<RalreTra.Domain.Domain.SnmpDomain.SnmpTrapMessage> snmpTrapMessagesRequest) {
            return base.Channel.GetSnmpTrapMessages(snmpTrapMessagesRequest);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.ZeroTouchConfig.ZeroTouchConfigMessage> GetZeroTouchConfigMessages(RalreTra.Common.Messaging.Base.ValueListRequest<RalreTra.Domain.Domain.ZeroTouchConfig.ZeroTouchConfigMessage> zeroTouchConfigMessagesRequest) {
            return base.Channel.GetZeroTouchConfigMessages(zeroTouchConfigMessagesRequest);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.ControllerDomain.ControllerMessage> GetControllerMessages(RalreTra.Common.Messaging.Base.ValueListRequest<RalreTra.Domain.Domain.ControllerDomain.ControllerMessage> controllerMessagesRequest) {
            return base.Channel.GetControllerMessages(controllerMessagesRequest);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<object> GetAllLogMessages(RalreTra.Common.Messaging.Base.ValueListRequest<object> iLogMessagesRequest) {
            return base.Channel.GetAllLogMessages(iLogMessagesRequest);
        }
        
        public bool DeleteSyslogMessage(RalreTra.Common.Messaging.LogMessages.RequestDeleteSyslogMessageMessage syslogIdRequest) {
            return base.Channel.DeleteSyslogMessage(syslogIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteSyslogMessages(RalreTra.Common.Messaging.Base.ValueListRequest<int> syslogIdsRequest) {
            return base.Channel.DeleteSyslogMessages(syslogIdsRequest);
        }
        
        public bool DeleteSnmpTrapMessage(RalreTra.Common.Messaging.LogMessages.RequestDeleteSnmpTrapMessageMessage snmpTrapIdRequest) {
            return base.Channel.DeleteSnmpTrapMessage(snmpTrapIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteSnmpTrapMessages(RalreTra.Common.Messaging.Base.ValueListRequest<int> snmpTrapIdsRequest) {
            return base.Channel.DeleteSnmpTrapMessages(snmpTrapIdsRequest);
        }
        
        public bool DeleteZeroTouchConfigMessage(RalreTra.Common.Messaging.LogMessages.RequestDeleteZeroTouchConfigMessageMessage zeroTouchConfigIdRequest) {
            return base.Channel.DeleteZeroTouchConfigMessage(zeroTouchConfigIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteZeroTouchConfigMessages(RalreTra.Common.Messaging.Base.ValueListRequest<int> zeroTouchConfigIdsRequest) {
            return base.Channel.DeleteZeroTouchConfigMessages(zeroTouchConfigIdsRequest);
        }
        
        public bool DeleteControllerMessage(RalreTra.Common.Messaging.LogMessages.RequestDeleteControllerMessageMessage controllerMessageIdRequest) {
            return base.Channel.DeleteControllerMessage(controllerMessageIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteControllerMessages(RalreTra.Common.Messaging.Base.ValueListRequest<int> controllerMessageIdsRequest) {
            return base.Channel.DeleteControllerMessages(controllerMessageIdsRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse DeleteLogMessages(RalreTra.Common.Messaging.Base.ValueListRequest<object> iLogMessagesRequest) {
            return base.Channel.DeleteLogMessages(iLogMessagesRequest);
        }
    }
}
