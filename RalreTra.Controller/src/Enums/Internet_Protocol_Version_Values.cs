namespace RalreTra.Controller.Enums
{
    public enum Internet_Protocol_Version_Values
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a named member; IPv4_only is 2 and IPv6_only is 3.
        /// </summary>
        IPv6_first_then_IPv4 = 1,
        IPv4_only,
        IPv6_only,

        // Other names the callers use for the same choices. Every mode that retries a device
        // reached over IPv6 on its IPv4 address, or takes IPv6 before IPv4, is the first one.
        IPv4 = IPv4_only,
        IPv6 = IPv6_only,
        PreferIPv6 = IPv6_first_then_IPv4,
        Dual = IPv6_first_then_IPv4,
        IPv4_Only = IPv4_only,
        IPv6_Only = IPv6_only,
        IPv6_first_IPv4 = IPv6_first_then_IPv4,
        Internet_Protocol_Version_Values_Automatic = IPv6_first_then_IPv4,
        Internet_Protocol_Version_Values_IPv6 = IPv6_only,
        V4 = IPv4_only,
        IPv4native = IPv4_only,
        V6 = IPv6_only,
        IPv6native = IPv6_only,
        Both = IPv6_first_then_IPv4,
        DualStack = IPv6_first_then_IPv4,
        v6 = IPv6_first_then_IPv4,
        Version_Agnostic = IPv6_first_then_IPv4,
        IPv6_with_IPv4_fallback = IPv6_first_then_IPv4,
        IPv4_only_then_IPv6 = IPv6_first_then_IPv4
    }
}
