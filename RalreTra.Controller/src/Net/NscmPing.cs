using System;
using System.Net;

namespace RalreTra.Controller.Net
{
    /// <summary>
    /// ICMP echo to a device. A ping that can't be sent at all (e.g. no ICMP rights: Mono on Linux
    /// needs root for it, and has no IPv6 echo) counts as no answer.
    /// </summary>
    public static class NscmPing
    {
        /// <summary>
        /// How many times a caller pings a device that is rebooting before giving up.
        /// </summary>
        public const int Retries = 30;

        private const int PingTimeout = 2000; // in ms

        /// <summary>
        /// One echo request; true when the device answers within timeout ms.
        /// </summary>
        public static bool SimplePing(IPAddress ipAddress, int timeout)
        {
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    return ping.Send(ipAddress, timeout).Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Ping(IPAddress ipAddress)
        {
            return SimplePing(ipAddress, PingTimeout);
        }
    }
}
