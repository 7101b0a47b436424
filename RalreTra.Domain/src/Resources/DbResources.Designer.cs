namespace RalreTra.Domain.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DbResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DbResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RalreTra.Domain.Resources.DbResources", typeof(DbResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        public static string BroadcastInterval {
            get { return ResourceManager.GetString("BroadcastInterval", resourceCulture); }
        }
        
        public static string CategoryLevel {
            get { return ResourceManager.GetString("CategoryLevel", resourceCulture); }
        }
        
        public static string CategorySeparator {
            get { return ResourceManager.GetString("CategorySeparator", resourceCulture); }
        }
        
        public static string CreatedBy {
            get { return ResourceManager.GetString("CreatedBy", resourceCulture); }
        }
        
        public static string DatabasePath {
            get { return ResourceManager.GetString("DatabasePath", resourceCulture); }
        }
        
        public static string DateCreated {
            get { return ResourceManager.GetString("DateCreated", resourceCulture); }
        }
        
        public static string DefaultConfigFileF40 {
            get { return ResourceManager.GetString("DefaultConfigFileF40", resourceCulture); }
        }
        
        public static string DefaultConfigFileF46 {
            get { return ResourceManager.GetString("DefaultConfigFileF46", resourceCulture); }
        }
        
        public static string DefaultConfigFileF47 {
            get { return ResourceManager.GetString("DefaultConfigFileF47", resourceCulture); }
        }
        
        public static string Description {
            get { return ResourceManager.GetString("Description", resourceCulture); }
        }
        
        public static string FilePath {
            get { return ResourceManager.GetString("FilePath", resourceCulture); }
        }
        
        public static string FileValueSeparator {
            get { return ResourceManager.GetString("FileValueSeparator", resourceCulture); }
        }
        
        public static string FirmwareFileF40 {
            get { return ResourceManager.GetString("FirmwareFileF40", resourceCulture); }
        }
        
        public static string FirmwareFileF46 {
            get { return ResourceManager.GetString("FirmwareFileF46", resourceCulture); }
        }
        
        public static string FirmwareFileF47 {
            get { return ResourceManager.GetString("FirmwareFileF47", resourceCulture); }
        }
        
        public static string FirstName {
            get { return ResourceManager.GetString("FirstName", resourceCulture); }
        }
        
        public static string ImportDevicesFile {
            get { return ResourceManager.GetString("ImportDevicesFile", resourceCulture); }
        }
        
        public static string InternetProtocolVersion {
            get { return ResourceManager.GetString("InternetProtocolVersion", resourceCulture); }
        }
        
        public static string LastLogin {
            get { return ResourceManager.GetString("LastLogin", resourceCulture); }
        }
        
        public static string LastName {
            get { return ResourceManager.GetString("LastName", resourceCulture); }
        }
        
        public static string Name {
            get { return ResourceManager.GetString("Name", resourceCulture); }
        }
        
        public static string NumberOfRetries {
            get { return ResourceManager.GetString("NumberOfRetries", resourceCulture); }
        }
        
        public static string NumberOfTasks {
            get { return ResourceManager.GetString("NumberOfTasks", resourceCulture); }
        }
        
        public static string OfflineSwitchTimeout {
            get { return ResourceManager.GetString("OfflineSwitchTimeout", resourceCulture); }
        }
        
        public static string PingRetries {
            get { return ResourceManager.GetString("PingRetries", resourceCulture); }
        }
        
        public static string PingTimeout {
            get { return ResourceManager.GetString("PingTimeout", resourceCulture); }
        }
        
        public static string PollInterval {
            get { return ResourceManager.GetString("PollInterval", resourceCulture); }
        }
        
        public static string PollThreadsCount {
            get { return ResourceManager.GetString("PollThreadsCount", resourceCulture); }
        }
        
        public static string Ports {
            get { return ResourceManager.GetString("Ports", resourceCulture); }
        }
        
        public static string RecipientAddress1 {
            get { return ResourceManager.GetString("RecipientAddress1", resourceCulture); }
        }
        
        public static string RecipientAddress2 {
            get { return ResourceManager.GetString("RecipientAddress2", resourceCulture); }
        }
        
        public static string RecipientAddress3 {
            get { return ResourceManager.GetString("RecipientAddress3", resourceCulture); }
        }
        
        public static string RepeatImportEveryXHours {
            get { return ResourceManager.GetString("RepeatImportEveryXHours", resourceCulture); }
        }
        
        public static string Role {
            get { return ResourceManager.GetString("Role", resourceCulture); }
        }
        
        public static string Roles {
            get { return ResourceManager.GetString("Roles", resourceCulture); }
        }
        
        public static string SMTPServer {
            get { return ResourceManager.GetString("SMTPServer", resourceCulture); }
        }
        
        public static string SMTPServerPort {
            get { return ResourceManager.GetString("SMTPServerPort", resourceCulture); }
        }
        
        public static string SendFromAddress {
            get { return ResourceManager.GetString("SendFromAddress", resourceCulture); }
        }
        
        public static string SendMailsAfterTimeSpan {
            get { return ResourceManager.GetString("SendMailsAfterTimeSpan", resourceCulture); }
        }
        
        public static string SendMailsSeverityLevel {
            get { return ResourceManager.GetString("SendMailsSeverityLevel", resourceCulture); }
        }
        
        public static string SleepBetweenRetries {
            get { return ResourceManager.GetString("SleepBetweenRetries", resourceCulture); }
        }
        
        public static string SnmpTrapAccountAuthenticationPassword {
            get { return ResourceManager.GetString("SnmpTrapAccountAuthenticationPassword", resourceCulture); }
        }
        
        public static string SnmpTrapAccountName {
            get { return ResourceManager.GetString("SnmpTrapAccountName", resourceCulture); }
        }
        
        public static string SnmpTrapAccountPrivacyPassword {
            get { return ResourceManager.GetString("SnmpTrapAccountPrivacyPassword", resourceCulture); }
        }
        
        public static string SwitchOfflineInterval {
            get { return ResourceManager.GetString("SwitchOfflineInterval", resourceCulture); }
        }
        
        public static string SwitchPassword {
            get { return ResourceManager.GetString("SwitchPassword", resourceCulture); }
        }
        
        public static string SwitchUsername {
            get { return ResourceManager.GetString("SwitchUsername", resourceCulture); }
        }
        
        public static string TargetDeviceListId {
            get { return ResourceManager.GetString("TargetDeviceListId", resourceCulture); }
        }
        
        public static string TimeStampOfLatestSendPing {
            get { return ResourceManager.GetString("TimeStampOfLatestSendPing", resourceCulture); }
        }
        
        public static string TimeToImport {
            get { return ResourceManager.GetString("TimeToImport", resourceCulture); }
        }
        
        public static string UDPOperationTimeout {
            get { return ResourceManager.GetString("UDPOperationTimeout", resourceCulture); }
        }
        
        public static string UDPRequestsInterval {
            get { return ResourceManager.GetString("UDPRequestsInterval", resourceCulture); }
        }
        
        public static string UDPRetriesCount {
            get { return ResourceManager.GetString("UDPRetriesCount", resourceCulture); }
        }
        
        public static string UDPTimeout {
            get { return ResourceManager.GetString("UDPTimeout", resourceCulture); }
        }
        
        public static string UserSessionTimeout {
            get { return ResourceManager.GetString("UserSessionTimeout", resourceCulture); }
        }
        
        public static string Username {
            get { return ResourceManager.GetString("Username", resourceCulture); }
        }
    }
}
