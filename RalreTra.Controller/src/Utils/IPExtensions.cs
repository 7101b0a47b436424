using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace RalreTra.Controller.Utils
{
    /// <summary>
    /// Helpers for IPv4 addresses held as unsigned integers, so they can be ordered and checked
    /// against ranges.
    /// </summary>
    public static class IPExtensions
    {
        /// <summary>
        /// Converts the ip address object to a 32 bit integer.
        /// </summary>
        /// <remarks>
        /// This only really works for ipv4 addresses.
        /// </remarks>
        /// <param name="ip">The ipv4 address</param>
        /// <returns></returns>
        public static UInt32 ToUint(this IPAddress ip)
        {
            var bytes = ip.GetAddressBytes();
            Array.Reverse(bytes);
            // An IPv6 address gives 16 bytes; after reversal only the first four are read, which
            // are the last four bytes of the address.
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// Convert a 32 bit integer to an ipv4 dotted decimal format
        /// </summary>
        /// <param name="loUint"></param>
        /// <returns></returns>
        public static IPAddress FromUint(this uint loUint)
        {
            var bytes = BitConverter.GetBytes(loUint);
            // Reverses the little-endian bytes back into network order, so 0xC0A8010A gives
            // 192.168.1.10.
            Array.Reverse(bytes);
            return new IPAddress(bytes);
        }

        /// <summary>
        /// Compares one IP to another.
        /// </summary>
        /// <param name="ip1"></param>
        /// <param name="ip2"></param>
        /// <returns>
        /// 1 if <paramref name="ip1"/> is greater than <paramref name="ip2"/>,
        /// 0 if they're the same
        /// -1 if <paramref name="ip1"/> is less than <paramref name="ip2"/>
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown when one of the IPs is null
        /// </exception>
        public static int Compare(this IPAddress ip1, IPAddress ip2)
        {
            if (ip1 == null) throw new ArgumentNullException("ip1");
            if (ip2 == null) throw new ArgumentNullException("ip2");

            var val = ip1.ToUint();
            var val2 = ip2.ToUint();

            if (val > val2)
            {
                return 1;
            }

            if (val < val2)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Gets one local IP address
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIpAddress()
        {
            // Fallback candidate, kept while the scan looks for an address that came from DHCP.
            UnicastIPAddressInformation mostSuitableIp = null;
            var networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (var network in networkInterfaces)
            {
                if (network.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }

                var properties = network.GetIPProperties();

                foreach (var address in properties.UnicastAddresses)
                {
                    if (address.Address.AddressFamily != AddressFamily.InterNetwork && address.Address.AddressFamily != AddressFamily.InterNetworkV6)
                    {
                        continue;
                    }
                    if (IPAddress.IsLoopback(address.Address))
                    {
                        continue;
                    }
                    // Addresses not eligible for DNS are taken only if nothing else has been seen
                    // yet.
                    if (!address.IsDnsEligible)
                    {
                        if (mostSuitableIp == null)
                            mostSuitableIp = address;
                        continue;
                    }

                    // The best IP is the IP got from DHCP server
                    if (address.PrefixOrigin != PrefixOrigin.Dhcp)
                    {
                        // A DNS-eligible, non-DHCP address replaces a non-eligible fallback but
                        // not an earlier eligible one.
                        if (mostSuitableIp == null || !mostSuitableIp.IsDnsEligible)
                            mostSuitableIp = address;
                        continue;
                    }

                    // The first DNS-eligible DHCP address wins at once, ahead of any fallback.
                    return address.Address.ToString();
                }
            }
            // Returns an empty string when no non-loopback IPv4 or IPv6 address is found on an up
            // adapter.
            return mostSuitableIp != null
                ? mostSuitableIp.Address.ToString()
                : "";
        }
    }
}
