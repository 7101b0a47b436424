using RalreTra.Controller.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Management;

namespace RalreTra.Controller.Utils
{
    /// <summary>
    /// Pairs an up, non-loopback adapter with its IP properties.
    /// </summary>
    public class InterfaceInfo
    {
        public NetworkInterface Interface { get; set; }
        public IPInterfaceProperties IpProperties { get; set; }
    }
    public class NetUtils
    {
        // Returns a list of ALL NetworkDevices known by this PC
        public static IDictionary<string, NetworkDevice> GetMyLocalNetworkDevices()
        {
            // Keyed by IP address string; the first device seen for an address is kept and later
            // ones are skipped.
            IDictionary<string, NetworkDevice> nwList = new Dictionary<string, NetworkDevice>();
            // The setting "DiscoveryInterfaceAddress" names the one interface to use (e.g. 127.0.0.1 for tests).
            string settingsAddress = System.Configuration.ConfigurationManager.AppSettings["DiscoveryInterfaceAddress"];
            if (!string.IsNullOrEmpty(settingsAddress))
            {
                nwList.Add(settingsAddress, new NetworkDevice { IPAddress = settingsAddress, Description = "DiscoveryInterfaceAddress" });
                return nwList;
            }

            // Use WMI to create NetworkDevice information
            ManagementObjectSearcher totalNWCards = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");
            ManagementObjectCollection moc = null;
            try { moc = totalNWCards.Get(); } catch (NotImplementedException) { } // Mono has no WMI: the adapters below alone
            IList<InterfaceInfo> results = new List<InterfaceInfo>();
            // Adapters from NetworkInformation are added first, so they win over WMI entries with
            // the same address.
            foreach (var iface in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                if (iface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;

                var ipProperties = iface.GetIPProperties();
                if (!ipProperties.UnicastAddresses.Any())
                    continue;

                results.Add(new InterfaceInfo
                {
                    Interface = iface,
                    IpProperties = ipProperties
                });

                // Only the first unicast address is used; the index comes from the IPv4 properties
                // when that address is IPv4, otherwise from the IPv6 properties.
                NetworkDevice d = new NetworkDevice
                {
                    IPAddress = (ipProperties.UnicastAddresses.FirstOrDefault() == null) ? string.Empty : ipProperties.UnicastAddresses.FirstOrDefault().Address.ToString(),
                    Description = iface.Description, // NIC description
                    MACAddress = iface.GetPhysicalAddress().ToString(),
                    DefaultIPGateway = (ipProperties.GatewayAddresses.FirstOrDefault() == null) ? string.Empty : ipProperties.GatewayAddresses.FirstOrDefault()?.Address.ToString(),
                    IPSubnet = ipProperties.UnicastAddresses.FirstOrDefault() == null ? string.Empty : ipProperties.UnicastAddresses.FirstOrDefault().IPv4Mask.ToString(),
                    Index = ipProperties.UnicastAddresses.FirstOrDefault() != null && ipProperties.UnicastAddresses.FirstOrDefault().Address.AddressFamily == AddressFamily.InterNetwork
                ? ipProperties.GetIPv4Properties().Index : ipProperties.GetIPv6Properties().Index
                    
                };
                // PhysicalAddress.ToString gives hex digits without separators, so they are
                // reformatted with colons to match the WMI form.
                if (!d.MACAddress.Contains(":"))
                {
                    d.MACAddress = Converter.MacAddrWithColon(d.MACAddress);
                }

                if (!nwList.ContainsKey(d.IPAddress))
                {
                    nwList.Add(d.IPAddress, d);
                }
            }

            if (moc == null)
            {
                return nwList;
            }
            // WMI adapters add devices whose address was not already found above, filling the
            // gateway, subnet and index from WMI fields.
            foreach (ManagementBaseObject mo in moc)
            {
                // There might be virtual drivers or non-IPv4 network interface cards
                if (!(mo is ManagementObject moi))
                {
                    continue;
                }

                // The cast yields null if the WMI property is null, so that case is skipped too.
                string[] ip = (string[])moi["IPAddress"];
                // There are some cases when no IP is there and the next gets an Exception
                if (ip == null || ip.Length == 0)
                {
                    continue; // if no IP, no point of continuing....
                }
                NetworkDevice d = new NetworkDevice
                {
                    IPAddress = ip[0], // take the first, one is enough when there are more than one, might be a virtual NIC
                    Description = (string)moi["Description"], // NIC description
                    MACAddress = (string)moi["MACAddress"]
                };
                string[] netmask = (string[])moi["IPSubnet"];
                if (netmask != null && netmask.Length > 0) d.IPSubnet = netmask[0];

                string[] gateway = (string[])moi["DefaultIPGateway"];
                if (gateway != null && gateway.Length > 0) d.DefaultIPGateway = gateway[0];

                uint index = (uint)moi["Index"];
                // An index of zero leaves the device index at its default.
                if (index > 0)
                {
                    d.Index = (int)index;
                }

                if (!nwList.ContainsKey(d.IPAddress))
                {
                    nwList.Add(d.IPAddress, d);
                }
            }
            return nwList;
        }


        // From: http://stackoverflow.com/questions/17801490/how-to-consistently-get-ip-address-of-the-current-machine
        // Necessary because the WMI queries might return results of one adapter when we run at another (some ugly virtual adapters...)
        public static List<int> GetMyLocalNetworkInterfaceIndexes(bool ipv4)
        {
            var list = new List<int>();
            foreach (var iface in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                if (iface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;

                var ipProperties = iface.GetIPProperties();
                // Any exception from reading the per-family properties skips that adapter instead
                // of failing the whole list.
                try
                {
                    if (ipv4)
                    {
                        var ipv4Properties = ipProperties.GetIPv4Properties();
                        if (ipv4Properties == null)
                            continue;
                        list.Add(ipv4Properties.Index);
                    }
                    else
                    {
                        var ipv6Properties = ipProperties.GetIPv6Properties();
                        if (ipv6Properties == null)
                            continue;
                        list.Add(ipv6Properties.Index);
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return list;
        }
    }
}
