namespace RalreTra.WcfServiceClient.SwitchListService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SwitchListServiceClient : System.ServiceModel.ClientBase<ISwitchListService>, ISwitchListService {
        public SwitchListServiceClient() {
        }
        
        public SwitchListServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SwitchListServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SwitchListServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SwitchListServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RalreTra.Common.Messaging.SwitchLists.ResponseGetAllSwitchlistsMessage GetAllSwitchLists(RalreTra.Common.Messaging.SwitchLists.RequestAllSwitchListsMessage message) {
            return base.Channel.GetAllSwitchLists(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchList> AddSwitchlist(RalreTra.Common.Messaging.Base.ValueRequest<string> newSwitchListNameRequest) {
            return base.Channel.AddSwitchlist(newSwitchListNameRequest);
        }
        
        public bool RenameSwitchlist(RalreTra.Common.Messaging.SwitchLists.RequestRenameSwitchlistMessage message) {
            return base.Channel.RenameSwitchlist(message);
        }
        
        public bool AssignSwitchlistToUser(RalreTra.Common.Messaging.SwitchLists.RequestAssignSwitchlistToUserMessage message) {
            return base.Channel.AssignSwitchlistToUser(message);
        }
        
        public bool UnassignSwitchlistFromUser(RalreTra.Common.Messaging.SwitchLists.RequestUnassignSwitchlistFromUserMessage message) {
            return base.Channel.UnassignSwitchlistFromUser(message);
        }
        
        public bool ChangeLastSwitchList(RalreTra.Common.Messaging.SwitchLists.RequestUserChangeLastSwitchListMessage message) {
            return base.Channel.ChangeLastSwitchList(message);
        }
        
        public RalreTra.Common.Messaging.SwitchLists.ResponseUserSwitchListsMessage GetUserSwitchLists(RalreTra.Common.Messaging.SwitchLists.RequestUserSwitchListsMessage message) {
            return base.Channel.GetUserSwitchLists(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueResponse<int> AddDeviceToCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory> request) {
            return base.Channel.AddDeviceToCategory(request);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory> AddDevicesToCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto> request) {
            return base.Channel.AddDevicesToCategory(request);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse RemoveDeviceFromCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.Device> deviceIdRequest) {
            return base.Channel.RemoveDeviceFromCategory(deviceIdRequest);
        }
        
        public RalreTra.Common.Messaging.Base.BaseResponse RemoveDevicesFromCategory(RalreTra.Common.Messaging.Base.ValueListRequest<int> deviceIdsRequest) {
            return base.Channel.RemoveDevicesFromCategory(deviceIdsRequest);
        }
        
        public void DeleteSwitchListWithAllRelatedCategories(RalreTra.Common.Messaging.SwitchLists.RequestSwitchListDeleteMessage message) {
            base.Channel.DeleteSwitchListWithAllRelatedCategories(message);
        }
        
        public bool LockUnlockSwitch(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage message) {
            return base.Channel.LockUnlockSwitch(message);
        }
        
        public RalreTra.Common.Messaging.SwitchLists.ResponseSwitchIsLockedMessage SwitchIsLocked(RalreTra.Common.Messaging.SwitchLists.RequestSwitchIsLockedMessage message) {
            return base.Channel.SwitchIsLocked(message);
        }
        
        public void ReleaseAllUserSwitchesLocks(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage message) {
            base.Channel.ReleaseAllUserSwitchesLocks(message);
        }
        
        public RalreTra.Common.Messaging.SwitchLists.ResponceGetAllActiveSwitchLocksMessage GetAllActiveSwitchLocks() {
            return base.Channel.GetAllActiveSwitchLocks();
        }
    }
}
