/*
 * Reads the basic network setup of a network device over UDP, lets the user edit it, and writes it
 * back. It also keeps a second set of user defaults, which can be loaded from and saved to XML
 * files and copied in either direction. At load the form picks one of two modes: local mode
 * broadcasts on every local network interface, and MAC mode accepts only the reply whose MAC
 * matches Macadress. Reads and writes both run through a modal WaitingProgressForm whose
 * background worker calls BackgroundWorkerDoWork, which returns valid replies keyed by MAC
 * address. FillFormWithResponse shows a reply and stores its protocol version, which then decides
 * which IPv4 and IPv6 fields can be edited, while the SetFieldsBy helpers keep enabled states in
 * step with the checkboxes and combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Converter=RalreTra.Controller.Utils.Converter;

namespace NORVIDOR.gui.BasicConfigurator
{
    public partial class NexConMainForm : Form
    {
        /// <summary>
        /// Shared program settings; it supplies the GUI language and the basic-config folder, and
        /// it holds the last default values, which are restored at load and saved back on close.
        /// </summary>
        private readonly NorvoNia NorvoNia;
        /// <summary>
        /// Replies from the latest read or write, keyed by MAC string; it is cleared before each
        /// request, and duplicate keys are skipped when it is filled.
        /// </summary>
        private readonly IDictionary<string, BasicConfiguratorResponseObject> ResponseList;
        /// <summary>
        /// Set by BackgroundWorkerDoWork on every run, reset to Request_Succeded first and switched
        /// to the password response type if such a reply arrives; BtnWriteClick reads it
        /// afterwards.
        /// </summary>
        private UDP_Response_Config.response_type_Type GlobalResponseType;
        /// <summary>
        /// Decided once in MainFormLoad; it controls the request type, whether the Read button is
        /// shown, the window title, and whether Shown triggers an automatic read.
        /// </summary>
        private bool LocalMode; //if true switch must be found locally
        /// <summary>
        /// The reply chosen by the last read, which also records the local interface it came
        /// through; a write without an explicit target is sent through that interface.
        /// </summary>
        private BasicConfiguratorResponseObject NetworkInterfaceToWrite;
        /// <summary>
        /// Replaced by each SendReadRequest or SendWriteRequest call; the progress and work
        /// handlers reach the dialog through this field, so it must point at the current dialog
        /// before ShowDialog runs.
        /// </summary>
        private WaitingProgressForm WaitingProgressForm;
        /// <summary>
        /// Protocol version of the device shown in the form; it stays 0 until a read succeeds, so
        /// the device IPv6 fields stay disabled through SetFieldsByDhcpIPv6 before that.
        /// </summary>
        private int _deviceProtocolVersion;

        /// <summary>
        /// The caller may set Macadress after construction and before the form loads; MainFormLoad
        /// then normalizes it and picks the mode.
        /// </summary>
        public NexConMainForm(NorvoNia norvoNia)
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            Icon = RalreTra.Controller.Resources.Resources.EditorIcon;
            NorvoNia = norvoNia;
            ResponseList = new Dictionary<string, BasicConfiguratorResponseObject>();
        }

        /// <summary>
        /// Optional MAC address given by the caller; MainFormLoad normalizes it, and BtnWriteClick
        /// temporarily overwrites it in local mode so the worker accepts only the written device's
        /// reply.
        /// </summary>
        public string Macadress { get; set; }

        /// <summary>
        /// Normalizes Macadress and chooses the mode, then wires the handlers, fills the default
        /// controls and attaches validators; the order matters because the change handlers must
        /// already be attached when the default values are set, or the enabled states would not
        /// follow them.
        /// </summary>
        private void MainFormLoad(object sender, EventArgs e)
        {
            if (Macadress != null)
            {
                // A trailing ":MC" marker is cut off before the colons are removed, so
                // "00:11:22:33:44:55:MC" becomes "001122334455".
                if (Macadress.EndsWith(":MC"))
                {
                    Macadress = Macadress.Substring(0, Macadress.Length - 3);
                }
                Macadress = Macadress.Replace(":", "").ToUpper();
                // Any result other than 12 characters long drops the address and falls back to
                // local mode.
                if (Macadress.Length != 12||Macadress.IndexOf("00C029")==0&&Macadress.IndexOf("0011FC")==0)
                {
                    Macadress = string.Empty;
                    LocalMode = true;
                }
                else
                {
                    LocalMode = false;
                }
            }
            else
            {
                // With no address given, the form always works in local mode with an empty MAC,
                // and the worker treats an empty MAC as "accept every device".
                Macadress = string.Empty;
                LocalMode = true;
            }
            Text = string.Format("{0} ({1}) - {2}", ResourcesGlobal.NexCon_ToolName, LocalMode ? ResourcesGlobal.NexCon_Text_LocalMode : ResourcesGlobal.NexCon_Text_MacAddressMode, Resources.ToolName);
            InitRules();
            // The device group stays disabled until FillFormWithResponse has shown a reply, so
            // nothing can be edited or written without a read first.
            fraSWSetup.Enabled = false;
            cboTrunkPort.SelectedIndexChanged += CboTrunkPortSelectedIndexChanged;
            cboTrunkPortDefault.SelectedIndexChanged += CboTrunkPortDefaultSelectedIndexChanged;
            chkDHCP.CheckedChanged += ChkDHCPCheckedChanged;
            chkDHCPDefault.CheckedChanged += ChkDHCPDefaultCheckedChanged;            
            cb_ipv6_address_mode.SelectedIndexChanged += Cb_IPv6_access_mode_SelectedIndexChanged;
            cb_ipv6_access_mode_Default.SelectedIndexChanged += Cb_IPv6_access_mode_Default_SelectedIndexChanged;

            // The default trunk list always offers "none" plus 20 ports, because no device is
            // known yet; the device list is rebuilt from the port count of each reply.
            FillTrunkPort(cboTrunkPortDefault, 20);
            FillIPv6AccessMode(cb_ipv6_access_mode_Default);
            // An empty file name makes FillFormWithDefaults fall back to the values remembered
            // from the last session.
            FillFormWithDefaults(string.Empty);
            teIPAdr.Validating += IpAddressControlIPAddrValidating;
            teGateway.Validating += IpAddressControlIPAddrValidating;
            teMaske.Validating += IpAddressControlIPAddrValidating;
            teIPAdrDefault.Validating += IpAddressControlIPAddrValidating;
            teGatewayDefault.Validating += IpAddressControlIPAddrValidating;
            teMaskeDefault.Validating += IpAddressControlIPAddrValidating;
            teIPv6Addr.Validating += IpV6AdressValidating;
            teIPv6Gateway.Validating += IpV6AdressValidating;
            teIPv6Addr_Default.Validating += IpV6AdressValidating;
            teIPv6Gateway_Default.Validating += IpV6AdressValidating;
            // In MAC mode the device is read automatically when the form is shown, so the manual
            // read button is hidden.
            if (!LocalMode)
            {
                btn_Read.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the default static-address boxes in step with the default DHCP checkbox.
        /// </summary>
        private void ChkDHCPDefaultCheckedChanged(object sender, EventArgs e)
        {
            SetFieldsByDhcp(((CheckBox) sender).Checked, true);
        }

        private void ChkDHCPCheckedChanged(object sender, EventArgs e)
        {
            SetFieldsByDhcp(((CheckBox) sender).Checked, false);
        }

        /// <summary>
        /// Turning IPv4 access on enables every IPv4 control, so the DHCP state is applied again
        /// afterwards; without that step the static-address boxes would stay editable even while
        /// DHCP is checked.
        /// </summary>
        private void chk_IPv4Access_CheckedChanged(object sender, EventArgs e)
        {
            SetFieldsByIPv4Access(((CheckBox) sender).Checked, false);
            if (((CheckBox) sender).Checked)
            {
                SetFieldsByDhcp(chkDHCP.Checked, false);
            }
        }

        /// <summary>
        /// Same sequence as chk_IPv4Access_CheckedChanged, applied to the default group.
        /// </summary>
        private void chk_IPv4Access_Default_CheckedChanged(object sender, EventArgs e)
        {
            SetFieldsByIPv4Access(((CheckBox)sender).Checked, true);
            if (((CheckBox)sender).Checked)
            {
                SetFieldsByDhcp(chkDHCPDefault.Checked, true);
            }
        }
        /// <summary>
        /// Only the "Static IPv6 address" entry, index 2, makes the device IPv6 address, prefix and
        /// gateway boxes editable.
        /// </summary>
        private void Cb_IPv6_access_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFieldsByDhcpIPv6(((ComboBox)sender).SelectedIndex, false);
        }

        private void Cb_IPv6_access_mode_Default_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFieldsByDhcpIPv6(((ComboBox)sender).SelectedIndex, true);
        }

        /// <summary>
        /// Sets input limits that the designer leaves open: text fields take up to 50 characters,
        /// and the management VLAN boxes accept 1 to 65535.
        /// </summary>
        private void InitRules()
        {
            //invoer rules actueller SW Setup
            teUserSWName.MaxLength = 50;
            teStandort.MaxLength = 50;
            teContact.MaxLength = 50;
            nbMgmtVLANID.MinValue = 1;
            nbMgmtVLANID.MaxValue = 65535;
            //invoer rules standard SW Setup
            teUserSWNameDefault.MaxLength = 50;
            teStandortDefault.MaxLength = 50;
            teContactDefault.MaxLength = 50;
            nbMgmtVLANIDDefault.MinValue = 1;
            nbMgmtVLANIDDefault.MaxValue = 65535;
            nbPrefixLength.MinValue = 0;
            nbPrefixLength.MaxValue = 128;
        }

        /// <summary>
        /// Fills the default group from a DefaultValues XML file, using only its first UserDefaults
        /// row; a missing or empty file name restores the last-session values instead.
        /// </summary>
        private void FillFormWithDefaults(string filename)
        {
            if (filename != string.Empty && File.Exists(filename))
            {
                var dv = new DefaultValues();
                try
                {
                    dv.ReadXml(filename);
                    // A file with no rows changes nothing and shows no message.
                    if (dv.UserDefaults.Rows.Count > 0)
                    {
                        var udr = dv.UserDefaults[0];
                        teUserSWNameDefault.Text = udr.IsNameNull() ? string.Empty : udr.Name;
                        teStandortDefault.Text = udr.IsLocationNull() ? string.Empty : udr.Location;
                        teContactDefault.Text = udr.IsContactNull() ? string.Empty : udr.Contact;
                        // A missing IPv4Access value counts as enabled, while a missing DHCP value
                        // counts as disabled.
                        chk_IPv4Access_Default.Checked = udr.IsIPv4AccessNull() || bool.Parse(udr.IPv4Access);
                        chkDHCPDefault.Checked = !udr.IsDHCPENabledNull() && bool.Parse(udr.DHCPENabled);
                        teIPAdrDefault.Text = udr.IsIpAddressNull() ? string.Empty : udr.IpAddress;
                        teMaskeDefault.Text = udr.IsNetmaskNull() ? string.Empty : udr.Netmask;
                        teGatewayDefault.Text = udr.IsGatewayNull() ? string.Empty : udr.Gateway;
                        // Any parse failure or out-of-range combo index throws here and is caught
                        // below, which resets every default to fixed values.
                        cboTrunkPortDefault.SelectedIndex = udr.IsTrunkPortNull() ? 0 : byte.Parse(udr.TrunkPort);
                        nbMgmtVLANIDDefault.Text = udr.IsMgmtVlanIdNull() ? "1" : ushort.Parse(udr.MgmtVlanId).ToString();
                        cb_ipv6_access_mode_Default.SelectedIndex = udr.IsIPv6AddressModeNull() ? 0 : byte.Parse(udr.IPv6AddressMode);
                        teIPv6Addr_Default.Text = udr.IsIPv6AddressNull() ? string.Empty : udr.IPv6Address;
                        teIPv6Gateway_Default.Text = udr.IsIPv6GatewayNull() ? string.Empty : udr.IPv6Gateway;
                        nbPrefixLength_Default.Text = udr.IsPrefixLengthNull() ? "64" : ushort.Parse(udr.PrefixLength).ToString();
                        // If IPv4 is off, all IPv4 controls are disabled; otherwise the DHCP state
                        // alone decides whether the static-address boxes are editable.
                        if (!chk_IPv4Access_Default.Checked)
                        {
                            SetFieldsByIPv4Access(chk_IPv4Access_Default.Checked, true);
                        }
                        else
                        {
                            SetFieldsByDhcp(chkDHCPDefault.Checked, true);
                        }
                        // Replaces any address text that does not parse as the right family with
                        // the matching any-address.
                        CheckDefaultIPAddresses();
                    }
                }
                catch
                {
                    // A corrupt file replaces all defaults with fixed values (not the last-session
                    // ones) after the warning.
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorNexConDefaultValuesCorrupt, filename));
                    SetDefaultValues(false);
                }
            }
            else
            {
                SetDefaultValues(true);
            }
        }

        private void CheckDefaultIPAddresses()
        {
            teIPAdrDefault.Text = CheckIPAddress(teIPAdrDefault.Text, AddressFamily.InterNetwork);
            teMaskeDefault.Text = CheckIPAddress(teMaskeDefault.Text, AddressFamily.InterNetwork);
            teGatewayDefault.Text = CheckIPAddress(teGatewayDefault.Text, AddressFamily.InterNetwork);
            teIPv6Addr_Default.Text = CheckIPAddress(teIPv6Addr_Default.Text, AddressFamily.InterNetworkV6);
            teIPv6Gateway_Default.Text = CheckIPAddress(teIPv6Gateway_Default.Text, AddressFamily.InterNetworkV6);
        }

        private string CheckIPAddress(string ipAddress, AddressFamily addressFamily)
        {
            IPAddress tmpAddress;
            if (!IPAddress.TryParse(ipAddress, out tmpAddress) || tmpAddress.AddressFamily != addressFamily)
            {
                return addressFamily == AddressFamily.InterNetwork ? IPAddress.Any.ToString() : IPAddress.IPv6Any.ToString();
            }
            return ipAddress;
        }

        /// <summary>
        /// With lastValues true, the defaults come from the values stored in NorvoNia; with false,
        /// they get fixed values: placeholder text, IPv4 on, DHCP off, zero addresses, no trunk
        /// port, VLAN 1 and prefix 64.
        /// </summary>
        private void SetDefaultValues(bool lastValues)
        {
            teUserSWNameDefault.Text = lastValues ? NorvoNia.lastBasicConfigName : ResourcesGlobal.Text_Not_Defined;
            teStandortDefault.Text = lastValues ? NorvoNia.lastBasicConfigLocation : ResourcesGlobal.Text_Not_Defined;
            teContactDefault.Text = lastValues ? NorvoNia.lastBasicConfigContact : ResourcesGlobal.Text_Not_Defined;
            chk_IPv4Access_Default.Checked = lastValues ? NorvoNia.lastBasicConfigIPv4Access : true;
            chkDHCPDefault.Checked = lastValues ? NorvoNia.lastBasicConfigDhcpEnable : false;
            teIPAdrDefault.Text = lastValues ? NorvoNia.lastBasicConfigIpAddress : "0.0.0.0";
            teMaskeDefault.Text = lastValues ? NorvoNia.lastBasicConfigNetmask : "0.0.0.0";
            teGatewayDefault.Text = lastValues ? NorvoNia.lastBasicConfigGateway : "0.0.0.0";
            cboTrunkPortDefault.SelectedIndex = lastValues ? NorvoNia.lastBasicConfigTrunkPortNumber : 0;
            nbMgmtVLANIDDefault.Text = lastValues ? NorvoNia.lastBasicConfigMgmtVlanId.ToString() : "1";
            // A stored IPv6 mode outside the five combo entries makes SelectedIndex throw, and the
            // catch then selects index 0.
            try//fallback for old lastBasicConfig files
            {
                cb_ipv6_access_mode_Default.SelectedIndex = lastValues ? NorvoNia.lastBasicConfigIPv6AddressMode : 0;
            }
            catch
            {
                cb_ipv6_access_mode_Default.SelectedIndex = 0;
            }
            teIPv6Addr_Default.Text = lastValues ? NorvoNia.lastBasicConfigIPv6Address : IPAddress.IPv6Any.ToString();
            teIPv6Gateway_Default.Text = lastValues ? NorvoNia.lastBasicConfigIPv6Gateway : IPAddress.IPv6Any.ToString();
            nbPrefixLength_Default.Text = lastValues ? NorvoNia.lastBasicConfigPrefixLength.ToString() : "64";
            // Applies the same enable rules as after loading a file, then replaces any malformed
            // addresses.
            if (!chk_IPv4Access_Default.Checked)
            {
                SetFieldsByIPv4Access(chk_IPv4Access_Default.Checked, true);
            }
            else
            {
                SetFieldsByDhcp(chkDHCPDefault.Checked, true);
            }
            CheckDefaultIPAddresses();
        }

        /// <summary>
        /// Index 0 is the "none" entry, so a VLAN ID is editable only when a trunk port is chosen.
        /// </summary>
        private void CboTrunkPortSelectedIndexChanged(object sender, EventArgs e)
        {
            nbMgmtVLANID.Enabled = ((ComboBox) sender).SelectedIndex != 0;
        }

        private void CboTrunkPortDefaultSelectedIndexChanged(object sender, EventArgs e)
        {
            nbMgmtVLANIDDefault.Enabled = ((ComboBox)sender).SelectedIndex != 0; 
        }

        /// <summary>
        /// Fills a combo with "none" plus p numbered ports, p + 1 items in all, and selects "none";
        /// with p = 8, index 3 is "Port 3".
        /// </summary>
        private void FillTrunkPort(ComboBox cboTrunkPort, int p)
        {
            cboTrunkPort.Items.Clear();
            cboTrunkPort.Items.Add("none");
            for (int i = 1; i <= p; i++)
            {
                cboTrunkPort.Items.Add(string.Format("Port {0}", i));
            }
            cboTrunkPort.SelectedIndex = 0;
        }

        /// <summary>
        /// The entry order is the numeric IPv6 address mode: replies select the entry by
        /// ipv6_address_mode and writes send SelectedIndex, so reordering the items would change
        /// the values exchanged with the device.
        /// </summary>
        private void FillIPv6AccessMode(ComboBox cb_IPv6_Address_Mode)
        {   
            cb_IPv6_Address_Mode.Items.Clear();
            cb_IPv6_Address_Mode.Items.Clear();
            cb_IPv6_Address_Mode.Items.Add("Disable IPv6 access");
            cb_IPv6_Address_Mode.Items.Add("DHCPv6");
            cb_IPv6_Address_Mode.Items.Add("Static IPv6 address");
            cb_IPv6_Address_Mode.Items.Add("Stateless autoconfiguration RFC2462");
            cb_IPv6_Address_Mode.Items.Add("Private stateless autoconfiguration RFC3041");
            cb_IPv6_Address_Mode.SelectedIndex = 0;
        }
        
        private void BtnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Locks the action buttons and shows a wait cursor while ReadDevices runs; afterwards each
        /// button is enabled if it was enabled before or was enabled by a successful read, so an
        /// empty or cancelled read never disables buttons that were usable.
        /// </summary>
        private void ReadDevice()
        {
            var prevEnabledStateBtnWrite = btn_Write.Enabled;
            var prevEnabledStateBtnCopyDefaults = btn_CopyDefaults.Enabled;
            var prevEnabledStateBtnCopyDeviceSetup = btn_CopyDeviceSetup.Enabled;
            Cursor = Cursors.WaitCursor;
            btn_Read.Enabled = false;
            btn_Write.Enabled = false;
            btn_CopyDefaults.Enabled = false;
            btn_CopyDeviceSetup.Enabled = false;
            ReadDevices();
            btn_Read.Enabled = true;
            btn_Write.Enabled = btn_Write.Enabled || prevEnabledStateBtnWrite;
            btn_CopyDefaults.Enabled = btn_CopyDefaults.Enabled || prevEnabledStateBtnCopyDefaults;
            btn_CopyDeviceSetup.Enabled = btn_CopyDeviceSetup.Enabled || prevEnabledStateBtnCopyDeviceSetup;
            Cursor = Cursors.Default;
        }

        private void BtnReadClick(object sender, EventArgs e)
        {
            ReadDevice();
        }

        /// <summary>
        /// Shows a device reply in the info and setup groups and stores its protocol version, which
        /// gates the IPv4 access toggle and the IPv6 fields; the setup group and the copy and write
        /// buttons are enabled only at the end.
        /// </summary>
        private void FillFormWithResponse(UDP_Response_Config response)
        {
            _deviceProtocolVersion = response.protocol_version;
            teSWTyp.Text = Converter.CharArr2String(response.eeprom.GBez);
            teErzNr.Text = Converter.CharArr2String(response.eeprom.EZNum);
            teSerienNr.Text = Converter.CharArr2String(response.eeprom.Serie);
            // Device types 0x30 and 0x31 take the serial number from Num, and every other type
            // takes it from Num6.
            teLfdNr.Text = response.eeprom.DType == 0x30 || response.eeprom.DType == 0x31
                               ? Converter.CharArr2String(response.eeprom.Num)
                               : Converter.CharArr2String(response.eeprom.Num6);
            teSWName.Text = response.switch_sw_version;
            teMacAdr.Text = Converter.MacAddrChar2String(response.eeprom.MacAdr);
            teUserSWName.Text = response.switch_name;
            teStandort.Text = response.switch_location;
            teContact.Text = response.switch_contact;
            // For protocol versions below 65524 the IPv4 access box is forced checked and locked;
            // from 65524 on it is editable and checked when ipv4_mode is 0.
            if (_deviceProtocolVersion < 65524)
            {
                chk_IPv4Access.Checked = true;
                chk_IPv4Access.Enabled = false;
            }
            else
            {
                chk_IPv4Access.Enabled = true;
                chk_IPv4Access.Checked = response.ipv4_mode == 0;
            }
            chkDHCP.Checked = response.dhcp_enable == 1;
            teIPAdr.Text = response.ip_adress;
            teMaske.Text = response.ip_netmask;
            teGateway.Text = response.ip_gateway;
            // Below version 65523 the IPv6 mode combo is locked; SetFieldsByDhcpIPv6 below also
            // keeps the address, prefix and gateway boxes disabled for such devices.
            if (_deviceProtocolVersion < 65523)
            {
                teIPv6Addr.Enabled = false;
                nbPrefixLength.Enabled = false;
                teIPv6Gateway.Enabled = false;
                cb_ipv6_address_mode.Enabled = false;
            }
            else
            {
                cb_ipv6_address_mode.Enabled = true;
            }
            // The IPv6 mode list is rebuilt before the reply's mode is selected, and selecting the
            // mode fires the change handler.
            FillIPv6AccessMode(cb_ipv6_address_mode);
            teIPv6Addr.Text = response.IPv6IPAddress;
            nbPrefixLength.Text = response.ipv6_prefix_length.ToString();
            teIPv6Gateway.Text = response.IPv6GatewayIP;
            cb_ipv6_address_mode.SelectedIndex = response.ipv6_address_mode;
            // The trunk list is rebuilt from the device's port count before the reply's trunk
            // index is selected, so an index above number_of_ports would throw here.
            FillTrunkPort(cboTrunkPort, response.number_of_ports);
            cboTrunkPort.SelectedIndex = response.trunk_port_number;
            nbMgmtVLANID.Text = response.mgmt_vlan_id.ToString();
            nbMgmtVLANID.Enabled = response.trunk_port_number != 0;
            fraSWSetup.Enabled = true;
            // Applies the IPv4 access or DHCP enable rules after all values are set, because the
            // value assignments above may have fired handlers in between.
            if (!chk_IPv4Access.Checked)
            {
                SetFieldsByIPv4Access(chk_IPv4Access.Checked, false);
            }
            else
            {
                SetFieldsByDhcp(chkDHCP.Checked, false);
            }
            SetFieldsByDhcpIPv6(cb_ipv6_address_mode.SelectedIndex, false);
            btn_CopyDefaults.Enabled = true;
            btn_CopyDeviceSetup.Enabled = true;
            btn_Write.Enabled = true;
            teUserSWName.Focus();
        }

        /// <summary>
        /// DHCP on disables the static IPv4 address, netmask and gateway boxes of the chosen group,
        /// and DHCP off enables them; the DHCP checkbox itself is left alone.
        /// </summary>
        private void SetFieldsByDhcp(bool @checked, bool defaultFields)
        {
            if (!defaultFields)
            {
                teIPAdr.Enabled = !@checked;
                teMaske.Enabled = !@checked;
                teGateway.Enabled = !@checked;
            }
            else
            {
                teIPAdrDefault.Enabled = !@checked;
                teMaskeDefault.Enabled = !@checked;
                teGatewayDefault.Enabled = !@checked;
            }
        }

        /// <summary>
        /// The default group ignores the device version, so its static fields are editable whenever
        /// index 2 is chosen; for the device group, index 2 with version 65522 still gives disabled
        /// fields.
        /// </summary>
        private void SetFieldsByDhcpIPv6(int index, bool defaultFields)
        {
            var enabled = index == 2 && (_deviceProtocolVersion >= 65523 || defaultFields);
            if (!defaultFields)
            {
                teIPv6Addr.Enabled = enabled;
                nbPrefixLength.Enabled = enabled;
                teIPv6Gateway.Enabled = enabled;
            }
            else
            {
                teIPv6Addr_Default.Enabled = enabled;
                nbPrefixLength_Default.Enabled = enabled;
                teIPv6Gateway_Default.Enabled = enabled;
            }
        }

        /// <summary>
        /// Enables or disables the DHCP checkbox and all static IPv4 boxes together; callers apply
        /// the DHCP rule afterwards when access is on.
        /// </summary>
        private void SetFieldsByIPv4Access(bool @checked, bool defaultFields)
        {
            if (!defaultFields)
            {
                chkDHCP.Enabled = @checked;
                teIPAdr.Enabled = @checked;
                teMaske.Enabled = @checked;
                teGateway.Enabled = @checked;
            }
            else
            {
                chkDHCPDefault.Enabled = @checked;
                teIPAdrDefault.Enabled = @checked;
                teMaskeDefault.Enabled = @checked;
                teGatewayDefault.Enabled = @checked;
            }
        }

        /// <summary>
        /// Accepts text that parses as an IPv6 address, turns empty text into "::", and otherwise
        /// shows an error and cancels validation, which keeps focus in the box.
        /// </summary>
        private void IpV6AdressValidating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox) sender;
            var input = tb.Text;
            IPAddress tmpAddress;
            if (IPAddress.TryParse(input, out tmpAddress))
            {
                if (tmpAddress.AddressFamily != AddressFamily.InterNetworkV6)
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                }
            }
            else
            {
                if (input == string.Empty)
                {
                    tb.Text = IPAddress.IPv6None.ToString();
                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                }
            }
        }

        private void IpAddressControlIPAddrValidating(object sender, CancelEventArgs e)
        {
            var ipac = (TextBox) sender;
            var input = ipac.Text;
            IPAddress tmpAddress;
            if (IPAddress.TryParse(input, out tmpAddress))
            {
                if (tmpAddress.AddressFamily != AddressFamily.InterNetwork)
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv4 Address");
                    e.Cancel = true;
                }
            }
            else
            {
                if (input == string.Empty)
                {
                    ipac.Text = IPAddress.Any.ToString();
                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv4 Address");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Builds the read request, runs it through SendReadRequest and acts on the number of
        /// replies: none shows a message (and closes the form in MAC mode), one is shown directly,
        /// and several let the user pick one in a DeviceList dialog.
        /// </summary>
        private void ReadDevices()
        {
            //Create Request
            var request = new UDP_Request_Config_Read_MAC();
            // Local mode sends request type 30 without a MAC, and MAC mode sends type 32 carrying
            // the target MAC.
            if (LocalMode)
            {//send Broadcast Request with Macaddress 000000:000000 (Device must be Local!!!)
                request.request_type = 30;
            }
            else
            {//send direct Request
                request.request_type = 32;
                request.MAC_Addr_ASCII = Macadress;
            }
            //Send Request
            ResponseList.Clear();
            foreach (var entry in SendReadRequest(request))
            {
                if (!ResponseList.ContainsKey(entry.Key))
                {
                    ResponseList.Add(entry);
                }
            }
            //Handle Result
            if (ResponseList.Count == 0)
            {
                //Keine Geraete Entdeckt
                if (LocalMode)
                {
                    MessageBoxes.ShowInfo(ResourcesMessageBox.mbtErrrorNexConNoDevices);
                }
                else
                {
                    MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtErrorNexConMacModeNoDevice, Converter.MacAddrWithColon(Macadress)));
                    // In MAC mode there is nothing else to configure, so the form closes after
                    // reporting that the device was not found.
                    Close();
                }
            }
            else if (ResponseList.Count == 1)
            {
                //Ein Gerät entdeckt -> hole Daten
                foreach (var entry in ResponseList)
                {
                    FillFormWithResponse(entry.Value.UDPResponseConfig);
                    toolStripStatusLabel1.Text = string.Format(ResourcesGlobal.TextUsedNetworkInterface, entry.Value.NetworkDeviceIpAdress,
                                                               entry.Value.NetworkDeviceDescription);
                    NetworkInterfaceToWrite = entry.Value;
                }
            }
            else
            {
                //mehr als ein Gerät entdeckt -> Frage Anwender welches Gerät bearbeitet werden soll
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtNexConMoreThanOneSwitchDetected);
                var fDeviceList = new DeviceList(ResponseList);
                fDeviceList.ShowDialog();
                // Closing the list without a choice leaves the form and NetworkInterfaceToWrite
                // unchanged.
                if (fDeviceList.SelectedDevice != null)
                {
                    FillFormWithResponse(fDeviceList.SelectedDevice.UDPResponseConfig);
                    toolStripStatusLabel1.Text = string.Format(ResourcesGlobal.TextUsedNetworkInterface,
                                                               fDeviceList.SelectedDevice.NetworkDeviceIpAdress,
                                                               fDeviceList.SelectedDevice.NetworkDeviceDescription);
                    NetworkInterfaceToWrite = fDeviceList.SelectedDevice;
                }
            }
        }

        /// <summary>
        /// Runs a read through a new modal progress dialog and returns its worker's result; if the
        /// result is missing or not a dictionary, for example after a cancel, the call returns an
        /// empty dictionary instead.
        /// </summary>
        public IDictionary<string, BasicConfiguratorResponseObject> SendReadRequest(UDP_Request_Config_Read_MAC request)
        {
            WaitingProgressForm = new WaitingProgressForm();
            WaitingProgressForm.Text = string.Format("{0} (Read/Write Device) - {1}",ResourcesGlobal.NexCon_ToolName, Resources.ToolName);
            WaitingProgressForm.BackgroundWorker.DoWork += BackgroundWorkerDoWork;
            WaitingProgressForm.BackgroundWorker.ProgressChanged += BackgroundWorkerProgressChanged;
            // The worker receives an object array: the action first and the request second, with
            // an optional target reply third for writes.
            WaitingProgressForm.DoWorkEventArgs = new object[] { BackgroundAction.Read, request };
            WaitingProgressForm.ShowDialog();

            return WaitingProgressForm.RunWorkerCompletedEventArgsResult as IDictionary<string, BasicConfiguratorResponseObject> ?? new Dictionary<string, BasicConfiguratorResponseObject>();
        }

        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress is capped at 100 before it is shown, and the status text is passed as the
            // user state.
            WaitingProgressForm.ProgressBar.Value = e.ProgressPercentage > 100 ? 100 : e.ProgressPercentage;
            WaitingProgressForm.Label.Text = (string) e.UserState;
        }

        /// <summary>
        /// Runs on the dialog's worker: it picks the interfaces, sends the serialized request on
        /// each one, and gathers valid replies keyed by MAC string into e.Result.
        /// </summary>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var context = (object[]) e.Argument;
            var action = (BackgroundAction) context[0];
            BasicConfiguratorResponseObject bcro = null;
            if (context.Length == 3)
            {
                bcro = (BasicConfiguratorResponseObject) context[2];
            }

            // Resource strings used for the status texts and messages are looked up on this
            // thread, so it takes the GUI language from the settings.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(NorvoNia.GuiLanguage);

            var devices = new Dictionary<string, BasicConfiguratorResponseObject>();

            //Prepare Request
            IDictionary<string, NetworkDevice> networkDevices;
            // A read goes out on every local network interface; a write uses only the interface of
            // the given reply, or of NetworkInterfaceToWrite when none is given.
            if (action == BackgroundAction.Read)
            {
                networkDevices = NetUtils.GetMyLocalNetworkDevices();
            }
            else
            {
                networkDevices = new Dictionary<string, NetworkDevice>(1);
                var networkdevice = new NetworkDevice();
                if(bcro != null)
                {
                    networkdevice.IPAddress = bcro.NetworkDeviceIpAdress;
                    networkdevice.Description = bcro.NetworkDeviceDescription;    
                }
                else
                {
                    networkdevice.IPAddress = NetworkInterfaceToWrite.NetworkDeviceIpAdress;
                    networkdevice.Description = NetworkInterfaceToWrite.NetworkDeviceDescription;
                }                
                networkDevices.Add(networkdevice.IPAddress, networkdevice);
            }

            //send request via all gevices
            GlobalResponseType = UDP_Response_Config.response_type_Type.Request_Succeded;
            // cnt starts at -1 so the first pass uses index 0.
            var cnt = -1;
            var breakOut = false;
            foreach (var networkdevicePair in networkDevices)
            {
                cnt++;
                //Check if Cancel Button is pressed
                if (WaitingProgressForm.BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                //Report Progress
                var progress = (int) ((((decimal) (cnt + 1))/networkDevices.Count)*100);
                var statusText = action == BackgroundAction.Read
                                     ? string.Format(ResourcesGlobal.TextReadingViaNetworkInterface,
                                                     networkdevicePair.Value.Description, networkdevicePair.Value.IPAddress)
                                     : string.Format(ResourcesGlobal.TextWritingViaNetworkInterface,
                                                     networkdevicePair.Value.Description, networkdevicePair.Value.IPAddress);
                WaitingProgressForm.BackgroundWorker.ReportProgress(progress, statusText);

                //Send Request for every Network device
                ReturnCodes returnCodes;
                // The request is sent to the interface address and the reply packets are
                // collected, with the same UDP port used for sending and receiving.
                var receiveUdpPackages = UDPBroadcast.SendXReceiveToBroadcastIp(IPAddress.Parse(networkdevicePair.Key),
                                                                                NscmUDPClient.UDPPort, NscmUDPClient.UDPPort,
                                                                                StructLayoutSerializer.RawSerialize(
                                                                                    context[1]),
                                                                                300, out returnCodes);
                // A failing interface shows a warning and is skipped, and the loop goes on with
                // the next one.
                if (returnCodes == ReturnCodes.NoInterfaceFound)
                {
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorNexConNoInterfaceFound, networkdevicePair.Key));
                }
                else if (returnCodes == ReturnCodes.Exception)
                {
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorNexConInterface, networkdevicePair.Key));
                }
                else
                {
                    //evaluate received Devices
                    for (int i = 0; i < receiveUdpPackages.Count; i++)
                    {
                        var titem =
                            (UDP_Response_Config)
                            StructLayoutSerializer.RawDeserializeBasicConfiguratorResponseObject(receiveUdpPackages[i], typeof (UDP_Response_Config));
                        // A reply counts only if it has vendor value 266, the success response
                        // type and a protocol version of at least 65522.
                        if (titem != null && titem.vendor_value == 266 &&
                            titem.response_type == (byte) UDP_Response_Config.response_type_Type.Request_Succeded && titem.protocol_version >= 65522)
                        {//received Valid Response
                            var bcfo = new BasicConfiguratorResponseObject
                                           {
                                               UDPResponseConfig = titem,
                                               NetworkDeviceIpAdress = networkdevicePair.Value.IPAddress,
                                               NetworkDeviceDescription = networkdevicePair.Value.Description
                                           };

                            // With an empty Macadress every distinct device is collected;
                            // otherwise only the reply whose colon-free MAC equals Macadress is
                            // kept, and the search then stops on all interfaces.
                            if (Macadress == string.Empty &&
                                !devices.ContainsKey(Converter.MacAddrChar2String(titem.eeprom.MacAdr)))
                            {//Modus: Suche aller Geräteserie im lokalen Netzwerk
                                devices.Add(Converter.MacAddrChar2String(titem.eeprom.MacAdr), bcfo);
                            }
                            else if (Macadress != string.Empty && Macadress ==
                                     Converter.MacAddrWithoutColon(
                                         Converter.MacAddrChar2String(titem.eeprom.MacAdr)) &&
                                     !devices.ContainsKey(Converter.MacAddrChar2String(titem.eeprom.MacAdr)))
                            {//Modus: Suche einer Bestimmten MAC-Adresse im lokalen Netzwerk
                                devices.Add(Converter.MacAddrChar2String(titem.eeprom.MacAdr), bcfo);
                                breakOut = true;
                                break;
                            }
                        }
                        else if (titem == null)
                        {//Gerät hat Passwort und liefert dementsprechende Rückmeldung
                            var tpassworditem =
                                (UDP_Response_Config_PASSWORD_NOT_DEFAULT)
                                StructLayoutSerializer.RawDeserialize(receiveUdpPackages[i],
                                                                      typeof (UDP_Response_Config_PASSWORD_NOT_DEFAULT));
                            if (tpassworditem != null && tpassworditem.vendor_value == 266 &&
                                tpassworditem.response_type ==
                                (byte) UDP_Response_Config.response_type_Type.Requsest_Succeded_PW_NOT_Default)
                            {//valid Password Response
                                // A device reporting a non-default password ends the whole run
                                // with an empty result, and GlobalResponseType then tells the
                                // caller why.
                                GlobalResponseType =
                                    UDP_Response_Config.response_type_Type.Requsest_Succeded_PW_NOT_Default;
                                devices.Clear();
                                breakOut = true;
                                break; //Abbruch
                            }
                        }
                    }
                    if (breakOut)
                    {
                        break;
                    }
                }
            }

            e.Result = devices;
        }

        /// <summary>
        /// Copies the default group into the device group, and each assignment fires the matching
        /// change handler, so enabled states follow the copied values.
        /// </summary>
        private void BtnCopyDefaultsClick(object sender, EventArgs e)
        {
            teUserSWName.Text = teUserSWNameDefault.Text;
            teStandort.Text = teStandortDefault.Text;
            teContact.Text = teContactDefault.Text;
            // The IPv4 access value is copied only when the device's protocol version allows
            // toggling it.
            if(chk_IPv4Access.Enabled)
            {
                chk_IPv4Access.Checked = chk_IPv4Access_Default.Checked;
            }
            chkDHCP.Checked = chkDHCPDefault.Checked;
            teIPAdr.Text = teIPAdrDefault.Text;
            teMaske.Text = teMaskeDefault.Text;
            teGateway.Text = teGatewayDefault.Text;
            // A default trunk port the device does not have is skipped; for example, index 12 on
            // an 8-port device (9 items) keeps the current selection.
            if (cboTrunkPortDefault.SelectedIndex <= cboTrunkPort.Items.Count - 1)
            {
                cboTrunkPort.SelectedIndex = cboTrunkPortDefault.SelectedIndex;
            }
            nbMgmtVLANID.Text = nbMgmtVLANIDDefault.Text;
            cb_ipv6_address_mode.SelectedIndex = cb_ipv6_access_mode_Default.SelectedIndex;
            teIPv6Addr.Text = teIPv6Addr_Default.Text;
            teIPv6Gateway.Text = teIPv6Gateway_Default.Text;
            nbPrefixLength.Text = nbPrefixLength_Default.Text;
        }

        /// <summary>
        /// Checks the netmask, builds a write request from the device group, sends it through the
        /// interface of the last read and reports the outcome; a successful write reloads the form
        /// from the device's reply.
        /// </summary>
        private void BtnWriteClick(object sender, EventArgs e)
        {
            // A zero netmask is refused only while the field is editable, so it passes when DHCP
            // or disabled IPv4 access has locked the field.
            if (teMaske.Enabled && teMaske.Text == "0.0.0.0")
            {
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtWrrorWrongNetmask, "0.0.0.0"));
                return;
            }
            // In local mode the device's own MAC is put into Macadress for the duration of the
            // write, so the worker accepts only this device's reply; it is cleared again at the
            // end.
            if (LocalMode)
            {
                Macadress = Converter.MacAddrWithoutColon(teMacAdr.Text);
            }
            //Create Request
            var request = new UDP_Request_Config_Write
                              {
                                  request_type = 31,
                                  protocol_version = 0xFFF4,
                                  MAC_Addr_ASCII = teMacAdr.Text,
                                  switch_name = teUserSWName.Text, 
                                  switch_location = teStandort.Text, 
                                  switch_contact = teContact.Text,
                                  ipv4_mode = (byte) (chk_IPv4Access.Checked ? 0 : 1),
                                  dhcp_enable = (byte) (chkDHCP.Checked ? 1 : 0),
                                  ip_adress = teIPAdr.TextAsIPAddressNumber,
                                  ip_netmask = teMaske.TextAsIPAddressNumber,
                                  ip_gateway = teGateway.TextAsIPAddressNumber,
                                  trunk_port_number = (byte) cboTrunkPort.SelectedIndex,
                                  mgmt_vlan_id = ushort.Parse(nbMgmtVLANID.Text),
                                  IPv6IPAddress = teIPv6Addr.Text,
                                  ipv6_address_mode = (byte) cb_ipv6_address_mode.SelectedIndex,
                                  ipv6_prefix_length = byte.Parse(nbPrefixLength.Text),
                                  IPv6GatewayIP = teIPv6Gateway.Text
                              };
            //Send Request
            ResponseList.Clear();
            foreach (var entry in SendWriteRequest(request))
            {
                if (!ResponseList.ContainsKey(entry.Key))
                {
                    ResponseList.Add(entry);
                }
            }
            //Handle Result
            if (GlobalResponseType == UDP_Response_Config.response_type_Type.Request_Succeded && ResponseList.Count == 0)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtErrorTimeoutNoDevices);
            }
            else if (GlobalResponseType == UDP_Response_Config.response_type_Type.Requsest_Succeded_PW_NOT_Default)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtErrorNexConCantWritePassword);
            }
            else if (GlobalResponseType == UDP_Response_Config.response_type_Type.Request_Succeded &&
                     ResponseList.Count == 1)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtWriteSuccesful);
                //Fill form
                foreach (var entry in ResponseList)
                {
                    FillFormWithResponse(entry.Value.UDPResponseConfig);
                    break;
                }
            }
            // In MAC mode Write is disabled after each attempt, whatever its result.
            if (LocalMode)
            {
                Macadress = string.Empty;
            }
            else
            {
                btn_Write.Enabled = false;
            }
        }

        /// <summary>
        /// Same flow as SendReadRequest, but with the write action; an explicit target reply makes
        /// the worker send through that reply's interface instead of NetworkInterfaceToWrite.
        /// </summary>
        public IDictionary<string, BasicConfiguratorResponseObject> SendWriteRequest(UDP_Request_Config_Write request, BasicConfiguratorResponseObject bcro = null)
        {
            WaitingProgressForm = new WaitingProgressForm();
            WaitingProgressForm.Text = Text;
            WaitingProgressForm.BackgroundWorker.DoWork += BackgroundWorkerDoWork;
            WaitingProgressForm.BackgroundWorker.ProgressChanged += BackgroundWorkerProgressChanged;
            if(bcro != null)
            {
                WaitingProgressForm.DoWorkEventArgs = new object[] { BackgroundAction.Write, request, bcro };    
            }
            else
            {
                WaitingProgressForm.DoWorkEventArgs = new object[] { BackgroundAction.Write, request };    
            }
            
            WaitingProgressForm.ShowDialog();

            return WaitingProgressForm.RunWorkerCompletedEventArgsResult as IDictionary<string, BasicConfiguratorResponseObject> ?? new Dictionary<string, BasicConfiguratorResponseObject>();
        }

        /// <summary>
        /// Runs the automatic MAC-mode read only after the form is shown, and Application.DoEvents
        /// first handles pending window messages, such as painting, before the blocking read
        /// starts.
        /// </summary>
        private void NexConMainFormShown(object sender, EventArgs e)
        {
            if (!LocalMode)
            {
                //programm von außen gestartet, stelle Connection zu Geraet her
                Application.DoEvents();
                ReadDevice();
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the defaults as they are; any other result loads the chosen
        /// file through FillFormWithDefaults.
        /// </summary>
        private void BtnLoadDefaultsClick(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Title = string.Format("Open {0} file", ResourcesGlobal.BasicConfigs);
            ofd.Filter = string.Format("{0} files (*.xml)|*.xml", ResourcesGlobal.BasicConfigs);
            ofd.InitialDirectory = NorvoNia.basicConfigPath;
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            FillFormWithDefaults(ofd.FileName);
        }

        /// <summary>
        /// Stores the default group as a single UserDefaults row; booleans are written with
        /// bool.ToString, which the bool.Parse calls in FillFormWithDefaults read back, and combo
        /// selections are stored as index numbers.
        /// </summary>
        private void BtnSaveDefaultsClick(object sender, EventArgs e)
        {
            var dv = new DefaultValues();
            var udr = dv.UserDefaults.NewUserDefaultsRow();
            udr.Name = teUserSWNameDefault.Text;
            udr.Location = teStandortDefault.Text;
            udr.Contact = teContactDefault.Text;
            udr.IPv4Access = chk_IPv4Access_Default.Checked.ToString();
            udr.DHCPENabled = chkDHCPDefault.Checked.ToString();
            udr.IpAddress = teIPAdrDefault.Text;
            udr.Netmask = teMaskeDefault.Text;
            udr.Gateway = teGatewayDefault.Text;
            udr.TrunkPort = cboTrunkPortDefault.SelectedIndex.ToString();
            udr.MgmtVlanId = nbMgmtVLANIDDefault.Text;
            udr.IPv6Address = teIPv6Addr_Default.Text;
            udr.IPv6Gateway = teIPv6Gateway_Default.Text;
            udr.PrefixLength = nbPrefixLength_Default.Text;
            udr.IPv6AddressMode = cb_ipv6_access_mode_Default.SelectedIndex.ToString();
            dv.UserDefaults.AddUserDefaultsRow(udr);
            var sfd = new SaveFileDialog();
            sfd.Title = string.Format("Save as {0} file", ResourcesGlobal.BasicConfigs);
            sfd.Filter = string.Format("{0} files (*.xml)|*.xml", ResourcesGlobal.BasicConfigs);
            sfd.InitialDirectory = NorvoNia.basicConfigPath;
            if (sfd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // A write error is reported as a warning and the form's defaults stay unchanged.
            try
            {
                dv.WriteXml(sfd.FileName);
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorCantWriteFile, ex.Message));
            }
        }

        /// <summary>
        /// Saves the default group into NorvoNia so that the next SetDefaultValues(true) call can
        /// restore it.
        /// </summary>
        private void NexConMainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            NorvoNia.lastBasicConfigName = teUserSWNameDefault.Text;
            NorvoNia.lastBasicConfigLocation = teStandortDefault.Text;
            NorvoNia.lastBasicConfigContact = teContactDefault.Text;
            NorvoNia.lastBasicConfigIPv4Access = chk_IPv4Access_Default.Checked;
            NorvoNia.lastBasicConfigDhcpEnable = chkDHCPDefault.Checked;
            NorvoNia.lastBasicConfigIpAddress = teIPAdrDefault.Text;
            NorvoNia.lastBasicConfigNetmask = teMaskeDefault.Text;
            NorvoNia.lastBasicConfigGateway = teGatewayDefault.Text;
            NorvoNia.lastBasicConfigTrunkPortNumber = (byte) cboTrunkPortDefault.SelectedIndex;
            NorvoNia.lastBasicConfigMgmtVlanId = ushort.Parse(nbMgmtVLANIDDefault.Text);
            // A combo with nothing selected reports -1, which is stored as mode 0.
            NorvoNia.lastBasicConfigIPv6AddressMode = (cb_ipv6_access_mode_Default.SelectedIndex >= 0
                                                               ? (byte) cb_ipv6_access_mode_Default.SelectedIndex
                                                               : (byte) 0);
            NorvoNia.lastBasicConfigIPv6Address = teIPv6Addr_Default.Text;
            NorvoNia.lastBasicConfigIPv6Gateway = teIPv6Gateway_Default.Text;
            // A prefix text that does not parse as a byte is stored as 0.
            byte out_val= 0;
            byte.TryParse(nbPrefixLength_Default.Text, out out_val);
            NorvoNia.lastBasicConfigPrefixLength = out_val;
        }

        /// <summary>
        /// Overwrites every default with the device values only after the user confirms; the change
        /// handlers then update the default group's enabled states.
        /// </summary>
        private void BtnCopyDeviceSetupClick(object sender, EventArgs e)
        {
            var dresult = MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtQuestionOverwriteDefaults);
            if (dresult == DialogResult.Yes)
            {
                teUserSWNameDefault.Text = teUserSWName.Text;
                teStandortDefault.Text = teStandort.Text;
                teContactDefault.Text = teContact.Text;
                chk_IPv4Access_Default.Checked = chk_IPv4Access.Checked;
                chkDHCPDefault.Checked = chkDHCP.Checked;
                teIPAdrDefault.Text = teIPAdr.Text;
                teMaskeDefault.Text = teMaske.Text;
                teGatewayDefault.Text = teGateway.Text;
                cboTrunkPortDefault.SelectedIndex = cboTrunkPort.SelectedIndex;
                nbMgmtVLANIDDefault.Text = nbMgmtVLANID.Text;
                cb_ipv6_access_mode_Default.SelectedIndex = cb_ipv6_address_mode.SelectedIndex;
                teIPv6Addr_Default.Text = teIPv6Addr.Text;
                teIPv6Gateway_Default.Text = teIPv6Gateway.Text;
                nbPrefixLength_Default.Text = nbPrefixLength.Text;
            }
        }

        #region nested type BackgroundAction

        /// <summary>
        /// Tells BackgroundWorkerDoWork whether to query all local interfaces (Read) or only one
        /// target interface (Write), and which status text to show.
        /// </summary>
        private enum BackgroundAction
        {
            Read,
            Write,
        } ;

        #endregion
    }
}
