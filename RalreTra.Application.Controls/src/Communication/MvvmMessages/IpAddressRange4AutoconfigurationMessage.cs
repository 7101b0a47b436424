/*
 * MVVM Light message that carries the settings of an IP address range used for autoconfiguration:
 * start and stop addresses, subnet mask, gateway, exclusion flags, a CSV file name, trunk port,
 * VLAN id, prefix length and IPv4/IPv6 flags. All values are fixed at construction and taken as
 * given, with no parsing or validation here.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class IPAddressRange4AutoconfigurationMessage:MessageBase
    {
        /// <summary>
        /// A flag, not a range; the range itself is StartIPAddress to StopIPAddress.
        /// </summary>
        public bool IPAddressRange { get; private set; }
        public string StartIPAddress { get; private set; }
        public string StopIPAddress { get; private set; }
        public string Subnetmask { get; private set; }
        public string Gateway { get; private set; }
        /// <summary>
        /// Three independent exclusion flags, stored as passed.
        /// </summary>
        public bool Exclude_IP_0 { get; private set; }
        public bool Exclude_IP_1 { get; private set; }
        public bool Exclude_IP_255 { get; private set; }
        public string CSVFileName { get; private set; }
        public uint TrunkPort { get; private set; }
        /// <summary>
        /// ushort, so any value from 0 to 65535 fits; nothing narrows it further here.
        /// </summary>
        public ushort VLAN_ID { get; private set; }
        public uint PrefixLength { get; private set; }
        /// <summary>
        /// IPv4 and IPv6 are separate flags; both or neither may be true.
        /// </summary>
        public bool IPv4 { get; private set; }
        public bool IPv6 { get; private set; }

        /// <summary>
        /// Copies each argument into the property of the same meaning; trunkport lands in
        /// TrunkPort.
        /// </summary>
        public IPAddressRange4AutoconfigurationMessage(object sender, bool ipAddressRange, string startIPAddress, string stopIPAddress, string subnetmask, string gateway, bool exclude_IP_0, bool exclude_IP_1, bool exclude_IP_255, string csvFileName, uint trunkport, ushort vlan_ID, uint prefixLength, bool ipv4, bool ipv6)
            : base(sender)
        {
            IPAddressRange = ipAddressRange;
            StartIPAddress = startIPAddress;
            StopIPAddress = stopIPAddress;
            Subnetmask = subnetmask;
            Gateway = gateway;
            Exclude_IP_0 = exclude_IP_0;
            Exclude_IP_1 = exclude_IP_1;
            Exclude_IP_255 = exclude_IP_255;
            CSVFileName = csvFileName;
            TrunkPort = trunkport;
            VLAN_ID = vlan_ID;
            PrefixLength = prefixLength;
            IPv4 = ipv4;
            IPv6 = ipv6;

        }
    }
}
