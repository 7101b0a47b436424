using System.ComponentModel;

namespace RalreTra.Controller.Enums
{
    /// <summary>
    /// Filled by values, to represent the source of the data gathering. This is a property of online devices only.
    /// </summary>
    public enum FilledByValues
    {
        /// <summary>
        /// Unknown is 0, so it is the value of a newly created variable of this type.
        /// </summary>
        [DescriptionAttribute("Unknown: Please Update Manager")]
        Unknown,
        DeviceList,
        UDP_StateRequestIPv4,
        UDP_DiscoveryRequest,
        DeviceOnline,
        DeviceOffline,
        Manual,
        Ping,
        UDP_StateRequestIPv6,
        // Further sources the client's device grid (RalreTra.Application.Controls SwitchModel) tells apart.
        File,
        Temporary,
        SNMP,
        Mixed,

        // A device whose identity was read from its configuration by IP (layer 3) discovery.
        FilledByIPDiscovery,
        // Sources only tested for, never set: the grid's MAC colouring and the category alarms.
        MAC,
        AutoFill,
        FixedSize,

        // Names the UDP reply mappers use: a life packet answers the discovery request, a version
        // state reply answers the state request.
        FromLifePacket = UDP_DiscoveryRequest,
        FromVersionState = UDP_StateRequestIPv4,

        // Names the main window and its device grid use (NORVIDOR): a device read from the device list
        // file, found by discovery, by IPv4 or IPv6 state reply, ping only, offline, added by hand.
        SWITCHLIST = DeviceList,
        typeSwitchlist = DeviceList,
        Saved = DeviceList,
        SearchFile = DeviceList,
        Import = DeviceList,
        SnmpDm = UDP_DiscoveryRequest,
        Discover = UDP_DiscoveryRequest,
        LegacyConfig = FilledByIPDiscovery,
        SearchRange = FilledByIPDiscovery,
        TelnetFirmware = UDP_StateRequestIPv4,
        IPv4 = UDP_StateRequestIPv4,
        SnmpMc = UDP_StateRequestIPv6,
        IPv6 = UDP_StateRequestIPv6,
        PingOnly = Ping,
        Offline = DeviceOffline,
        ManualAdd = Manual,
        SearchText = Manual,
    }
}
