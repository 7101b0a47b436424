namespace RalreTra.WcfServiceClient.SettingsService
{
    using System.Diagnostics;
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService
    {
        
        public SettingsServiceClient()
        {
        }
        
        public SettingsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public SettingsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SettingsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public SettingsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetAllSettingsMessage GetAllSettings(RalreTra.Common.Messaging.Settings.RequestGetAllSettingsMessage message)
        {
            return base.Channel.GetAllSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAllSettingsMessage> GetAllSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAllSettingsMessage message)
        {
            return base.Channel.GetAllSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetAutoDiscoverySettingsMessage GetAutoDiscoverySettings(RalreTra.Common.Messaging.Settings.RequestGetAutoDiscoverySettingsMessage message)
        {
            return base.Channel.GetAutoDiscoverySettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAutoDiscoverySettingsMessage> GetAutoDiscoverySettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAutoDiscoverySettingsMessage message)
        {
            return base.Channel.GetAutoDiscoverySettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetAppSettingsMessage GetAppSettings(RalreTra.Common.Messaging.Settings.RequestGetAppSettingsMessage message)
        {
            return base.Channel.GetAppSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetAppSettingsMessage> GetAppSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetAppSettingsMessage message)
        {
            return base.Channel.GetAppSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetGeneralSettingsMessage GetGeneralSettings(RalreTra.Common.Messaging.Settings.RequestGetGeneralSettingsMessage message)
        {
            return base.Channel.GetGeneralSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetGeneralSettingsMessage> GetGeneralSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetGeneralSettingsMessage message)
        {
            return base.Channel.GetGeneralSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetPollSettingsMessage GetPollSettings(RalreTra.Common.Messaging.Settings.RequestGetPollSettingsMessage message)
        {
            return base.Channel.GetPollSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetPollSettingsMessage> GetPollSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetPollSettingsMessage message)
        {
            return base.Channel.GetPollSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetUDPSettingsMessage GetUDPSettings(RalreTra.Common.Messaging.Settings.RequestGetUDPSettingsMessage message)
        {
            return base.Channel.GetUDPSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetUDPSettingsMessage> GetUDPSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetUDPSettingsMessage message)
        {
            return base.Channel.GetUDPSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetEMailSettingsMessage GetEMailSettings(RalreTra.Common.Messaging.Settings.RequestGetEMailSettingsMessage message)
        {
            return base.Channel.GetEMailSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetEMailSettingsMessage> GetEMailSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetEMailSettingsMessage message)
        {
            return base.Channel.GetEMailSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetLogMessagesSettingsMessage GetLogMessagesSettings(RalreTra.Common.Messaging.Settings.RequestGetLogMessagesSettingsMessage message)
        {
            return base.Channel.GetLogMessagesSettings(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetLogMessagesSettingsMessage> GetLogMessagesSettingsAsync(RalreTra.Common.Messaging.Settings.RequestGetLogMessagesSettingsMessage message)
        {
            return base.Channel.GetLogMessagesSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetPredefinedDevicesMessage GetPredefinedDevices(RalreTra.Common.Messaging.Settings.RequestGetPredefinedDevicesMessage message)
        {
            return base.Channel.GetPredefinedDevices(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetPredefinedDevicesMessage> GetPredefinedDevicesAsync(RalreTra.Common.Messaging.Settings.RequestGetPredefinedDevicesMessage message)
        {
            return base.Channel.GetPredefinedDevicesAsync(message);
        }
        
        public RalreTra.Common.Messaging.Files.ResponseGetConfigFilesOnServerMessage GetConfigFilesOnServer(RalreTra.Common.Messaging.Files.RequestGetConfigFilesOnServerMessage message)
        {
            return base.Channel.GetConfigFilesOnServer(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Files.ResponseGetConfigFilesOnServerMessage> GetConfigFilesOnServerAsync(RalreTra.Common.Messaging.Files.RequestGetConfigFilesOnServerMessage message)
        {
            return base.Channel.GetConfigFilesOnServerAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseGetTimeScheduledConfigurationsMessage GetTimeScheduledConfigurations(RalreTra.Common.Messaging.Settings.RequestGetTimeScheduledConfigurationsMessage message)
        {
            return base.Channel.GetTimeScheduledConfigurations(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseGetTimeScheduledConfigurationsMessage> GetTimeScheduledConfigurationsAsync(RalreTra.Common.Messaging.Settings.RequestGetTimeScheduledConfigurationsMessage message)
        {
            return base.Channel.GetTimeScheduledConfigurationsAsync(message);
        }
        
        public bool SetAllSettings(RalreTra.Common.Messaging.Settings.RequestSetAllSettingsMessage message)
        {
            return base.Channel.SetAllSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetAllSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAllSettingsMessage message)
        {
            return base.Channel.SetAllSettingsAsync(message);
        }
        
        public bool SetAppSettings(RalreTra.Common.Messaging.Settings.RequestSetAppSettingsMessage message)
        {
            return base.Channel.SetAppSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetAppSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAppSettingsMessage message)
        {
            return base.Channel.SetAppSettingsAsync(message);
        }
        
        public bool SetAutoDiscoverySettings(RalreTra.Common.Messaging.Settings.RequestSetAutoDiscoverySettingsMessage message)
        {
            return base.Channel.SetAutoDiscoverySettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetAutoDiscoverySettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetAutoDiscoverySettingsMessage message)
        {
            return base.Channel.SetAutoDiscoverySettingsAsync(message);
        }
        
        public bool SetGeneralSettings(RalreTra.Common.Messaging.Settings.RequestSetGeneralSettingsMessage message)
        {
            return base.Channel.SetGeneralSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetGeneralSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetGeneralSettingsMessage message)
        {
            return base.Channel.SetGeneralSettingsAsync(message);
        }
        
        public bool SetPollSettings(RalreTra.Common.Messaging.Settings.RequestSetPollSettingsMessage message)
        {
            return base.Channel.SetPollSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetPollSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetPollSettingsMessage message)
        {
            return base.Channel.SetPollSettingsAsync(message);
        }
        
        public bool SetUDPSettings(RalreTra.Common.Messaging.Settings.RequestSetUDPSettingsMessage message)
        {
            return base.Channel.SetUDPSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetUDPSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetUDPSettingsMessage message)
        {
            return base.Channel.SetUDPSettingsAsync(message);
        }
        
        public bool SetEMailSettings(RalreTra.Common.Messaging.Settings.RequestSetEMailSettingsMessage message)
        {
            return base.Channel.SetEMailSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetEMailSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetEMailSettingsMessage message)
        {
            return base.Channel.SetEMailSettingsAsync(message);
        }
        
        public bool SetLogMessagesSettings(RalreTra.Common.Messaging.Settings.RequestSetLogMessagesSettingsMessage message)
        {
            return base.Channel.SetLogMessagesSettings(message);
        }
        
        public System.Threading.Tasks.Task<bool> SetLogMessagesSettingsAsync(RalreTra.Common.Messaging.Settings.RequestSetLogMessagesSettingsMessage message)
        {
            return base.Channel.SetLogMessagesSettingsAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseSavePredefinedDeviceMessage SavePredefinedDevice(RalreTra.Common.Messaging.Settings.RequestSavePredefinedDeviceMessage message)
        {
            return base.Channel.SavePredefinedDevice(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseSavePredefinedDeviceMessage> SavePredefinedDeviceAsync(RalreTra.Common.Messaging.Settings.RequestSavePredefinedDeviceMessage message)
        {
            return base.Channel.SavePredefinedDeviceAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseUniquePredefinedDeviceConfirmationMessage IsPredefinedDeviceUnique(RalreTra.Common.Messaging.Settings.RequestUniquePredefinedDeviceConfirmationMessage message)
        {
            return base.Channel.IsPredefinedDeviceUnique(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseUniquePredefinedDeviceConfirmationMessage> IsPredefinedDeviceUniqueAsync(RalreTra.Common.Messaging.Settings.RequestUniquePredefinedDeviceConfirmationMessage message)
        {
            return base.Channel.IsPredefinedDeviceUniqueAsync(message);
        }
        
        public RalreTra.Common.Messaging.Settings.ResponseSaveTimeScheduledConfigurationMessage SaveTimeScheduledConfiguration(RalreTra.Common.Messaging.Settings.RequestSaveTimeScheduledConfigurationMessage message)
        {
            return base.Channel.SaveTimeScheduledConfiguration(message);
        }
        
        public System.Threading.Tasks.Task<RalreTra.Common.Messaging.Settings.ResponseSaveTimeScheduledConfigurationMessage> SaveTimeScheduledConfigurationAsync(RalreTra.Common.Messaging.Settings.RequestSaveTimeScheduledConfigurationMessage message)
        {
            return base.Channel.SaveTimeScheduledConfigurationAsync(message);
        }
        
        public bool DeleteSettingsFile(RalreTra.Common.Messaging.Files.DeleteFileMessage message)
        {
            return base.Channel.DeleteSettingsFile(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteSettingsFileAsync(RalreTra.Common.Messaging.Files.DeleteFileMessage message)
        {
            return base.Channel.DeleteSettingsFileAsync(message);
        }
        
        public bool DeletePredefinedDeviceFile(RalreTra.Common.Messaging.Files.DeleteFileMessage message)
        {
            return base.Channel.DeletePredefinedDeviceFile(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePredefinedDeviceFileAsync(RalreTra.Common.Messaging.Files.DeleteFileMessage message)
        {
            return base.Channel.DeletePredefinedDeviceFileAsync(message);
        }
        
        public bool DeletePredefinedDeviceFiles(RalreTra.Common.Messaging.Files.DeleteFilesMessage message)
        {
            return base.Channel.DeletePredefinedDeviceFiles(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePredefinedDeviceFilesAsync(RalreTra.Common.Messaging.Files.DeleteFilesMessage message)
        {
            return base.Channel.DeletePredefinedDeviceFilesAsync(message);
        }
        
        public bool DeletePredefinedDevice(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDeviceMessage message)
        {
            return base.Channel.DeletePredefinedDevice(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePredefinedDeviceAsync(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDeviceMessage message)
        {
            return base.Channel.DeletePredefinedDeviceAsync(message);
        }
        
        public bool DeletePredefinedDevices(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDevicesMessage message)
        {
            return base.Channel.DeletePredefinedDevices(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePredefinedDevicesAsync(RalreTra.Common.Messaging.Settings.RequestDeletePredefinedDevicesMessage message)
        {
            return base.Channel.DeletePredefinedDevicesAsync(message);
        }
        
        public bool DeleteTimeScheduledConfiguration(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationMessage message)
        {
            return base.Channel.DeleteTimeScheduledConfiguration(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteTimeScheduledConfigurationAsync(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationMessage message)
        {
            return base.Channel.DeleteTimeScheduledConfigurationAsync(message);
        }
        
        public bool DeleteTimeScheduledConfigurations(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationsMessage message)
        {
            return base.Channel.DeleteTimeScheduledConfigurations(message);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteTimeScheduledConfigurationsAsync(RalreTra.Common.Messaging.Settings.RequestDeleteTimeScheduledConfigurationsMessage message)
        {
            return base.Channel.DeleteTimeScheduledConfigurationsAsync(message);
        }
        
        public bool ServerHasSettingsFile(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message)
        {
            return base.Channel.ServerHasSettingsFile(message);
        }
        
        public System.Threading.Tasks.Task<bool> ServerHasSettingsFileAsync(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message)
        {
            return base.Channel.ServerHasSettingsFileAsync(message);
        }
        
        public bool ServerHasPredefinedDeviceFile(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message)
        {
            return base.Channel.ServerHasPredefinedDeviceFile(message);
        }
        
        public System.Threading.Tasks.Task<bool> ServerHasPredefinedDeviceFileAsync(RalreTra.Common.Messaging.Files.RequestServerHasFileMessage message)
        {
            return base.Channel.ServerHasPredefinedDeviceFileAsync(message);
        }
        
        public bool RunTimeScheduledImport(RalreTra.Common.Messaging.Settings.RequestRunTimeScheduledImportMessage message)
        {
            return base.Channel.RunTimeScheduledImport(message);
        }
        
        public System.Threading.Tasks.Task<bool> RunTimeScheduledImportAsync(RalreTra.Common.Messaging.Settings.RequestRunTimeScheduledImportMessage message)
        {
            return base.Channel.RunTimeScheduledImportAsync(message);
        }
    }
}
