namespace RalreTra.Controller.Enums
{
    public enum Internet_Protocol_Version_Values
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a named member; IPv4_only is 2 and IPv6_only is 3.
        /// </summary>
        IPv6_first_then_IPv4 = 1,
        IPv4_only,
        IPv6_only
    }
}
