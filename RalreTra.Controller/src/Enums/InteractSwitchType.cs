/*
 * Names the kinds of device job the controller runs: configuration read and write, firmware
 * upload, master flag, discovery, counter resets, log and CLI reads, and script transfers.
 * Thirteen base members take the implicit values 0 to 12 in declaration order. The remaining
 * members are aliases that share a base value, so any two names for one job compare equal.
 */
using System.ComponentModel;
using System.Linq;


namespace RalreTra.Controller.Enums
{
    /// <summary>
    /// Values are implicit, so inserting a base member shifts every later value; a stored number
    /// would then name a different job, while the aliases follow their targets by name.
    /// </summary>
    public enum InteractSwitchType
    {
        /// <summary>
        /// Same Description as PUT, so the attribute text alone cannot tell a read from a write.
        /// </summary>
        [DescriptionAttribute("Normal Configuration File")]
        GET,
        [DescriptionAttribute("Normal Configuration File")]
        PUT,
        [DescriptionAttribute("New Release Image File")]
        FIRMWARE,
        [DescriptionAttribute("Set the Master / Slave Flag")]
        MASTER,
        [DescriptionAttribute("IP Discover Request")]
        IPDiscover,
        [DescriptionAttribute("Reset Counter Request")]
        ResetCounter,
        /// <summary>
        /// ClearEvents, value 6, has no alias; ResetCounterAndClearEvents below equals
        /// ResetCounter, value 5.
        /// </summary>
        [DescriptionAttribute("Clear Event Counter Request")]
        ClearEvents,

        /// <summary>
        /// get cli only if config file if changed since reboot
        /// </summary>
        [DescriptionAttribute("get cli only if config file if changed since reboot")]
        GetCLIConfig,

        [DescriptionAttribute("local log get")]
        GetLocalLog,

        [DescriptionAttribute("Reboot CLI Config")]
        GetRebootCLIConfig,

        [DescriptionAttribute("Default CLI Config")]
        GetDefaultCLIConfig,

        [DescriptionAttribute("Put Script File")]
        PutScriptFile,
        /// <summary>
        /// get Script File from Managed Device
        /// </summary>
        [DescriptionAttribute("Get Script File")]
        GetScriptFile,

        // Names the starters (main window, editor) and the worker (InteractSwitch) use for the
        // same jobs; each stands for the value of the job it starts or runs.
        ReadConfig = GET,
        /// <summary>
        /// Because several names share each value, ToString on such a value returns one of them,
        /// not a fixed one.
        /// </summary>
        GET_CONFIG = GET,
        ReadDeviceInformation = GET,
        WriteConfig = PUT,
        WRITE_CONFIG = PUT,
        WriteFirmware = FIRMWARE,
        UpdateFirmware = FIRMWARE,
        UploadFirmware = FIRMWARE,
        WriteConfigMasterSwitch = MASTER,
        CopyMasterToSelectedSwitches = MASTER,
        CopyDeviceConfigFromMaster = MASTER,
        GetAll = IPDiscover,
        IP_DISCOVERY = IPDiscover,
        DiscoverDevices = IPDiscover,
        DiscoverSwitches = IPDiscover,
        AutodiscoveryLayer3 = IPDiscover,
        ResetSwitchCounter = ResetCounter,
        ResetCounterAndClearEvents = ResetCounter,
        NullCounter = ResetCounter,
        PortCounterReset = ResetCounter,
        DetailedCliConfigRequest = GetCLIConfig,
        READ_CONFIG = GetCLIConfig,
        ReadCli = GetCLIConfig,
        ReadCLIAllConfig = GetCLIConfig,
        ShowCLIConfig = GetCLIConfig,
        ReadLocalLog = GetLocalLog,
        READ_LOCAL_LOG = GetLocalLog,
        GetLocalLogging = GetLocalLog,
        RebootCliConfigRequest = GetRebootCLIConfig,
        READ_REBOOT_CLI_CONFIG = GetRebootCLIConfig,
        ShowRebootCLIConfig = GetRebootCLIConfig,
        DefaultCliConfigRequest = GetDefaultCLIConfig,
        READ_DEFAULT_CLI_CONFIG = GetDefaultCLIConfig,
        ShowDefaultCLIConfig = GetDefaultCLIConfig,
        WriteScriptFile = PutScriptFile,
        PutScript = PutScriptFile,
        ReadScriptFile = GetScriptFile,
        GetScript = GetScriptFile,
        /// <summary>
        /// RUN_SCRIPT and GetHTTPScriptLogging also equal GetScriptFile, value 12, so they start
        /// the same job.
        /// </summary>
        RUN_SCRIPT = GetScriptFile,
        GetHTTPScriptLogging = GetScriptFile,
        ShowScriptFile = GetScriptFile

    }
}
