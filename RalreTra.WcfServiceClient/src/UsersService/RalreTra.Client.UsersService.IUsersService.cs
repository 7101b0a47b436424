namespace RalreTra.WcfServiceClient.UsersService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UsersService.IUsersService")]
    public interface IUsersService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/Authenticate", ReplyAction="http://tempuri.org/IUsersService/AuthenticateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalreTra.Common.Messaging.Users.RequestLogoutMessage))]
        RalreTra.Common.Messaging.Users.ResponseLoginMessage Authenticate(RalreTra.Common.Messaging.Users.RequestLoginMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/Logout", ReplyAction="http://tempuri.org/IUsersService/LogoutResponse")]
        void Logout(RalreTra.Common.Messaging.Users.RequestLogoutMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/KillUserSession", ReplyAction="http://tempuri.org/IUsersService/KillUserSessionResponse")]
        void KillUserSession(RalreTra.Common.Messaging.Users.RequestKillUserSessionMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/UpdateUserInformation", ReplyAction="http://tempuri.org/IUsersService/UpdateUserInformationResponse")]
        bool UpdateUserInformation(RalreTra.Common.Messaging.Users.RequestUpdateUserMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/AddUser", ReplyAction="http://tempuri.org/IUsersService/AddUserResponse")]
        RalreTra.Common.Messaging.Users.ResponseAddUserMessage AddUser(RalreTra.Common.Messaging.Users.RequestAddUserMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetAllRoles", ReplyAction="http://tempuri.org/IUsersService/GetAllRolesResponse")]
        RalreTra.Common.Messaging.Users.ResponseAllRolesMessage GetAllRoles(RalreTra.Common.Messaging.Users.RequestAllRolesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetAllDeviceEditorPages", ReplyAction="http://tempuri.org/IUsersService/GetAllDeviceEditorPagesResponse")]
        RalreTra.Common.Messaging.Users.ResponseAllDeviceEditorPagesMessage GetAllDeviceEditorPages(RalreTra.Common.Messaging.Users.RequestAllDeviceEditorPagesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetAllPorts", ReplyAction="http://tempuri.org/IUsersService/GetAllPortsResponse")]
        RalreTra.Common.Messaging.Users.ResponseAllPortsMessage GetAllPorts(RalreTra.Common.Messaging.Users.RequestAllPortsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetAllUsers", ReplyAction="http://tempuri.org/IUsersService/GetAllUsersResponse")]
        RalreTra.Common.Messaging.Users.ResponseAllUsersMessage GetAllUsers(RalreTra.Common.Messaging.Users.RequestAllUsersMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetAllOnlineUsers", ReplyAction="http://tempuri.org/IUsersService/GetAllOnlineUsersResponse")]
        RalreTra.Common.Messaging.Users.ResponseGetAllOnlineUsersMessage GetAllOnlineUsers(RalreTra.Common.Messaging.Users.RequestGetAllOnlineUsersMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/DeleteUser", ReplyAction="http://tempuri.org/IUsersService/DeleteUserResponse")]
        bool DeleteUser(RalreTra.Common.Messaging.Users.RequestDeleteUserMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/IsUsernameUnique", ReplyAction="http://tempuri.org/IUsersService/IsUsernameUniqueResponse")]
        RalreTra.Common.Messaging.Users.ResponseUniqueUsernameConfirmationMessage IsUsernameUnique(RalreTra.Common.Messaging.Users.RequestUniqueUsernameConfirmationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/UserIsOnline", ReplyAction="http://tempuri.org/IUsersService/UserIsOnlineResponse")]
        RalreTra.Common.Messaging.Users.ResponseUserIsOnlineMessage UserIsOnline(RalreTra.Common.Messaging.Users.RequestUserIsOnlineMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/UserIsOffline", ReplyAction="http://tempuri.org/IUsersService/UserIsOfflineResponse")]
        RalreTra.Common.Messaging.Users.ResponseUserIsOfflineMessage UserIsOffline(RalreTra.Common.Messaging.Users.RequestUserIsOfflineMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/IsUserOnline", ReplyAction="http://tempuri.org/IUsersService/IsUserOnlineResponse")]
        RalreTra.Common.Messaging.Users.ResponseIsUserOnlineMessage IsUserOnline(RalreTra.Common.Messaging.Users.RequestIsUserOnlineMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/GetUserById", ReplyAction="http://tempuri.org/IUsersService/GetUserByIdResponse")]
        RalreTra.Common.Messaging.Users.ResponseUserMessage GetUserById(RalreTra.Common.Messaging.Users.RequestUserByIdMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/SyncState", ReplyAction="http://tempuri.org/IUsersService/SyncStateResponse")]
        RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Common.Models.ChangesPackage> SyncState(RalreTra.Common.Messaging.Base.BaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersService/SyncSwitchStatus", ReplyAction="http://tempuri.org/IUsersService/SyncSwitchStatusResponse")]
        RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchStatus> SyncSwitchStatus(RalreTra.Common.Messaging.Base.BaseRequest request);
    }
}
