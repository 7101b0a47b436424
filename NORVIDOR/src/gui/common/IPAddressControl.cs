using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Text box for one IP address. Its text is also offered as an address and, for IPv4, as the
    /// number the configuration stores (0xC0A8010A for 192.168.1.10). The input is checked by the
    /// forms that use it (Validating); text they let go that is no address of an accepted family
    /// is then replaced by the address the field held when it was entered, else by the address it
    /// reads as (TextAsIPAddress), so the field holds addresses.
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

        private AcceptedAddressFamilyValues acceptedAddressFamily = AcceptedAddressFamilyValues.Both;
        private int maxLength = 32767;

        public AcceptedAddressFamilyValues AcceptedAddressFamily
        {
            get { return acceptedAddressFamily; }
            set { acceptedAddressFamily = value; MaxLength = maxLength; }
        }

        /// <summary>
        /// A limit below the 45 characters of the longest IPv6 text (such as the 15 of an IPv4
        /// address) holds only while the field takes IPv4 alone, whichever is set first; 0 is none.
        /// </summary>
        public override int MaxLength
        {
            set { maxLength = value; base.MaxLength = value > 0 && value < 45 && acceptedAddressFamily != AcceptedAddressFamilyValues.IPv4 ? 45 : value; }
        }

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

        private string enteredText;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            enteredText = Text;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel && !HoldsAddress(Text))
                Text = HoldsAddress(enteredText) ? enteredText : TextAsIPAddress.ToString();
        }

        private bool HoldsAddress(string text)
        {
            IPAddress ip;
            return text != null && IPAddress.TryParse(text.Trim(), out ip) && IsAccepted(ip.AddressFamily);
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
