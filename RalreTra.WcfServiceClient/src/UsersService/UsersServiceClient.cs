namespace RalreTra.WcfServiceClient.UsersService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UsersServiceClient : System.ServiceModel.ClientBase<IUsersService>, IUsersService {
        public UsersServiceClient() {
        }
        
        public UsersServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UsersServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UsersServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UsersServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RalreTra.Common.Messaging.Users.ResponseLoginMessage Authenticate(RalreTra.Common.Messaging.Users.RequestLoginMessage message) {
            return base.Channel.Authenticate(message);
        }
        
        public void Logout(RalreTra.Common.Messaging.Users.RequestLogoutMessage message) {
            base.Channel.Logout(message);
        }
        
        public void KillUserSession(RalreTra.Common.Messaging.Users.RequestKillUserSessionMessage message) {
            base.Channel.KillUserSession(message);
        }
        
        public bool UpdateUserInformation(RalreTra.Common.Messaging.Users.RequestUpdateUserMessage message) {
            return base.Channel.UpdateUserInformation(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseAddUserMessage AddUser(RalreTra.Common.Messaging.Users.RequestAddUserMessage message) {
            return base.Channel.AddUser(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseAllRolesMessage GetAllRoles(RalreTra.Common.Messaging.Users.RequestAllRolesMessage message) {
            return base.Channel.GetAllRoles(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseAllDeviceEditorPagesMessage GetAllDeviceEditorPages(RalreTra.Common.Messaging.Users.RequestAllDeviceEditorPagesMessage message) {
            return base.Channel.GetAllDeviceEditorPages(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseAllPortsMessage GetAllPorts(RalreTra.Common.Messaging.Users.RequestAllPortsMessage message) {
            return base.Channel.GetAllPorts(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseAllUsersMessage GetAllUsers(RalreTra.Common.Messaging.Users.RequestAllUsersMessage message) {
            return base.Channel.GetAllUsers(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseGetAllOnlineUsersMessage GetAllOnlineUsers(RalreTra.Common.Messaging.Users.RequestGetAllOnlineUsersMessage message) {
            return base.Channel.GetAllOnlineUsers(message);
        }
        
        public bool DeleteUser(RalreTra.Common.Messaging.Users.RequestDeleteUserMessage message) {
            return base.Channel.DeleteUser(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseUniqueUsernameConfirmationMessage IsUsernameUnique(RalreTra.Common.Messaging.Users.RequestUniqueUsernameConfirmationMessage message) {
            return base.Channel.IsUsernameUnique(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseUserIsOnlineMessage UserIsOnline(RalreTra.Common.Messaging.Users.RequestUserIsOnlineMessage message) {
            return base.Channel.UserIsOnline(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseUserIsOfflineMessage UserIsOffline(RalreTra.Common.Messaging.Users.RequestUserIsOfflineMessage message) {
            return base.Channel.UserIsOffline(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseIsUserOnlineMessage IsUserOnline(RalreTra.Common.Messaging.Users.RequestIsUserOnlineMessage message) {
            return base.Channel.IsUserOnline(message);
        }
        
        public RalreTra.Common.Messaging.Users.ResponseUserMessage GetUserById(RalreTra.Common.Messaging.Users.RequestUserByIdMessage message) {
            return base.Channel.GetUserById(message);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Common.Models.ChangesPackage> SyncState(RalreTra.Common.Messaging.Base.BaseRequest request) {
            return base.Channel.SyncState(request);
        }
        
        public RalreTra.Common.Messaging.Base.ValueListResponse<RalreTra.Domain.Domain.SwitchDomain.SwitchStatus> SyncSwitchStatus(RalreTra.Common.Messaging.Base.BaseRequest request) {
            return base.Channel.SyncSwitchStatus(request);
        }
    }
}
