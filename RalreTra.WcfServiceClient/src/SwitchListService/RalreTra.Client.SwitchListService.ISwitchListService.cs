namespace RalreTra.WcfServiceClient.SwitchListService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SwitchListService.ISwitchListService")]
    public interface ISwitchListService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/GetAllSwitchLists", ReplyAction="http://tempuri.org/ISwitchListService/GetAllSwitchListsResponse")]
        RalreTra.Common.Messaging.SwitchLists.ResponseGetAllSwitchlistsMessage GetAllSwitchLists(RalreTra.Common.Messaging.SwitchLists.RequestAllSwitchListsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/AddSwitchlist", ReplyAction="http://tempuri.org/ISwitchListService/AddSwitchlistResponse")]
        RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchList> AddSwitchlist(RalreTra.Common.Messaging.Base.ValueRequest<string> newSwitchListNameRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/RenameSwitchlist", ReplyAction="http://tempuri.org/ISwitchListService/RenameSwitchlistResponse")]
        bool RenameSwitchlist(RalreTra.Common.Messaging.SwitchLists.RequestRenameSwitchlistMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/AssignSwitchlistToUser", ReplyAction="http://tempuri.org/ISwitchListService/AssignSwitchlistToUserResponse")]
        bool AssignSwitchlistToUser(RalreTra.Common.Messaging.SwitchLists.RequestAssignSwitchlistToUserMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/UnassignSwitchlistFromUser", ReplyAction="http://tempuri.org/ISwitchListService/UnassignSwitchlistFromUserResponse")]
        bool UnassignSwitchlistFromUser(RalreTra.Common.Messaging.SwitchLists.RequestUnassignSwitchlistFromUserMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/ChangeLastSwitchList", ReplyAction="http://tempuri.org/ISwitchListService/ChangeLastSwitchListResponse")]
        bool ChangeLastSwitchList(RalreTra.Common.Messaging.SwitchLists.RequestUserChangeLastSwitchListMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/GetUserSwitchLists", ReplyAction="http://tempuri.org/ISwitchListService/GetUserSwitchListsResponse")]
        RalreTra.Common.Messaging.SwitchLists.ResponseUserSwitchListsMessage GetUserSwitchLists(RalreTra.Common.Messaging.SwitchLists.RequestUserSwitchListsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/AddDeviceToCategory", ReplyAction="http://tempuri.org/ISwitchListService/AddDeviceToCategoryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestAllSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseGetAllSwitchlistsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestRenameSwitchlistMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestAssignSwitchlistToUserMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUnassignSwitchlistFromUserMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUserChangeLastSwitchListMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUserSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseUserSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestSwitchListDeleteMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestSwitchIsLockedMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseSwitchIsLockedMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponceGetAllActiveSwitchLocksMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchList>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueResponse<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.Device>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueListRequest<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.SwitchList>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.SwitchDomain.SwitchList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.Category>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.SwitchDomain.Category))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.Device>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.SystemDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.ModifyableDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.IdentifyableDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Controller.Enums.FilledByValues))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.List<string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.UserSwitchLists>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.UserSwitchLists))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.User))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.DeviceEditorPage>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.DeviceEditorPage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.Port>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.Port))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.Role>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Common.Models.SwitchLockView>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Models.SwitchLockView))]
        RalreTra.Common.Messaging.Base.ValueResponse<int> AddDeviceToCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory> request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/AddDevicesToCategory", ReplyAction="http://tempuri.org/ISwitchListService/AddDevicesToCategoryResponse")]
        RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory> AddDevicesToCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto> request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/RemoveDeviceFromCategory", ReplyAction="http://tempuri.org/ISwitchListService/RemoveDeviceFromCategoryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestAllSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseGetAllSwitchlistsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestRenameSwitchlistMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestAssignSwitchlistToUserMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUnassignSwitchlistFromUserMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUserChangeLastSwitchListMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestUserSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseUserSwitchListsMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestSwitchListDeleteMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.RequestSwitchIsLockedMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponseSwitchIsLockedMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.SwitchLists.ResponceGetAllActiveSwitchLocksMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchList>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueResponse<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Common.Messaging.SwitchLists.DevicesToCategoryDto>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.BaseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueListRequest<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.SwitchList>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.SwitchDomain.SwitchList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.Category>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.SwitchDomain.Category))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.SwitchDomain.Device>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.SystemDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.ModifyableDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.Base.IdentifyableDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Controller.Enums.FilledByValues))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Collections.Generic.List<string>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.UserSwitchLists>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.UserSwitchLists))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.User))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.DeviceEditorPage>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.DeviceEditorPage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.Port>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.Port))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Domain.Domain.UserDomain.Role>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Domain.Domain.UserDomain.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<RalreTra.Common.Models.SwitchLockView>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Models.SwitchLockView))]
        RalreTra.Common.Messaging.Base.BaseResponse RemoveDeviceFromCategory(RalreTra.Common.Messaging.Base.ValueRequest<RalreTra.Domain.Domain.SwitchDomain.Device> deviceIdRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/RemoveDevicesFromCategory", ReplyAction="http://tempuri.org/ISwitchListService/RemoveDevicesFromCategoryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.DeviceToCategory>))]
        RalreTra.Common.Messaging.Base.BaseResponse RemoveDevicesFromCategory(RalreTra.Common.Messaging.Base.ValueListRequest<int> deviceIdsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/DeleteSwitchListWithAllRelatedCategories", ReplyAction="http://tempuri.org/ISwitchListService/DeleteSwitchListWithAllRelatedCategoriesResponse")]
        void DeleteSwitchListWithAllRelatedCategories(RalreTra.Common.Messaging.SwitchLists.RequestSwitchListDeleteMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/LockUnlockSwitch", ReplyAction="http://tempuri.org/ISwitchListService/LockUnlockSwitchResponse")]
        bool LockUnlockSwitch(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/SwitchIsLocked", ReplyAction="http://tempuri.org/ISwitchListService/SwitchIsLockedResponse")]
        RalreTra.Common.Messaging.SwitchLists.ResponseSwitchIsLockedMessage SwitchIsLocked(RalreTra.Common.Messaging.SwitchLists.RequestSwitchIsLockedMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/ReleaseAllUserSwitchesLocks", ReplyAction="http://tempuri.org/ISwitchListService/ReleaseAllUserSwitchesLocksResponse")]
        void ReleaseAllUserSwitchesLocks(RalreTra.Common.Messaging.SwitchLists.RequestLockUnlockSwitchMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISwitchListService/GetAllActiveSwitchLocks", ReplyAction="http://tempuri.org/ISwitchListService/GetAllActiveSwitchLocksResponse")]
        RalreTra.Common.Messaging.SwitchLists.ResponceGetAllActiveSwitchLocksMessage GetAllActiveSwitchLocks();
    }
}
