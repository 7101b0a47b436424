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

        // Other names the callers use for the same choices.
        IPv4 = IPv4_only,
        IPv6 = IPv6_only,
        PreferIPv6 = IPv6_first_then_IPv4,
        Dual = IPv6_first_then_IPv4
    }
}
