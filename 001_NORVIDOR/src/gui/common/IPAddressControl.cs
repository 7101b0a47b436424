using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Text box for one IP address. Its text is also offered as an address and, for IPv4, as the
    /// number the configuration stores (0xC0A8010A for 192.168.1.10). The input is checked by the
    /// forms that use it (Validating).
    /// </summary>
    public class IPAddressControl : TextBox
    {
        /// <summary>
        /// The address families the field takes.
        /// </summary>
        public enum AcceptedAddressFamilyValues
        {
            IPv4,
            IPv6,
            Both
        }

        public AcceptedAddressFamilyValues AcceptedAddressFamily { get; set; } = AcceptedAddressFamilyValues.Both;

        /// <summary>
        /// Text that is no address of an accepted family reads as the "any" address of the field's
        /// family (IPv4 unless only IPv6 is accepted). The "any" addresses come back as the
        /// IPAddress.Any and IPAddress.IPv6Any instances themselves.
        /// </summary>
        public IPAddress TextAsIPAddress
        {
            get
            {
                IPAddress ip;
                if (IPAddress.TryParse(Text.Trim(), out ip) && IsAccepted(ip.AddressFamily))
                {
                    if (ip.Equals(IPAddress.Any)) return IPAddress.Any;
                    if (ip.Equals(IPAddress.IPv6Any)) return IPAddress.IPv6Any;
                    return ip;
                }
                return AcceptedAddressFamily == AcceptedAddressFamilyValues.IPv6 ? IPAddress.IPv6Any : IPAddress.Any;
            }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        /// <summary>
        /// 0 for text that is no IPv4 address. Setting 0 on an IPv6-only field gives "::".
        /// </summary>
        public uint TextAsIPAddressNumber
        {
            get
            {
                var ip = TextAsIPAddress;
                return ip.AddressFamily == AddressFamily.InterNetwork ? ip.ToUint() : 0u;
            }
            set
            {
                Text = (AcceptedAddressFamily == AcceptedAddressFamilyValues.IPv6 && value == 0u ? IPAddress.IPv6Any : value.FromUint()).ToString();
            }
        }

        private bool IsAccepted(AddressFamily family)
        {
            switch (AcceptedAddressFamily)
            {
                case AcceptedAddressFamilyValues.IPv4:
                    return family == AddressFamily.InterNetwork;
                case AcceptedAddressFamilyValues.IPv6:
                    return family == AddressFamily.InterNetworkV6;
                default:
                    return true;
            }
        }
    }
}
