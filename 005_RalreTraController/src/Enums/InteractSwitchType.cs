using System.ComponentModel;
using System.Linq;

using RalreTra.Controller.Interfaces;
using RalreTra.Controller.Common;

namespace RalreTra.Controller.Enums
{
    public enum InteractSwitchType
    {
        /// <summary>
        /// GET and PUT have the same description text, so the description cannot be used to tell
        /// them apart.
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
        GetScriptFile

    }
}
