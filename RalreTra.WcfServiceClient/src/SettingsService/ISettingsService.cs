namespace RalreTra.WcfServiceClient.SettingsService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SettingsService.ISettingsService")]
    public interface ISettingsService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAllSettings", ReplyAction="http://tempuri.org/ISettingsService/GetAllSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetAllSettingsMessage GetAllSettings(RalreTra.Common.Messaging.Settings.RequestGetAllSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAllSettings", ReplyAction="http://tempuri.org/ISettingsService/GetAllSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAllSettingsMessage> GetAllSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAllSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAutoDiscoverySettings", ReplyAction="http://tempuri.org/ISettingsService/GetAutoDiscoverySettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetAutoDiscoverySettingsMessage GetAutoDiscoverySettings(RalreTra.Common.Messaging.Settings.RequestGetAutoDiscoverySettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAutoDiscoverySettings", ReplyAction="http://tempuri.org/ISettingsService/GetAutoDiscoverySettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAutoDiscoverySettingsMessage> GetAutoDiscoverySettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAutoDiscoverySettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAppSettings", ReplyAction="http://tempuri.org/ISettingsService/GetAppSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetAppSettingsMessage GetAppSettings(RalreTra.Common.Messaging.Settings.RequestGetAppSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetAppSettings", ReplyAction="http://tempuri.org/ISettingsService/GetAppSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAppSettingsMessage> GetAppSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAppSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetGeneralSettings", ReplyAction="http://tempuri.org/ISettingsService/GetGeneralSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetGeneralSettingsMessage GetGeneralSettings(RalreTra.Common.Messaging.Settings.RequestGetGeneralSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetGeneralSettings", ReplyAction="http://tempuri.org/ISettingsService/GetGeneralSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetGeneralSettingsMessage> GetGeneralSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetGeneralSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetPollSettings", ReplyAction="http://tempuri.org/ISettingsService/GetPollSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetPollSettingsMessage GetPollSettings(RalreTra.Common.Messaging.Settings.RequestGetPollSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetPollSettings", ReplyAction="http://tempuri.org/ISettingsService/GetPollSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetPollSettingsMessage> GetPollSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetPollSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetUDPSettings", ReplyAction="http://tempuri.org/ISettingsService/GetUDPSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetUDPSettingsMessage GetUDPSettings(RalreTra.Common.Messaging.Settings.RequestGetUDPSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetUDPSettings", ReplyAction="http://tempuri.org/ISettingsService/GetUDPSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetUDPSettingsMessage> GetUDPSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetUDPSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetEMailSettings", ReplyAction="http://tempuri.org/ISettingsService/GetEMailSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetEMailSettingsMessage GetEMailSettings(RalreTra.Common.Messaging.Settings.RequestGetEMailSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetEMailSettings", ReplyAction="http://tempuri.org/ISettingsService/GetEMailSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetEMailSettingsMessage> GetEMailSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetEMailSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetLogMessagesSettings", ReplyAction="http://tempuri.org/ISettingsService/GetLogMessagesSettingsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetLogMessagesSettingsMessage GetLogMessagesSettings(RalreTra.Common.Messaging.Settings.RequestGetLogMessagesSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetLogMessagesSettings", ReplyAction="http://tempuri.org/ISettingsService/GetLogMessagesSettingsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetLogMessagesSettingsMessage> GetLogMessagesSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetLogMessagesSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetPredefinedDevices", ReplyAction="http://tempuri.org/ISettingsService/GetPredefinedDevicesResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetPredefinedDevicesMessage GetPredefinedDevices(RalreTra.Common.Messaging.Settings.RequestGetPredefinedDevicesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetPredefinedDevices", ReplyAction="http://tempuri.org/ISettingsService/GetPredefinedDevicesResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetPredefinedDevicesMessage> GetPredefinedDevicesAsync(RalreTra.Common.Messaging.Settings.RequestGetPredefinedDevicesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetConfigFilesOnServer", ReplyAction="http://tempuri.org/ISettingsService/GetConfigFilesOnServerResponse")]
        RalreTra.Common.Messaging.Files.ResponseGetConfigFilesOnServerMessage GetConfigFilesOnServer(RalreTra.Common.Messaging.Files.RequestGetConfigFilesOnServerMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetConfigFilesOnServer", ReplyAction="http://tempuri.org/ISettingsService/GetConfigFilesOnServerResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Files.ResponseGetConfigFilesOnServerMessage> GetConfigFilesOnServerAsync(RalreTra.Common.Messaging.Files.RequestGetConfigFilesOnServerMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetTimeScheduledConfigurations", ReplyAction="http://tempuri.org/ISettingsService/GetTimeScheduledConfigurationsResponse")]
        RalreTra.Common.Messaging.Settings.ResponseGetTimeScheduledConfigurationsMessage GetTimeScheduledConfigurations(RalreTra.Common.Messaging.Settings.RequestGetTimeScheduledConfigurationsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/GetTimeScheduledConfigurations", ReplyAction="http://tempuri.org/ISettingsService/GetTimeScheduledConfigurationsResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetTimeScheduledConfigurationsMessage> GetTimeScheduledConfigurationsAsync(RalreTra.Common.Messaging.Settings.RequestGetTimeScheduledConfigurationsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAllSettings", ReplyAction="http://tempuri.org/ISettingsService/SetAllSettingsResponse")]
        bool SetAllSettings(RalreTra.Common.Messaging.Settings.RequestSetAllSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAllSettings", ReplyAction="http://tempuri.org/ISettingsService/SetAllSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetAllSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAllSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAppSettings", ReplyAction="http://tempuri.org/ISettingsService/SetAppSettingsResponse")]
        bool SetAppSettings(RalreTra.Common.Messaging.Settings.RequestSetAppSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAppSettings", ReplyAction="http://tempuri.org/ISettingsService/SetAppSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetAppSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAppSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAutoDiscoverySettings", ReplyAction="http://tempuri.org/ISettingsService/SetAutoDiscoverySettingsResponse")]
        bool SetAutoDiscoverySettings(RalreTra.Common.Messaging.Settings.RequestSetAutoDiscoverySettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetAutoDiscoverySettings", ReplyAction="http://tempuri.org/ISettingsService/SetAutoDiscoverySettingsResponse")]
        System.Threading.Tasks.Task<bool> SetAutoDiscoverySettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAutoDiscoverySettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetGeneralSettings", ReplyAction="http://tempuri.org/ISettingsService/SetGeneralSettingsResponse")]
        bool SetGeneralSettings(RalreTra.Common.Messaging.Settings.RequestSetGeneralSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetGeneralSettings", ReplyAction="http://tempuri.org/ISettingsService/SetGeneralSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetGeneralSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetGeneralSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetPollSettings", ReplyAction="http://tempuri.org/ISettingsService/SetPollSettingsResponse")]
        bool SetPollSettings(RalreTra.Common.Messaging.Settings.RequestSetPollSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetPollSettings", ReplyAction="http://tempuri.org/ISettingsService/SetPollSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetPollSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetPollSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetUDPSettings", ReplyAction="http://tempuri.org/ISettingsService/SetUDPSettingsResponse")]
        bool SetUDPSettings(RalreTra.Common.Messaging.Settings.RequestSetUDPSettingsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SetUDPSettings", ReplyAction="http://tempuri.org/ISettingsService/SetUDPSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetUDPSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetUDPSettingsMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISettingsService/SetEMailSettings", ReplyAction = "http://tempuri.org/ISettingsService/SetEMailSettingsResponse")]
        bool SetEMailSettings(RalreTra.Common.Messaging.Settings.RequestSetEMailSettingsMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISettingsService/SetEMailSettings", ReplyAction = "http://tempuri.org/ISettingsService/SetEMailSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetEMailSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetEMailSettingsMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISettingsService/SetLogMessagesSettings", ReplyAction = "http://tempuri.org/ISettingsService/SetLogMessagesSettingsResponse")]
        bool SetLogMessagesSettings(RalreTra.Common.Messaging.Settings.RequestSetLogMessagesSettingsMessage message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISettingsService/SetLogMessagesSettings", ReplyAction = "http://tempuri.org/ISettingsService/SetLogMessagesSettingsResponse")]
        System.Threading.Tasks.Task<bool> SetLogMessagesSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetLogMessagesSettingsMessage message);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SavePredefinedDevice", ReplyAction="http://tempuri.org/ISettingsService/SavePredefinedDeviceResponse")]
        RalreTra.Common.Messaging.Settings.ResponseSavePredefinedDeviceMessage SavePredefinedDevice(RalreTra.Common.Messaging.Settings.RequestSavePredefinedDeviceMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SavePredefinedDevice", ReplyAction="http://tempuri.org/ISettingsService/SavePredefinedDeviceResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseSavePredefinedDeviceMessage> SavePredefinedDeviceAsync(RalreTra.Common.Messaging.Settings.RequestSavePredefinedDeviceMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/IsPredefinedDeviceUnique", ReplyAction="http://tempuri.org/ISettingsService/IsPredefinedDeviceUniqueResponse")]
        RalreTra.Common.Messaging.Settings.ResponseUniquePredefinedDeviceConfirmationMessage IsPredefinedDeviceUnique(RalreTra.Common.Messaging.Settings.RequestUniquePredefinedDeviceConfirmationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/IsPredefinedDeviceUnique", ReplyAction="http://tempuri.org/ISettingsService/IsPredefinedDeviceUniqueResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseUniquePredefinedDeviceConfirmationMessage> IsPredefinedDeviceUniqueAsync(RalreTra.Common.Messaging.Settings.RequestUniquePredefinedDeviceConfirmationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SaveTimeScheduledConfiguration", ReplyAction="http://tempuri.org/ISettingsService/SaveTimeScheduledConfigurationResponse")]
        RalreTra.Common.Messaging.Settings.ResponseSaveTimeScheduledConfigurationMessage SaveTimeScheduledConfiguration(RalreTra.Common.Messaging.Settings.RequestSaveTimeScheduledConfigurationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/SaveTimeScheduledConfiguration", ReplyAction="http://tempuri.org/ISettingsService/SaveTimeScheduledConfigurationResponse")]
        System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseSaveTimeScheduledConfigurationMessage> SaveTimeScheduledConfigurationAsync(RalreTra.Common.Messaging.Settings.RequestSaveTimeScheduledConfigurationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteSettingsFile", ReplyAction="http://tempuri.org/ISettingsService/DeleteSettingsFileResponse")]
        bool DeleteSettingsFile(RalreTra.Common.Messaging.Files.DeleteFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteSettingsFile", ReplyAction="http://tempuri.org/ISettingsService/DeleteSettingsFileResponse")]
        System.Threading.Tasks.Task<bool> DeleteSettingsFileAsync(RalreTra.Common.Messaging.Files.DeleteFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFile", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFileResponse")]
        bool DeletePredefinedDeviceFile(RalreTra.Common.Messaging.Files.DeleteFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFile", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFileResponse")]
        System.Threading.Tasks.Task<bool> DeletePredefinedDeviceFileAsync(RalreTra.Common.Messaging.Files.DeleteFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFiles", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFilesResponse")]
        bool DeletePredefinedDeviceFiles(RalreTra.Common.Messaging.Files.DeleteFilesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFiles", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceFilesResponse")]
        System.Threading.Tasks.Task<bool> DeletePredefinedDeviceFilesAsync(RalreTra.Common.Messaging.Files.DeleteFilesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDevice", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceResponse")]
        bool DeletePredefinedDevice(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDeviceMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDevice", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDeviceResponse")]
        System.Threading.Tasks.Task<bool> DeletePredefinedDeviceAsync(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDeviceMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDevices", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDevicesResponse")]
        bool DeletePredefinedDevices(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDevicesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeletePredefinedDevices", ReplyAction="http://tempuri.org/ISettingsService/DeletePredefinedDevicesResponse")]
        System.Threading.Tasks.Task<bool> DeletePredefinedDevicesAsync(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDevicesMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfiguration", ReplyAction="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurationResponse")]
        bool DeleteTimeScheduledConfiguration(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfiguration", ReplyAction="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurationResponse")]
        System.Threading.Tasks.Task<bool> DeleteTimeScheduledConfigurationAsync(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurations", ReplyAction="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurationsResponse")]
        bool DeleteTimeScheduledConfigurations(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurations", ReplyAction="http://tempuri.org/ISettingsService/DeleteTimeScheduledConfigurationsResponse")]
        System.Threading.Tasks.Task<bool> DeleteTimeScheduledConfigurationsAsync(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationsMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/ServerHasSettingsFile", ReplyAction="http://tempuri.org/ISettingsService/ServerHasSettingsFileResponse")]
        bool ServerHasSettingsFile(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/ServerHasSettingsFile", ReplyAction="http://tempuri.org/ISettingsService/ServerHasSettingsFileResponse")]
        System.Threading.Tasks.Task<bool> ServerHasSettingsFileAsync(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/ServerHasPredefinedDeviceFile", ReplyAction="http://tempuri.org/ISettingsService/ServerHasPredefinedDeviceFileResponse")]
        bool ServerHasPredefinedDeviceFile(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/ServerHasPredefinedDeviceFile", ReplyAction="http://tempuri.org/ISettingsService/ServerHasPredefinedDeviceFileResponse")]
        System.Threading.Tasks.Task<bool> ServerHasPredefinedDeviceFileAsync(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/RunTimeScheduledImport", ReplyAction="http://tempuri.org/ISettingsService/RunTimeScheduledImportResponse")]
        bool RunTimeScheduledImport(RalreTra.Common.Messaging.Settings.RequestRunTimeScheduledImportMessage message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISettingsService/RunTimeScheduledImport", ReplyAction="http://tempuri.org/ISettingsService/RunTimeScheduledImportResponse")]
        System.Threading.Tasks.Task<bool> RunTimeScheduledImportAsync(RalreTra.Common.Messaging.Settings.RequestRunTimeScheduledImportMessage message);
    }
}
