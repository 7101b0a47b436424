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
        // Further sources the client's device grid (003 SwitchModel) tells apart.
        File,
        Temporary,
        SNMP,
        Mixed,

        // Names the UDP reply mappers use: a life packet answers the discovery request, a version
        // state reply answers the state request.
        FromLifePacket = UDP_DiscoveryRequest,
        FromVersionState = UDP_StateRequestIPv4,
    }
}
