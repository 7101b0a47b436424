/*
 * Holds the entries of the auto-configuration address dialog as bindable properties and turns them
 * into one message when applied. IPAddressRange and IPv4 are the only stored mode flags; CsvFile
 * and IPv6 are their inverses and raise their change notices through them. Switching the address
 * family rewrites fields that still hold the other family's any address. ApplyCommand runs its
 * checks in a fixed order and stops at the first failure with a CommandValidationException, which
 * the command logs and sends on the messenger instead of closing; only when every check passes
 * does it send the message and close.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog for the address range or CSV file that auto basic configuration hands out. Apply
    /// checks the entries as the WinForms dialog IPAddress_Range4AutoConfiguration does and sends
    /// them to DiscoverLifePaketsViewModel in an IPAddressRange4AutoconfigurationMessage.
    /// </summary>
    public class IPAddress_Range4AutoConfigurationViewModel : ClosableViewModelBase<IPAddress_Range4AutoConfigurationViewModel>
    {
        /// <summary>
        /// Range mode is the default; CSV mode is only the inverse of this flag and is never stored
        /// apart.
        /// </summary>
        private bool _ipAddressRange = true;
        /// <summary>
        /// The four address fields start as the IPv4 any address, which the IPv4 setter turns into
        /// "::" on a switch to IPv6.
        /// </summary>
        private string _startIPAddress = "0.0.0.0";
        private string _stopIPAddress = "0.0.0.0";
        private string _subnetmask = "0.0.0.0";
        private string _gateway = "0.0.0.0";
        private bool _exclude_IP_0;
        private bool _exclude_IP_1;
        private bool _exclude_IP_255;
        private string _csvFileName = string.Empty;
        private int _trunkPort;
        /// <summary>
        /// VLAN 1 by default; being a ushort, it can only fail Apply's VLAN check when it is set to
        /// 0 while a trunk port is chosen.
        /// </summary>
        private ushort _vlan_ID = 1;
        /// <summary>
        /// Sent as it is; Apply does not check it.
        /// </summary>
        private uint _prefixLength = 64;
        private bool _ipv4 = true;

        public IPAddress_Range4AutoConfigurationViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
            // Index 0 is "none", 1 to 16 are the ports.
            TrunkPorts = new[] { "none" }.Concat(Enumerable.Range(1, 16).Select(i => string.Format("Port {0}", i))).ToList();
        }

        public List<string> TrunkPorts { get; private set; }

        public bool IPAddressRange
        {
            get { return _ipAddressRange; }
            // CsvFile is computed from this flag, so its change is raised here as well.
            set { Set(() => IPAddressRange, ref _ipAddressRange, value); RaisePropertyChanged(() => CsvFile); }
        }

        public bool CsvFile
        {
            get { return !IPAddressRange; }
            set { IPAddressRange = !value; }
        }

        public string StartIPAddress
        {
            get { return _startIPAddress; }
            set { Set(() => StartIPAddress, ref _startIPAddress, value); }
        }

        public string StopIPAddress
        {
            get { return _stopIPAddress; }
            set { Set(() => StopIPAddress, ref _stopIPAddress, value); }
        }

        public string Subnetmask
        {
            get { return _subnetmask; }
            set { Set(() => Subnetmask, ref _subnetmask, value); }
        }

        public string Gateway
        {
            get { return _gateway; }
            set { Set(() => Gateway, ref _gateway, value); }
        }

        public bool Exclude_IP_0
        {
            get { return _exclude_IP_0; }
            set { Set(() => Exclude_IP_0, ref _exclude_IP_0, value); }
        }

        public bool Exclude_IP_1
        {
            get { return _exclude_IP_1; }
            set { Set(() => Exclude_IP_1, ref _exclude_IP_1, value); }
        }

        public bool Exclude_IP_255
        {
            get { return _exclude_IP_255; }
            set { Set(() => Exclude_IP_255, ref _exclude_IP_255, value); }
        }

        public string CSVFileName
        {
            get { return _csvFileName; }
            set { Set(() => CSVFileName, ref _csvFileName, value); }
        }

        /// <summary>
        /// The index in TrunkPorts: 0 is none.
        /// </summary>
        public int TrunkPort
        {
            get { return _trunkPort; }
            set { Set(() => TrunkPort, ref _trunkPort, value); }
        }

        public ushort VLAN_ID
        {
            get { return _vlan_ID; }
            set { Set(() => VLAN_ID, ref _vlan_ID, value); }
        }

        public uint PrefixLength
        {
            get { return _prefixLength; }
            set { Set(() => PrefixLength, ref _prefixLength, value); }
        }

        /// <summary>
        /// Fields still holding the "any" address of the other family get that of the new one, as
        /// in the WinForms dialog, so Apply's family check does not refuse untouched defaults.
        /// </summary>
        public bool IPv4
        {
            get { return _ipv4; }
            set
            {
                StartIPAddress = AnyOf(value, StartIPAddress);
                StopIPAddress = AnyOf(value, StopIPAddress);
                Subnetmask = AnyOf(value, Subnetmask);
                Gateway = AnyOf(value, Gateway);
                Set(() => IPv4, ref _ipv4, value);
                // IPv6 is derived from _ipv4, so it needs its own notice.
                RaisePropertyChanged(() => IPv6);
            }
        }

        public bool IPv6
        {
            get { return !IPv4; }
            set { IPv4 = !value; }
        }

        /// <summary>
        /// Sends the entries and closes the dialog; an entry the WinForms dialog refuses is refused
        /// with its message.
        /// </summary>
        public ICommand ApplyCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    // The subnet mask counts only in IPv4 mode; in CSV mode none of the range
                    // checks apply.
                    if (IPAddressRange && (AsIPAddress(StartIPAddress).IsEmptyIPAddress() || AsIPAddress(StopIPAddress).IsEmptyIPAddress() || (IPv4 && AsIPAddress(Subnetmask).IsEmptyIPAddress())))
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorWrongValueIpAddress0);
                    if (IPAddressRange && AsIPAddress(StartIPAddress).ToUint() > AsIPAddress(StopIPAddress).ToUint())
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorWrongValueIpAddressRange);
                    // The subtraction cannot wrap below zero, because the check before it has
                    // already refused a start above the stop.
                    if (IPAddressRange && AsIPAddress(StopIPAddress).ToUint() - AsIPAddress(StartIPAddress).ToUint() > 10000u)
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorWrongValueIpAddressRangeToMuchIp);
                    // File.Exists is false for a null or empty name, so CSV mode without a chosen
                    // file is refused.
                    if (CsvFile && !File.Exists(CSVFileName))
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorCouldNotOpenFile);
                    if (TrunkPort > 0 && VLAN_ID <= 0)
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorWrongValueNoVlanId);
                    if (IPv4 && new[] { StartIPAddress, StopIPAddress, Gateway, Subnetmask }.Any(a => AsIPAddress(a).AddressFamily != AddressFamily.InterNetwork))
                        throw new CommandValidationException(ResourcesMessageBox.mbtIpv4NotValid);
                    // The subnet mask is left out of the IPv6 family check.
                    if (IPv6 && new[] { StartIPAddress, StopIPAddress, Gateway }.Any(a => AsIPAddress(a).AddressFamily != AddressFamily.InterNetworkV6))
                        throw new CommandValidationException(ResourcesMessageBox.mbtIpv6NotValid);

                    // The trunk port list index is cast to uint unchanged; Close runs only if Send
                    // returns, as an exception skips it and leaves the dialog open.
                    Messenger.Default.Send(new IPAddressRange4AutoconfigurationMessage(this, IPAddressRange, StartIPAddress, StopIPAddress, Subnetmask, Gateway, Exclude_IP_0, Exclude_IP_1, Exclude_IP_255, CSVFileName, (uint)TrunkPort, VLAN_ID, PrefixLength, IPv4, IPv6));
                    Close();
                });
            }
        }

        /// <summary>
        /// Text that is no address reads as 0.0.0.0, as in the WinForms address field.
        /// </summary>
        private static IPAddress AsIPAddress(string text)
        {
            IPAddress ip;
            // Surrounding spaces are trimmed first; null text also gives IPAddress.Any.
            return text != null && IPAddress.TryParse(text.Trim(), out ip) ? ip : IPAddress.Any;
        }

        private static string AnyOf(bool ipv4, string text)
        {
            // Returns the new family's any address when the text parses to the other family's any
            // address, and otherwise the text unchanged, so setting the same family again changes
            // nothing.
            return AsIPAddress(text).Equals(ipv4 ? IPAddress.IPv6Any : IPAddress.Any) ? (ipv4 ? IPAddress.Any : IPAddress.IPv6Any).ToString() : text;
        }
    }
}
