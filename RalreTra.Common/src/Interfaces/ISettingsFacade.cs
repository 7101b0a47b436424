/*
 * Declares the client's settings calls to the server, each taking one request message. Reads
 * return a response message, and setting or deleting returns a bool. Saving a predefined device or
 * a scheduled configuration returns a response message instead.
 */
using RalreTra.Common.Messaging.Files;
using RalreTra.Common.Messaging.Settings;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Client access to the server's settings, predefined devices and scheduled configurations.
    /// </summary>
    public interface ISettingsFacade
    {
        ResponseGetAllSettingsMessage GetAllSettings(RequestGetAllSettingsMessage message);

        bool SetAllSettings(RequestSetAllSettingsMessage message);

        bool SetAppSettings(RequestSetAppSettingsMessage message);

        bool SetAutoDiscoverySettings(RequestSetAutoDiscoverySettingsMessage message);

        ResponseSavePredefinedDeviceMessage SavePredefinedDevice(RequestSavePredefinedDeviceMessage message);

        bool DeletePredefinedDevice(RequestDeletePredefinedDeviceMessage message);

        ResponseSaveTimeScheduledConfigurationMessage SaveTimeScheduledConfiguration(RequestSaveTimeScheduledConfigurationMessage message);

        bool DeleteTimeScheduledConfiguration(RequestDeleteTimeScheduledConfigurationMessage message);

        ResponseUniquePredefinedDeviceConfirmationMessage IsPredefinedDeviceUnique(RequestUniquePredefinedDeviceConfirmationMessage message);

        ResponseGetPredefinedDevicesMessage GetPredefinedDevices(RequestGetPredefinedDevicesMessage message);

        ResponseGetConfigFilesOnServerMessage GetConfigFilesOnServer(RequestGetConfigFilesOnServerMessage message);

        /// <summary>
        /// TimeScheduledConfigurationViewModel.Prepare calls this and treats a null response, or a
        /// null list inside it, as an empty list.
        /// </summary>
        ResponseGetTimeScheduledConfigurationsMessage GetTimeScheduledConfigurations(RequestGetTimeScheduledConfigurationsMessage message);
    }
}
