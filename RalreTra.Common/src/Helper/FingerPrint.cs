/*
 * Computes a hex SHA-256 string that identifies this machine, through one shared instance. The
 * hash covers the machine name, processor count, OS version and the addresses of all non-loopback
 * adapters. The first read of CalculatedValue runs Calculate; later reads reuse the stored string,
 * so adapter or OS changes made after that are not seen until the process restarts.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace RalreTra.Common.Helper
{
    /// <summary>
    /// Identifies this machine to the server: a hash of its name, processor count, OS and network
    /// adapter addresses, worked out once on first use.
    /// </summary>
    public sealed class FingerPrint
    {
        /// <summary>
        /// Lazy&lt;T&gt; is thread-safe by default, so concurrent first reads of Instance still
        /// build only one object.
        /// </summary>
        private static readonly Lazy<FingerPrint> _instance = new Lazy<FingerPrint>(() => new FingerPrint());
        private readonly Lazy<string> _calculatedValue = new Lazy<string>(Calculate);

        private FingerPrint()
        {
        }

        public static FingerPrint Instance
        {
            get { return _instance.Value; }
        }

        public string CalculatedValue
        {
            get { return _calculatedValue.Value; }
        }

        private static string Calculate()
        {
            // Sorting the address strings makes the hash independent of the order in which the OS
            // lists its adapters.
            var macs = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .OrderBy(m => m);
            string data = string.Join("|", new[] { Environment.MachineName, Environment.ProcessorCount.ToString(), Environment.OSVersion.ToString() }.Concat(macs));
            using (var sha = SHA256.Create())
            {
                // BitConverter gives "AB-12-…", so removing the dashes leaves 64 uppercase hex
                // characters for the 32-byte hash.
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(data))).Replace("-", string.Empty);
            }
        }
    }
}
