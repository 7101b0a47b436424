using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace RalreTra.Controller.Utils
{
    public static class IpRangeHelper
    {
        #region Public Static Methods

        /// <summary>
        /// Determines whether or not the ip address is in the specified range of ip addresses.
        /// </summary>
        /// <param name="ip">The ip address to compare.</param>
        /// <param name="lower">The lower bound ip address of the range to compare against.</param>
        /// <param name="upper">The upper bound ip address of the range to compare against.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public static bool InRange2(this IPAddress ip, IPAddress lower, IPAddress upper)
        {
            // Mixed families return false rather than comparing integers built from different byte
            // layouts.
            if (!HasSameAddressFamily(ip, lower, upper))
            {
                return false;
            }

            // Both bounds are inclusive; if lower is above upper no address matches.
            return CompareAddressBytes(ip, lower) >= 0
                && CompareAddressBytes(ip, upper) <= 0;
        }

        private static int CompareAddressBytes(IPAddress a, IPAddress b)
        {
            byte[] x = a.GetAddressBytes();
            byte[] y = b.GetAddressBytes();
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] != y[i])
                    return x[i].CompareTo(y[i]);
            }
            return 0;
        }

        private static bool HasSameAddressFamily(IPAddress ip, IPAddress lower, IPAddress upper)
        {
            // Eliminate IPv4 to IPv6 and visa versa comparisons.
            return lower.AddressFamily == upper.AddressFamily
                && ip.AddressFamily == lower.AddressFamily;
        }

        public static bool IpExistsInOneOfRanges(string ipAddress, List<Tuple<IPAddress, IPAddress>> ipRanges)
        {
            // The address string is parsed once per range, and an unparsable string throws
            // FormatException from IPAddress.Parse.
            return ipRanges.Any(item => InRange2(IPAddress.Parse(ipAddress), item.Item1, item.Item2));
        }

        public static bool IsValidIpAddress(string ipAddress)
        {
            // Whitespace-only input is rejected before TryParse sees it.
            if (string.IsNullOrEmpty(ipAddress) || string.IsNullOrWhiteSpace(ipAddress))
                return false;

            IPAddress address;
            return IPAddress.TryParse(ipAddress, out address);
        }

        public static int GetLastByte(this IPAddress address)
        {
            return address.GetAddressBytes().Last();
        }
        #endregion
    }
}
