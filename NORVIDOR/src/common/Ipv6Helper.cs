using System.Net;
using System.Net.Sockets;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;

namespace NORVIDOR.common
{
    public static class Ipv6Helper
    {
        /// <summary>
        /// Stores a server address typed as text in the two configuration slots of a server: an
        /// IPv4 address goes into ipv4 (the number IPAddress(long) reads back) and leaves ipv6 at
        /// "::"; an IPv6 address goes into ipv6 and sets ipv4 to 0. Empty or invalid text clears
        /// both.
        /// </summary>
        public static void SetIpAddress(string text, ref uint ipv4, out IPv6_Addr_t ipv6)
        {
            ipv4 = 0;
            ipv6 = new IPv6_Addr_t { addr = new byte[16] };
            IPAddress ip;
            if (!IPAddress.TryParse((text ?? string.Empty).Trim(), out ip))
                return;
            if (ip.AddressFamily == AddressFamily.InterNetwork)
                ipv4 = Converter.GetIPAddress(ip.GetAddressBytes());
            else
                ipv6.addr = ip.GetAddressBytes();
        }
    }
}
