using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace RalreTra.Controller.Classes
{
    public static class IpAddressHelper
    {
        /// <summary>
        /// IPv6 has no broadcast; the device management listens on the all-nodes group instead.
        /// </summary>
        public static IPAddress IPv6Broadcast()
        {
            return IPAddress.Parse(TextDefines.IPV6_MULTICAST);
        }

        /// <summary>
        /// Every address from start to stop, both included, IPv4 or IPv6. Empty when the two are
        /// of different families or start lies above stop.
        /// </summary>
        public static List<string> GenerateIpRange(IPAddress start, IPAddress stop)
        {
            var result = new List<string>();
            byte[] current = start.GetAddressBytes();
            byte[] last = stop.GetAddressBytes();
            if (start.AddressFamily != stop.AddressFamily || Compare(current, last) > 0)
            {
                return result;
            }

            while (true)
            {
                result.Add(new IPAddress(current).ToString());
                if (Compare(current, last) == 0)
                {
                    return result;
                }
                for (int i = current.Length - 1; i >= 0 && ++current[i] == 0; i--)
                {
                }
            }
        }

        private static int Compare(byte[] a, byte[] b)
        {
            return a.Zip(b, (x, y) => x.CompareTo(y)).FirstOrDefault(c => c != 0);
        }
    }
}
