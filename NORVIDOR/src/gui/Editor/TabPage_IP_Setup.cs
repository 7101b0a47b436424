/*
 * Presents a device's IPv4, IPv6 and DHCP/BOOTP download settings as an editor tab page, reading
 * from and writing back to the shared Cfg structure. The first MyTabPage_Load fills the controls
 * from Cfg (InitValues), applies enable/read-only rules (InitRules), hooks the validation handlers
 * (InitEvents) and then applies master-editor settings (InitMaster). The rules run before the
 * handlers are hooked, so filling in values does not trigger the DHCP handler. Access-mode and
 * DHCP changes re-apply those rules and notify the zero-touch tab page. SaveValues copies the
 * controls back into Cfg and, for a master editor, also stores the MAC-address CSV file choices in
 * the IPSetupMaster.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.utils;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Application.Controls.ViewModel.User;

#endregion

namespace NORVIDOR.gui.Editor
{
    public class TabPage_IP_Setup : MyTabPage
    {
        /// <summary>
        /// Shared master configuration: InitMaster reads its MasterConfigValues keys and
        /// SaveMasterValues writes them back.
        /// </summary>
        private readonly IPSetupMaster Master;
        /// <summary>
        /// Looked up at the end of the first load, so it is null while InitValues runs; every use
        /// checks for null first.
        /// </summary>
        private TabPage_ZeroTouchConfiguration TabPageZeroTouchConfiguration;
        /// <summary>
        /// One-way latch: once the user confirms an address change, later validations no longer
        /// ask. It is exposed through HasIPAdressChanged.
        /// </summary>
        private bool IPAdressChanged;
        /// <summary>
        /// Mirrors the DHCP checkbox and decides whether the IPv4 address, mask and gateway fields
        /// are read-only.
        /// </summary>
        private bool UseDHCP;

        /// <summary>
        /// Takes the editor's shared config objects by reference and keeps the master object for
        /// the master-editor path. The MAC file buttons are wired here because the designer does
        /// not wire them.
        /// </summary>
        public TabPage_IP_Setup(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref IPSetupMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            Master = master;

            // Seeded from Cfg before any load, so UseDHCPEvent can apply the right read-only state
            // even before cb_Use_dhcp raises an event.
            UseDHCP = cfg.cfg_All.IPCfg.use_dhcp.IsByteValueTrue();

            // event subscriptions for the MAC address file buttons
            btn_OpenFile.Click += BtnOpenFileClick;
            btn_GetName.Click += BtnGetNameClick;
            btn_OpenFileIPv6.Click += BtnOpenFileIPv6Click;
            btn_GetNameIPv6.Click += BtnGetNameIPv6Click;
        }

        /// <summary>
        /// True after the user has answered Yes to the address-change warning in
        /// IpAddressControlIPAddrValidating.
        /// </summary>
        public bool HasIPAdressChanged
        {
            get { return IPAdressChanged; }
        }

        /// <summary>
        /// Returns false only when InitValues throws. Otherwise it returns the base result.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // The one-time setup runs only while TabDisplayed is false. A later load only repeats
            // the permission check.
            if (!TabDisplayed)
            {
                //fixed IP address: IP address is read-only while DHCP is used
                if ((ipAddress4Net != null) && (ipAddress4Net.ToString() == Resources.FixedIPAddress))
                {
                    ipAddressControl_IP_Addr.ReadOnly = UseDHCP;
                }

                // The Bootp editor type hides the whole IPv4 group.
                groupBoxIPv4Setup.Visible = EditorType != Editor.EditorTypeValues.Bootp;

                // fill in tab values
                try
                {
                    InitValues();
                }
                catch (Exception)
                {
                    // Returning here skips the rules, the event hooks, the master setup and the
                    // zero-touch lookup, so TabPageZeroTouchConfiguration stays null.
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                // init some rules
                InitRules();

                // subscribe events for validation
                InitEvents();

                // init Master (eventually it overrides values set above)
                InitMaster();

                // Fetches the zero-touch tab through the form's delegate via Invoke, so the call
                // runs on the form's UI thread. The cast fails if the delegate returns another
                // type.
                TabPageZeroTouchConfiguration = (TabPage_ZeroTouchConfiguration)editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabZeroTouchConfig);
            }

            // Only in client/server mode. A user whose DeviceEditorPages lack the "IPv4IPv6Setup"
            // code and who is not an admin gets the page's controls disabled.
            if (Globals.ClientServer)
            {
                //first check if current user is assigned to use this page 
                var hasPermission = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "IPv4IPv6Setup") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!hasPermission)
                {
                    EnableControlsToUser(this.Controls, hasPermission);
                }

            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Copies Cfg into the controls. IPv6 and DHCP/BOOTP download mode are filled only when
        /// their capability bits in Global_Cap_9 are set; otherwise their combo boxes stay unbound.
        /// </summary>
        private void InitValues()
        {
            //IPv4
            this.cb_IPv4_Access_Mode.Checked = !Converter.IsByteValueTrue(cfg.cfg_Ext.ipv4_mode);
            // Note the inversion: the access checkbox is checked when ipv4_mode is not a true byte
            // value, and SaveValues writes 0 for checked and 1 for unchecked.
            cb_Use_dhcp.Checked = cfg.cfg_All.IPCfg.use_dhcp.IsByteValueTrue();

            // Cfg stores IPv4 addresses as numbers, and the control takes them as uint.
            ipAddressControl_IP_Addr.TextAsIPAddressNumber = (uint)cfg.cfg_All.IPCfg.IP_Addr;
            ipAddressControl_SN_Mask.TextAsIPAddressNumber = (uint)cfg.cfg_All.IPCfg.SN_Mask;
            ipAddressControl_IP_Dfgw.TextAsIPAddressNumber = (uint)cfg.cfg_All.IPCfg.IP_Dfgw;
            ipAddressControl_DHCP_Server_IP.TextAsIPAddressNumber = (uint)cfg.cfg_Ext.DHCP_Server_IP;

            //IPv6
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 1 << 14))
            {
                groupBoxIPv6Setup.Enabled = true;
                //Cb ipv6_access_mode
                DataTable IPv6_access_mode = new DataTable("ipv6_access_mode");
                IPv6_access_mode.Columns.Add("Text");
                IPv6_access_mode.Columns.Add("Value", typeof (byte));
                cb_ipv6_access_mode.DataSource = IPv6_access_mode;
                cb_ipv6_access_mode.DisplayMember = "Text";
                cb_ipv6_access_mode.ValueMember = "Value";

                //Cb ipv6_access_mode rows, IPv6 enable value 
                IPv6_access_mode.Rows.Add("Disable IPv6 access", 0);
                IPv6_access_mode.Rows.Add("Static IPv6 address", 2);
                IPv6_access_mode.Rows.Add("Stateless autoconfiguration RFC2462", 3);
                IPv6_access_mode.Rows.Add("Private stateless autoconfiguration RFC3041", 4);
                IPv6_access_mode.Rows.Add("DHCPv6", 1);


                // Maps stored mode to row index: 0→0, 2→1, 3→2, 4→3, 1→4. Any other stored value
                // leaves the selection as the binding set it. Setting SelectedIndex raises the
                // designer-wired SelectedIndexChanged handler, which skips the zero-touch update
                // because that page is still null.
                if (cfg.cfg_Ext.ipv6_address_mode == 0)
                {
                    cb_ipv6_access_mode.SelectedIndex = 0;
                }
                else if (cfg.cfg_Ext.ipv6_address_mode == 2)
                {
                    cb_ipv6_access_mode.SelectedIndex = 1;
                }
                else if (cfg.cfg_Ext.ipv6_address_mode == 3)
                {
                    cb_ipv6_access_mode.SelectedIndex = 2;
                }
                else if (cfg.cfg_Ext.ipv6_address_mode == 4)
                {
                    cb_ipv6_access_mode.SelectedIndex = 3;
                }
                else if (cfg.cfg_Ext.ipv6_address_mode == 1)
                {
                    cb_ipv6_access_mode.SelectedIndex = 4;
                }
                //tb_ip_address
                tb_ipv6_ip_address.Text = cfg.cfg_Ext.IPv6AgentIP;
                //tb_ipv6_gateway_address
                tb_ipv6_gateway_address.Text = cfg.cfg_Ext.IPv6GatewayIP;
                //nb_subnet_prefix
                nb_ipv6_subnet_prefix.Text = cfg.cfg_Ext.ipv6_prefix_length.ToString();
                //tb_ipv6_dhcp_server_address
                tb_ipv6_dhcp_server_address.Text = cfg.cfg_Ext.IPv6DHCPServerIP;
                //tb_agent_local_link_ip
                tb_ipv6_agent_local_link_ip.Text = cfg.cfg_Ext.IPv6AgentLocalLinkIP;
            }

            //DHCP/BOOTP/TFTP STRG MODE

            //first check if capability for `DHCP/BOOTP/TFTP STRG MODE` PAGE is available 
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 1 << 4))
            {
                master_ip_setup_bootp_tftp.Enabled = true;
                cb_bootp_tftp.Enabled = true;
                lb_bootp_tftp.Enabled = true;

                //Cb bootp_tftp
                DataTable bootp_tftp = new DataTable("bootp_tftp");
                bootp_tftp.Columns.Add("Text");
                bootp_tftp.Columns.Add("Value", typeof(byte));
                cb_bootp_tftp.DataSource = bootp_tftp;
                cb_bootp_tftp.DisplayMember = "Text";
                cb_bootp_tftp.ValueMember = "Value";

                //Cb bootp_tftp
                bootp_tftp.Rows.Add("Enable TFTP download of config file", 0);
                bootp_tftp.Rows.Add("Disable download", 1);

                //bootp_tftp_download_mode
                if (cfg.cfg_Ext.bootp_tftp_download_mode == 0)
                {
                    cb_bootp_tftp.SelectedIndex = 0;
                }
                else
                {
                    cb_bootp_tftp.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Applies enable and read-only state from the values InitValues just loaded. Some of it is
        /// repeated later by the change handlers.
        /// </summary>
        private void InitRules()
        {
            // Runs after InitValues, so it overrides the capability-based Enabled state of the
            // download-mode combo and label with the IPv4 access checkbox state.
            SetIPv4Controls(cb_IPv4_Access_Mode.Checked);
            if (cb_IPv4_Access_Mode.Checked)
            {
                UseDHCPEvent();
            }
        
           
            // The DHCPv6 server and link-local addresses are shown but never typed in.
            tb_ipv6_dhcp_server_address.ReadOnly = true;
            tb_ipv6_agent_local_link_ip.ReadOnly = true;
            
            // 39 characters fits a full IPv6 text form: 8 groups of 4 hex digits plus 7 colons is
            // 32 + 7 = 39. The designer's limit of 15 only fits IPv4.
            tb_ipv6_ip_address.MaxLength = 39;
            tb_ipv6_gateway_address.MaxLength = 39;
            // Widens the designer's MaxValue of 0 to the legal IPv6 prefix range 0..128.
            nb_ipv6_subnet_prefix.MaxValue = 128;
            nb_ipv6_subnet_prefix.MinValue = 0;
            //enable 
            if (cb_ipv6_access_mode.SelectedIndex == 0)
            {
                tb_ipv6_ip_address.Enabled = false;
                nb_ipv6_subnet_prefix.Enabled = false;
                tb_ipv6_gateway_address.Enabled = false;
                tb_ipv6_agent_local_link_ip.Enabled = false;
            }

            //for Modus 3 oder 4 diese Felder disablen (
            //Stateless autoconfiguration RFC2462
            //Private stateless autoconfiguration RFC3041
            if (cb_ipv6_access_mode.SelectedIndex == 1)
            {
                tb_ipv6_ip_address.ReadOnly = false;
            }
            else
            {
                tb_ipv6_ip_address.ReadOnly = true;
            }

            // The autoconfiguration and DHCPv6 modes (indices 2–4) make prefix and gateway
            // read-only.
            if (cb_ipv6_access_mode.SelectedIndex == 2
                || cb_ipv6_access_mode.SelectedIndex == 3
                || cb_ipv6_access_mode.SelectedIndex == 4)
            {
                nb_ipv6_subnet_prefix.ReadOnly = true;
                tb_ipv6_gateway_address.ReadOnly = true;
            }
            else
            {
                nb_ipv6_subnet_prefix.ReadOnly = false;
                tb_ipv6_gateway_address.ReadOnly = false;
            }
            
        }

        /// <summary>
        /// Hooked only after InitValues and InitRules, so loading values does not fire these
        /// handlers. The IPv4 mask and gateway share one validator.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(Controls);

            cb_Use_dhcp.CheckedChanged += CbUseDHCPCheckedChanged;
            ipAddressControl_IP_Addr.Validating += IpAddressControlIPAddrValidating;
            ipAddressControl_SN_Mask.Validating += TabIpAddressControl_Validating;
            ipAddressControl_IP_Dfgw.Validating += TabIpAddressControl_Validating;
            tb_ipv6_ip_address.Validating += IpV6AdressValidating;
            tb_ipv6_gateway_address.Validating += IpV6GatewayValidating;
        }

        /// <summary>
        /// Does nothing for an Undefined editor. Master editors also get the recursive
        /// master-checkbox setup. Every other type swaps the IPv4/IPv6 address fields for the
        /// MAC-address CSV file path controls and hides the DHCP server fields.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Undefined)
            {
                return;
            }
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                // Sets up the master checkboxes before the stored file settings below are applied.
                RecursiveInitMaster(Controls, Master);
            }
            // Get IP from File
            this.ipAddressControl_IP_Addr.Visible = false;
            this.label_Get_IPAddress_ByMACFromFile.Visible = true;
            this.tb_editor_IpAddress.Visible = true;
            this.btn_OpenFile.Visible = true;
            this.btn_GetName.Visible = true;

            this.label_Get_IPv6Address_ByMACFromFile.Visible = true;
            this.tb_editor_Ipv6Address.Visible = true;
            this.btn_OpenFileIPv6.Visible = true;
            this.btn_GetNameIPv6.Visible = true;

            this.ipAddressControl_DHCP_Server_IP.Visible = false;
            this.label_DHCP_Server_IP.Visible = false;

            this.tb_ipv6_ip_address.Visible = false;
            this.lb_ipv6_dhcp_address.Visible = false;
            this.tb_ipv6_dhcp_server_address.Visible = false;

            // set value in txt-Box
            if (Master.MasterConfigValues.ContainsKey("value_ip_File"))
            {
                tb_editor_IpAddress.Text = (string)Master.MasterConfigValues["value_ip_File"];
            }

            // set if options is to use
            if (Master.MasterConfigValues.ContainsKey("value_ip_GetFromFile"))
            {
                SetMasterIpSetup(Boolean.Parse(Master.MasterConfigValues["value_ip_GetFromFile"].ToString()));
            }
            else
            {
                // With no stored flag, the netmask and gateway checkboxes follow the current state
                // of the address-from-file checkbox.
                SetMasterIpSetup(master_ip_setup_IPv4Address.Checked);
            }

            if (Master.MasterConfigValues.ContainsKey("value_ipv6_File"))
            {
                tb_editor_Ipv6Address.Text = (string)Master.MasterConfigValues["value_ipv6_File"];
            }

            if (Master.MasterConfigValues.ContainsKey("value_ipv6_GetFromFile"))
            {
                SetMasterIpv6Setup(Boolean.Parse(Master.MasterConfigValues["value_ipv6_GetFromFile"].ToString()));
            }
            else
            {
                SetMasterIpv6Setup(master_ip_setup_IPv6Address.Checked);
            }
        }

        /// <summary>
        /// Records the MAC file settings in Master and then calls Master.Save_Values. A family's
        /// keys are written only when its path box is non-empty, so clearing a path leaves the old
        /// stored path and flag unchanged.
        /// </summary>
        private void SaveMasterValues()
        {
            // save Values into Datastructure
            RecursiveSaveMasterValues(Controls, Master);

            if (tb_editor_IpAddress.Text != string.Empty)
            {
                //if not present add value
                if (!Master.MasterConfigValues.ContainsKey("value_ip_File"))
                {
                    // Add is used only when the key is missing, because Add throws on a duplicate
                    // key.
                    Master.MasterConfigValues.Add("value_ip_File", tb_editor_IpAddress.Text);
                }
                else
                {
                    Master.MasterConfigValues["value_ip_File"] = tb_editor_IpAddress.Text;
                }
                //if not present add value
                if (!Master.MasterConfigValues.ContainsKey("value_ip_GetFromFile"))
                {
                    //set value only to true if the checkbox input is checked
                    Master.MasterConfigValues.Add("value_ip_GetFromFile", master_ip_setup_IPv4Address.Checked && !String.IsNullOrEmpty(tb_editor_IpAddress.Text));
                }
                else
                {
                    //set value only to true if the checkbox input is checked
                    Master.MasterConfigValues["value_ip_GetFromFile"] = master_ip_setup_IPv4Address.Checked && !String.IsNullOrEmpty(tb_editor_IpAddress.Text);
                }
            }

            //IPv6
            if (tb_editor_Ipv6Address.Text != string.Empty)
            {
                //if not present add value
                if (!Master.MasterConfigValues.ContainsKey("value_ipv6_File"))
                {
                    Master.MasterConfigValues.Add("value_ipv6_File", tb_editor_Ipv6Address.Text);
                }
                else
                {
                    Master.MasterConfigValues["value_ipv6_File"] = tb_editor_Ipv6Address.Text;
                }
                //if not present add value
                if (!Master.MasterConfigValues.ContainsKey("value_ipv6_GetFromFile"))
                {
                    //set value only to true if the checkbox input is checked
                    Master.MasterConfigValues.Add("value_ipv6_GetFromFile", (master_ip_setup_IPv6Address.Checked && !String.IsNullOrEmpty(tb_editor_Ipv6Address.Text)));
                }
                else
                {
                    //set value only to true if the checkbox input is checked
                    Master.MasterConfigValues["value_ipv6_GetFromFile"] = (master_ip_setup_IPv6Address.Checked && !String.IsNullOrEmpty(tb_editor_Ipv6Address.Text));
                }
            }

            // Persists the master data after both families' keys are updated.
            Master.Save_Values();
        }

        /// <summary>
        /// Writes controls back into Cfg in the same layout InitValues reads. IPv6 and download
        /// mode are written only under the same capability bits.
        /// </summary>
        public override void SaveValues()
        {
            //IPv4 Access Mode
            cfg.cfg_Ext.ipv4_mode = cb_IPv4_Access_Mode.Checked ? (byte)0 : (byte)1;
           
            cfg.cfg_All.IPCfg.use_dhcp = cb_Use_dhcp.Checked ? (byte)1 : (byte)0;
            cfg.cfg_All.IPCfg.IP_Addr = (uint)ipAddressControl_IP_Addr.TextAsIPAddressNumber;
            cfg.cfg_All.IPCfg.SN_Mask = (uint)ipAddressControl_SN_Mask.TextAsIPAddressNumber;
            cfg.cfg_All.IPCfg.IP_Dfgw = (uint)ipAddressControl_IP_Dfgw.TextAsIPAddressNumber;

            //IPv6 Config
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 1 << 14))
            {
                cfg.cfg_Ext.IPv6AgentIP = tb_ipv6_ip_address.Text;
                cfg.cfg_Ext.IPv6GatewayIP = tb_ipv6_gateway_address.Text;
                cfg.cfg_Ext.IPv6DHCPServerIP = tb_ipv6_dhcp_server_address.Text;

                // Byte.Parse throws if the prefix text is empty or not a number in 0..255.
                cfg.cfg_Ext.ipv6_prefix_length = Byte.Parse(nb_ipv6_subnet_prefix.Text);
                // Unboxes the byte from the table's typed Value column, so a row must be selected.
                cfg.cfg_Ext.ipv6_address_mode = (byte)cb_ipv6_access_mode.SelectedValue;
            }

            //DHCP/BOOTP/TFTP STRG MODE
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 1 << 4))
            {
                // Same unboxing as the IPv6 mode: 0 enables TFTP download, 1 disables it.
                cfg.cfg_Ext.bootp_tftp_download_mode = (byte)cb_bootp_tftp.SelectedValue;
            }

            // Only master editors store the file-based settings.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }

        /// <summary>
        /// With DHCP in use, address, mask and gateway come from the server, so all three are
        /// read-only. Without DHCP all three are editable.
        /// </summary>
        private void UseDHCPEvent()
        {
            //fixed IP address: IP address is read-only while DHCP is used
            if ((ipAddress4Net != null) && (ipAddress4Net.ToString() == Resources.FixedIPAddress))
            {
                ipAddressControl_IP_Addr.ReadOnly = UseDHCP;
            }

            // This assignment applies regardless of the fixed-address check above.
            ipAddressControl_IP_Addr.ReadOnly = UseDHCP;
            ipAddressControl_SN_Mask.ReadOnly = UseDHCP;
            ipAddressControl_IP_Dfgw.ReadOnly = UseDHCP;
        }

        #region Events

        /// <summary>
        /// Takes the new state from the sender checkbox. It then passes both DHCP and "DHCPv6
        /// selected" (index 4) to the zero-touch page, which may override its own controls.
        /// </summary>
        private void CbUseDHCPCheckedChanged(object sender, EventArgs e)
        {
            UseDHCP = ((CheckBox)sender).Checked;
            UseDHCPEvent();
            if (TabPageZeroTouchConfiguration != null)
            {
                TabPageZeroTouchConfiguration.OverrideZeroTouchControls(UseDHCP, cb_ipv6_access_mode.SelectedIndex == 4);
            }
        }

        /// <summary>
        /// A valid IPv6 address also triggers the address-change warning. That call's result is
        /// ignored here, so declining the warning reverts the text but does not cancel focus. An
        /// IPv4 address or unparsable text cancels focus and clears bEditorValuesValid.
        /// </summary>
        private void IpV6AdressValidating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            var ip_string = tb.Text;
            //check for valid ipv6 address 
            IPAddress ip;

            if (IPAddress.TryParse(ip_string, out ip))
            {
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    //this is the valid ipv6 Address
                    //we must now check if value is different than in agent and ask if user wants to change
                    this.IpAddressControlIPAddrValidating();

                    bEditorValuesValid = true;

                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                    bEditorValuesValid = false;
                }

            }
            else
            {
                //if no value is inputted set default value for ipv6 address
                if (ip_string == "")
                {
                    tb.Text = "::";
                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                    bEditorValuesValid = false;
                }
            }
        }

        /// <summary>
        /// Same checks as the address validator, without the change warning.
        /// </summary>
        public void IpV6GatewayValidating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            var ip_string = tb.Text;
            //check for valid ipv6 address 
            IPAddress ip;

            if (IPAddress.TryParse(ip_string, out ip))
            {
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    //this is the valid ipv6 Address
                    bEditorValuesValid = true;

                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                    bEditorValuesValid = false;
                }

            }
            else
            {
                //if no value is inputted set default value for ipv6 address
                if (ip_string == "")
                {
                    tb.Text = "::";
                }
                else
                {
                    MessageBoxes.ShowEntryError("This is not a valid IPv6 Address");
                    e.Cancel = true;
                    bEditorValuesValid = false;
                }
            }
        }
        /// <summary>
        /// Blocks leaving the IPv4 address field when the user declines the change. The result also
        /// drives the tab's overall validity flag.
        /// </summary>
        private void IpAddressControlIPAddrValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = !IpAddressControlIPAddrValidating();
            bEditorValuesValid = !e.Cancel;
        }

        //Bug 234 NORVIDOR Firmware alert of ip-address changes
        public bool IpAddressControlIPAddrValidating()
        {

            // After one confirmed change the user is not asked again while this tab lives.
            if (!IPAdressChanged)
            {
                // Applies only to the Undefined editor type. For that type ipAddress4Net must not
                // be null, since it is dereferenced right after the type test. The fixed address
                // and an unchanged address never prompt.
                if ((EditorType == Editor.EditorTypeValues.Undefined)
                    && (ipAddress4Net.AddressFamily == AddressFamily.InterNetwork)
                    && (ipAddress4Net.ToString() != Resources.FixedIPAddress)
                    && (ipAddress4Net.ToString() != ipAddressControl_IP_Addr.Text))
                {
                    if (MessageBox.Show(ResourcesMessageBox.mbtIpAddressChanged,
                        ResourcesMessageBox.mbTitelWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        // Declining restores the address loaded from Cfg.
                        ipAddressControl_IP_Addr.TextAsIPAddressNumber = (uint)cfg.cfg_All.IPCfg.IP_Addr;
                        return false;
                    }
                    IPAdressChanged = true;
                }

                // When the current address is IPv6, its text is compared with the IPv6 address box
                // instead of the IPv4 control.
                if ((EditorType == Editor.EditorTypeValues.Undefined)
                    && (ipAddress4Net.AddressFamily == AddressFamily.InterNetworkV6)
                    && (ipAddress4Net.ToString() != tb_ipv6_ip_address.Text))
                {
                    if (MessageBox.Show(ResourcesMessageBox.mbtIpAddressChanged,
                        ResourcesMessageBox.mbTitelWarning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        tb_ipv6_ip_address.Text = cfg.cfg_Ext.IPv6AgentIP;
                    }
                    else
                    {
                        IPAdressChanged = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Wired by the designer, so it also runs while InitValues selects the initial row. Index 0
        /// disables every IPv6 field, including the file controls, and returns before the
        /// zero-touch update.
        /// </summary>
        private void cb_ipv6_access_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //enable 
            if (cb_ipv6_access_mode.SelectedIndex == 0)
            {
                tb_ipv6_ip_address.Enabled = false;
                nb_ipv6_subnet_prefix.Enabled = false;
                tb_ipv6_gateway_address.Enabled = false;
                tb_ipv6_agent_local_link_ip.Enabled = false;

                this.label_Get_IPv6Address_ByMACFromFile.Enabled = false;
                this.btn_GetNameIPv6.Enabled = false;
                this.btn_OpenFileIPv6.Enabled = false;
                this.tb_editor_Ipv6Address.Enabled = false;
                return;
            }
            else
            {
                tb_ipv6_ip_address.Enabled = true;
                nb_ipv6_subnet_prefix.Enabled = true;
                tb_ipv6_gateway_address.Enabled = true;
                tb_ipv6_agent_local_link_ip.Enabled = true;

                this.label_Get_IPv6Address_ByMACFromFile.Enabled = true;
                this.btn_GetNameIPv6.Enabled = true;
                this.btn_OpenFileIPv6.Enabled = true;
                this.tb_editor_Ipv6Address.Enabled = true;
            }

            //for Modus 3 oder 4 diese Felder disablen (
            //Stateless autoconfiguration RFC2462
            //Private stateless autoconfiguration RFC3041
            if (cb_ipv6_access_mode.SelectedIndex == 1)
            {
                tb_ipv6_ip_address.ReadOnly = false;
            }
            else
            {
                tb_ipv6_ip_address.ReadOnly = true;
            }

            if (cb_ipv6_access_mode.SelectedIndex == 2
                || cb_ipv6_access_mode.SelectedIndex == 3
                || cb_ipv6_access_mode.SelectedIndex == 4)
            {
                nb_ipv6_subnet_prefix.ReadOnly = true;
                tb_ipv6_gateway_address.ReadOnly = true;
            }
            else
            {
                nb_ipv6_subnet_prefix.ReadOnly = false;
                tb_ipv6_gateway_address.ReadOnly = false;
            }


            // Index 4 is the DHCPv6 row, and the zero-touch page is told whether it is selected.
            if (TabPageZeroTouchConfiguration != null)
            {
                TabPageZeroTouchConfiguration.OverrideZeroTouchControls(UseDHCP, cb_ipv6_access_mode.SelectedIndex == 4);
            }
        }

        #endregion

        // Change Masters Checkboxes if needed.
        private void master_ip_setup_IPv4Address_CheckedChanged(object sender, EventArgs e)
        {
            SetMasterIpSetup(this.master_ip_setup_IPv4Address.Checked);
        }

        private void master_ip_setup_IPv6Address_CheckedChanged(object sender, EventArgs e)
        {
            SetMasterIpv6Setup(this.master_ip_setup_IPv6Address.Checked);
        }

        /// <summary>
        /// When the IPv4 address comes from the CSV file, netmask and gateway come from that file
        /// too. Their master checkboxes are cleared and locked; otherwise they become selectable
        /// again.
        /// </summary>
        public void SetMasterIpSetup(bool masterIPv4Address)
        {
            if (masterIPv4Address)
            {
                this.master_ip_setup_ipv4_netmask.Checked = false;
                this.master_ip_setup_ipv4_gateway.Checked = false;
                this.master_ip_setup_ipv4_netmask.Enabled = false; // Defines there value could be master config.
                this.master_ip_setup_ipv4_gateway.Enabled = false;
            }
            else
            {
                this.master_ip_setup_ipv4_netmask.Enabled = true;
                this.master_ip_setup_ipv4_gateway.Enabled = true;
            }
        }

        /// <summary>
        /// IPv6 counterpart of SetMasterIpSetup, for the subnet prefix and gateway master
        /// checkboxes.
        /// </summary>
        public void SetMasterIpv6Setup(bool masterIPv6Address)
        {
            if (masterIPv6Address)
            {
                this.master_ip_setup_ipv6_subnet_prefix.Checked = false;
                this.master_ip_setup_ipv6_gateway.Checked = false;
                this.master_ip_setup_ipv6_subnet_prefix.Enabled = false; // Defines there value could be master config.
                this.master_ip_setup_ipv6_gateway.Enabled = false;
            }
            else
            {
                this.master_ip_setup_ipv6_subnet_prefix.Enabled = true;
                this.master_ip_setup_ipv6_gateway.Enabled = true;
            }
        }

        // File-Button was clicked
        private void BtnGetNameClick(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.Filter = "MAC Address File (*.csv, *.txt)|*.csv;*.txt|All files (*.*)|*.*";
            

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tb_editor_IpAddress.Text = openFileDialog.FileName;
            }
        }

        private void BtnGetNameIPv6Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.Filter = "MAC Address File (*.csv, *.txt)|*.csv;*.txt|All files (*.*)|*.*";


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tb_editor_Ipv6Address.Text = openFileDialog.FileName;
            }
        }

        // Open-Button was clicked
        void BtnOpenFileClick(object sender, EventArgs e)
        {
            if (File.Exists(this.tb_editor_IpAddress.Text))
            {
                Execute.StartNotepadOrLogwindowViaFilename(this.tb_editor_IpAddress.Text, ref norvoNia, "CSV MAC Address");
            }
            else
            {
                MessageBoxes.ShowError(ResourcesMessageBox.mbtMsvFileMissing);
            }
        }

        void BtnOpenFileIPv6Click(object sender, EventArgs e)
        {
            if (File.Exists(this.tb_editor_Ipv6Address.Text))
            {
                Execute.StartNotepadOrLogwindowViaFilename(this.tb_editor_Ipv6Address.Text, ref norvoNia, "CSV MAC Address");
            }
            else
            {
                MessageBoxes.ShowError(ResourcesMessageBox.mbtMsvFileMissing);
            }
        }

        /// <summary>
        /// Wired by the designer, so it also fires when InitValues checks the box.
        /// </summary>
        private void cb_IPv4_Access_Mode_CheckedChanged(object sender, EventArgs e)
        {
            SetIPv4Controls(cb_IPv4_Access_Mode.Checked);
            if (cb_IPv4_Access_Mode.Checked)
            {
                // Re-applies the DHCP read-only state, because enabling the controls does not
                // restore it.
                UseDHCPEvent();
            }
        }

        /// <summary>
        /// Toggles every IPv4 input and label, plus the DHCP checkbox and download-mode row. The
        /// DHCP server address field itself is not touched.
        /// </summary>
        private void SetIPv4Controls(bool enabled)
        {
            cb_Use_dhcp.Enabled = enabled;
            lb_bootp_tftp.Enabled = enabled;
            cb_bootp_tftp.Enabled = enabled;

            //ipv4 settings
            label_IP_Addr.Enabled = enabled;
            ipAddressControl_IP_Addr.Enabled = enabled; 
            label_Get_IPAddress_ByMACFromFile.Enabled = enabled;
            btn_GetName.Enabled = enabled;
            btn_OpenFile.Enabled = enabled;
            tb_editor_IpAddress.Enabled = enabled;
            label_Netmask_IPv4.Enabled = enabled;
            ipAddressControl_SN_Mask.Enabled = enabled;
            label_Gateway_IPv4.Enabled = enabled;
            ipAddressControl_IP_Dfgw.Enabled = enabled;
            label_DHCP_Server_IP.Enabled = enabled;
        }

        #region Designer

        /// <summary>
        /// Designer-created controls. Names starting with master_ are master checkboxes, hidden by
        /// default.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxIPv4Setup;
        private MasterCheckBox master_ip_setup_ipv4_dhcp;
        private Label label_DHCP_Server_IP;
        private Label label_Gateway_IPv4;
        private Label label_Netmask_IPv4;
        private Label label_IP_Addr;
        private CheckBox cb_Use_dhcp;
        private MasterCheckBox master_ip_setup_ipv4_netmask;
        private MasterCheckBox master_ip_setup_ipv4_gateway;
        private IPAddressControl ipAddressControl_IP_Addr;
        private IPAddressControl ipAddressControl_SN_Mask;
        private IPAddressControl ipAddressControl_IP_Dfgw;
        private IPAddressControl ipAddressControl_DHCP_Server_IP;
        private GroupBox groupBoxIPv6Setup;
        private MasterCheckBox master_ip_setup_ipv6_access_mode;
        private Label lb_ipv6_subet_prefix_length;
        private Label lb_ipv6_address;
        private Label lb_ipv6_mode;
        private Label lb_ipv6_dhcp_address;
        private Label lb_ipv6_gateway;
        private NumberBox nb_ipv6_subnet_prefix;
        private Label lb_ipv6_subet_prefix_length_allowed;
        private ComboBox cb_ipv6_access_mode;
        private Label label1;
        private ComboBox cb_bootp_tftp;
        private Label lb_bootp_tftp;
        private MasterCheckBox master_ip_setup_bootp_tftp;
        private MasterCheckBox master_ip_setup_IPv4Address;
        private Label label_Get_IPAddress_ByMACFromFile;
        private Button btn_OpenFile;
        private Button btn_GetName;
        private TextBox tb_editor_IpAddress;
        private MasterCheckBox master_ip_setup_IPv4_Access_Mode;
        private CheckBox cb_IPv4_Access_Mode;
        /// <summary>
        /// These IPv6 boxes are IPAddressControl instances that accept IPv6. The validators cast
        /// them to TextBox, which requires IPAddressControl to derive from TextBox.
        /// </summary>
        private IPAddressControl tb_ipv6_ip_address;
        private IPAddressControl tb_ipv6_agent_local_link_ip;
        private IPAddressControl tb_ipv6_dhcp_server_address;
        private IPAddressControl tb_ipv6_gateway_address;
        private MasterCheckBox master_ip_setup_IPv6Address;
        private Button btn_OpenFileIPv6;
        private Button btn_GetNameIPv6;
        private TextBox tb_editor_Ipv6Address;
        private Label label_Get_IPv6Address_ByMACFromFile;
        private MasterCheckBox master_ip_setup_ipv6_subnet_prefix;
        private MasterCheckBox master_ip_setup_ipv6_gateway;

        /// <summary>
        /// Standard designer disposal: releases the components container when disposing, then the
        /// base page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Note that the IPv6 group starts disabled, the prefix NumberBox starts
        /// with MaxValue 0, and both IPv6 combo and IPv4 access checkbox handlers are wired here
        /// rather than in InitEvents.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TabPage_IP_Setup));
            this.groupBoxIPv4Setup = new GroupBox();
            this.master_ip_setup_IPv4_Access_Mode = new MasterCheckBox();
            this.cb_IPv4_Access_Mode = new CheckBox();
            this.ipAddressControl_IP_Addr = new IPAddressControl();
            this.btn_OpenFile = new Button();
            this.btn_GetName = new Button();
            this.tb_editor_IpAddress = new TextBox();
            this.label_Get_IPAddress_ByMACFromFile = new Label();
            this.master_ip_setup_IPv4Address = new MasterCheckBox();
            this.cb_bootp_tftp = new ComboBox();
            this.lb_bootp_tftp = new Label();
            this.ipAddressControl_DHCP_Server_IP = new IPAddressControl();
            this.master_ip_setup_bootp_tftp = new MasterCheckBox();
            this.ipAddressControl_IP_Dfgw = new IPAddressControl();
            this.ipAddressControl_SN_Mask = new IPAddressControl();
            this.master_ip_setup_ipv4_dhcp = new MasterCheckBox();
            this.label_DHCP_Server_IP = new Label();
            this.label_Gateway_IPv4 = new Label();
            this.label_Netmask_IPv4 = new Label();
            this.label_IP_Addr = new Label();
            this.cb_Use_dhcp = new CheckBox();
            this.master_ip_setup_ipv4_netmask = new MasterCheckBox();
            this.master_ip_setup_ipv4_gateway = new MasterCheckBox();
            this.groupBoxIPv6Setup = new GroupBox();
            this.master_ip_setup_IPv6Address = new MasterCheckBox();
            this.btn_OpenFileIPv6 = new Button();
            this.btn_GetNameIPv6 = new Button();
            this.tb_editor_Ipv6Address = new TextBox();
            this.tb_ipv6_dhcp_server_address = new IPAddressControl();
            this.tb_ipv6_gateway_address = new IPAddressControl();
            this.tb_ipv6_ip_address = new IPAddressControl();
            this.tb_ipv6_agent_local_link_ip = new IPAddressControl();
            this.label1 = new Label();
            this.master_ip_setup_ipv6_subnet_prefix = new MasterCheckBox();
            this.cb_ipv6_access_mode = new ComboBox();
            this.lb_ipv6_subet_prefix_length_allowed = new Label();
            this.nb_ipv6_subnet_prefix = new NumberBox();
            this.lb_ipv6_dhcp_address = new Label();
            this.lb_ipv6_gateway = new Label();
            this.lb_ipv6_mode = new Label();
            this.master_ip_setup_ipv6_access_mode = new MasterCheckBox();
            this.lb_ipv6_subet_prefix_length = new Label();
            this.lb_ipv6_address = new Label();
            this.master_ip_setup_ipv6_gateway = new MasterCheckBox();
            this.label_Get_IPv6Address_ByMACFromFile = new Label();
            this.groupBoxIPv4Setup.SuspendLayout();
            this.groupBoxIPv6Setup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIPv4Setup
            // 
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_IPv4_Access_Mode);
            this.groupBoxIPv4Setup.Controls.Add(this.cb_IPv4_Access_Mode);
            this.groupBoxIPv4Setup.Controls.Add(this.ipAddressControl_IP_Addr);
            this.groupBoxIPv4Setup.Controls.Add(this.btn_OpenFile);
            this.groupBoxIPv4Setup.Controls.Add(this.btn_GetName);
            this.groupBoxIPv4Setup.Controls.Add(this.tb_editor_IpAddress);
            this.groupBoxIPv4Setup.Controls.Add(this.label_Get_IPAddress_ByMACFromFile);
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_IPv4Address);
            this.groupBoxIPv4Setup.Controls.Add(this.cb_bootp_tftp);
            this.groupBoxIPv4Setup.Controls.Add(this.lb_bootp_tftp);
            this.groupBoxIPv4Setup.Controls.Add(this.ipAddressControl_DHCP_Server_IP);
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_bootp_tftp);
            this.groupBoxIPv4Setup.Controls.Add(this.ipAddressControl_IP_Dfgw);
            this.groupBoxIPv4Setup.Controls.Add(this.ipAddressControl_SN_Mask);
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_ipv4_dhcp);
            this.groupBoxIPv4Setup.Controls.Add(this.label_DHCP_Server_IP);
            this.groupBoxIPv4Setup.Controls.Add(this.label_Gateway_IPv4);
            this.groupBoxIPv4Setup.Controls.Add(this.label_Netmask_IPv4);
            this.groupBoxIPv4Setup.Controls.Add(this.label_IP_Addr);
            this.groupBoxIPv4Setup.Controls.Add(this.cb_Use_dhcp);
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_ipv4_netmask);
            this.groupBoxIPv4Setup.Controls.Add(this.master_ip_setup_ipv4_gateway);
            this.groupBoxIPv4Setup.Location = new System.Drawing.Point(8, 8);
            this.groupBoxIPv4Setup.Name = "groupBoxIPv4Setup";
            this.groupBoxIPv4Setup.Size = new System.Drawing.Size(731, 270);
            this.groupBoxIPv4Setup.TabIndex = 1;
            this.groupBoxIPv4Setup.TabStop = false;
            this.groupBoxIPv4Setup.Text = "IPv4 Setup";
            // 
            // master_ip_setup_IPv4_Access_Mode
            // 
            this.master_ip_setup_IPv4_Access_Mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_IPv4_Access_Mode.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_IPv4_Access_Mode.Location = new System.Drawing.Point(17, 19);
            this.master_ip_setup_IPv4_Access_Mode.Name = "master_ip_setup_IPv4_Access_Mode";
            this.master_ip_setup_IPv4_Access_Mode.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_IPv4_Access_Mode.TabIndex = 80;
            this.master_ip_setup_IPv4_Access_Mode.UseVisualStyleBackColor = false;
            this.master_ip_setup_IPv4_Access_Mode.Visible = false;
            // 
            // cb_IPv4_Access_Mode
            // 
            this.cb_IPv4_Access_Mode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_IPv4_Access_Mode.Location = new System.Drawing.Point(48, 19);
            this.cb_IPv4_Access_Mode.Name = "cb_IPv4_Access_Mode";
            this.cb_IPv4_Access_Mode.Size = new System.Drawing.Size(195, 24);
            this.cb_IPv4_Access_Mode.TabIndex = 79;
            this.cb_IPv4_Access_Mode.Text = "IPv4 Access enable:";
            this.cb_IPv4_Access_Mode.CheckedChanged += new EventHandler(this.cb_IPv4_Access_Mode_CheckedChanged);
            // 
            // ipAddressControl_IP_Addr
            // 
            this.ipAddressControl_IP_Addr.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.ipAddressControl_IP_Addr.Location = new System.Drawing.Point(228, 117);
            this.ipAddressControl_IP_Addr.MaxLength = 15;
            this.ipAddressControl_IP_Addr.Name = "ipAddressControl_IP_Addr";
            this.ipAddressControl_IP_Addr.ReadOnly = true;
            this.ipAddressControl_IP_Addr.Size = new System.Drawing.Size(100, 20);
            this.ipAddressControl_IP_Addr.TabIndex = 20;
            this.ipAddressControl_IP_Addr.Text = "0.0.0.0";
            this.ipAddressControl_IP_Addr.TextAsIPAddress = ((IPAddress)(resources.GetObject("ipAddressControl_IP_Addr.TextAsIPAddress")));
            this.ipAddressControl_IP_Addr.TextAsIPAddressNumber = 0u;
            // 
            // btn_OpenFile
            // 
            this.btn_OpenFile.Location = new System.Drawing.Point(165, 142);
            this.btn_OpenFile.Name = "btn_OpenFile";
            this.btn_OpenFile.Size = new System.Drawing.Size(57, 23);
            this.btn_OpenFile.TabIndex = 78;
            this.btn_OpenFile.Text = "Open";
            this.btn_OpenFile.UseVisualStyleBackColor = true;
            this.btn_OpenFile.Visible = false;
            // 
            // btn_GetName
            // 
            this.btn_GetName.Location = new System.Drawing.Point(102, 142);
            this.btn_GetName.Name = "btn_GetName";
            this.btn_GetName.Size = new System.Drawing.Size(57, 23);
            this.btn_GetName.TabIndex = 77;
            this.btn_GetName.Text = "Browse";
            this.btn_GetName.UseVisualStyleBackColor = true;
            this.btn_GetName.Visible = false;
            // 
            // tb_editor_IpAddress
            // 
            this.tb_editor_IpAddress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tb_editor_IpAddress.Location = new System.Drawing.Point(228, 144);
            this.tb_editor_IpAddress.Name = "tb_editor_IpAddress";
            this.tb_editor_IpAddress.Size = new System.Drawing.Size(497, 20);
            this.tb_editor_IpAddress.TabIndex = 30;
            this.tb_editor_IpAddress.Visible = false;
            // 
            // label_Get_IPAddress_ByMACFromFile
            // 
            this.label_Get_IPAddress_ByMACFromFile.Location = new System.Drawing.Point(228, 112);
            this.label_Get_IPAddress_ByMACFromFile.Name = "label_Get_IPAddress_ByMACFromFile";
            this.label_Get_IPAddress_ByMACFromFile.Size = new System.Drawing.Size(497, 29);
            this.label_Get_IPAddress_ByMACFromFile.TabIndex = 76;
            this.label_Get_IPAddress_ByMACFromFile.Text = "Get IP-Address/Netmask/Gateway from CSV file by MAC Address\r\n(xx:xx:xx:xx:xx:xx;IP-Address;Netmask;Gateway)";
            this.label_Get_IPAddress_ByMACFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Get_IPAddress_ByMACFromFile.Visible = false;
            // 
            // master_ip_setup_IPv4Address
            // 
            this.master_ip_setup_IPv4Address.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_IPv4Address.Enabled = false;
            this.master_ip_setup_IPv4Address.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_IPv4Address.Location = new System.Drawing.Point(17, 117);
            this.master_ip_setup_IPv4Address.Name = "master_ip_setup_IPv4Address";
            this.master_ip_setup_IPv4Address.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_IPv4Address.TabIndex = 75;
            this.master_ip_setup_IPv4Address.UseVisualStyleBackColor = false;
            this.master_ip_setup_IPv4Address.Visible = false;
            this.master_ip_setup_IPv4Address.CheckedChanged += new EventHandler(this.master_ip_setup_IPv4Address_CheckedChanged);
            // 
            // cb_bootp_tftp
            // 
            this.cb_bootp_tftp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_bootp_tftp.Enabled = false;
            this.cb_bootp_tftp.Location = new System.Drawing.Point(228, 79);
            this.cb_bootp_tftp.Name = "cb_bootp_tftp";
            this.cb_bootp_tftp.Size = new System.Drawing.Size(339, 21);
            this.cb_bootp_tftp.TabIndex = 10;
            // 
            // lb_bootp_tftp
            // 
            this.lb_bootp_tftp.Enabled = false;
            this.lb_bootp_tftp.Location = new System.Drawing.Point(48, 79);
            this.lb_bootp_tftp.Name = "lb_bootp_tftp";
            this.lb_bootp_tftp.Size = new System.Drawing.Size(173, 23);
            this.lb_bootp_tftp.TabIndex = 73;
            this.lb_bootp_tftp.Text = "DHCP/BOOTP Download Mode:";
            this.lb_bootp_tftp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipAddressControl_DHCP_Server_IP
            // 
            this.ipAddressControl_DHCP_Server_IP.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.ipAddressControl_DHCP_Server_IP.Location = new System.Drawing.Point(228, 233);
            this.ipAddressControl_DHCP_Server_IP.MaxLength = 15;
            this.ipAddressControl_DHCP_Server_IP.Name = "ipAddressControl_DHCP_Server_IP";
            this.ipAddressControl_DHCP_Server_IP.ReadOnly = true;
            this.ipAddressControl_DHCP_Server_IP.Size = new System.Drawing.Size(100, 20);
            this.ipAddressControl_DHCP_Server_IP.TabIndex = 60;
            this.ipAddressControl_DHCP_Server_IP.Text = "0.0.0.0";
            this.ipAddressControl_DHCP_Server_IP.TextAsIPAddress = ((IPAddress)(resources.GetObject("ipAddressControl_DHCP_Server_IP.TextAsIPAddress")));
            this.ipAddressControl_DHCP_Server_IP.TextAsIPAddressNumber = 0u;
            // 
            // master_ip_setup_bootp_tftp
            // 
            this.master_ip_setup_bootp_tftp.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_bootp_tftp.Enabled = false;
            this.master_ip_setup_bootp_tftp.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_bootp_tftp.Location = new System.Drawing.Point(17, 79);
            this.master_ip_setup_bootp_tftp.Name = "master_ip_setup_bootp_tftp";
            this.master_ip_setup_bootp_tftp.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_bootp_tftp.TabIndex = 72;
            this.master_ip_setup_bootp_tftp.UseVisualStyleBackColor = false;
            this.master_ip_setup_bootp_tftp.Visible = false;
            // 
            // ipAddressControl_IP_Dfgw
            // 
            this.ipAddressControl_IP_Dfgw.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.ipAddressControl_IP_Dfgw.Location = new System.Drawing.Point(228, 202);
            this.ipAddressControl_IP_Dfgw.MaxLength = 15;
            this.ipAddressControl_IP_Dfgw.Name = "ipAddressControl_IP_Dfgw";
            this.ipAddressControl_IP_Dfgw.Size = new System.Drawing.Size(100, 20);
            this.ipAddressControl_IP_Dfgw.TabIndex = 50;
            this.ipAddressControl_IP_Dfgw.Text = "0.0.0.0";
            this.ipAddressControl_IP_Dfgw.TextAsIPAddress = ((IPAddress)(resources.GetObject("ipAddressControl_IP_Dfgw.TextAsIPAddress")));
            this.ipAddressControl_IP_Dfgw.TextAsIPAddressNumber = 0u;
            // 
            // ipAddressControl_SN_Mask
            // 
            this.ipAddressControl_SN_Mask.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.ipAddressControl_SN_Mask.Location = new System.Drawing.Point(228, 171);
            this.ipAddressControl_SN_Mask.MaxLength = 15;
            this.ipAddressControl_SN_Mask.Name = "ipAddressControl_SN_Mask";
            this.ipAddressControl_SN_Mask.Size = new System.Drawing.Size(100, 20);
            this.ipAddressControl_SN_Mask.TabIndex = 40;
            this.ipAddressControl_SN_Mask.Text = "0.0.0.0";
            this.ipAddressControl_SN_Mask.TextAsIPAddress = ((IPAddress)(resources.GetObject("ipAddressControl_SN_Mask.TextAsIPAddress")));
            this.ipAddressControl_SN_Mask.TextAsIPAddressNumber = 0u;
            // 
            // master_ip_setup_ipv4_dhcp
            // 
            this.master_ip_setup_ipv4_dhcp.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_ipv4_dhcp.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv4_dhcp.Location = new System.Drawing.Point(17, 49);
            this.master_ip_setup_ipv4_dhcp.Name = "master_ip_setup_ipv4_dhcp";
            this.master_ip_setup_ipv4_dhcp.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv4_dhcp.TabIndex = 48;
            this.master_ip_setup_ipv4_dhcp.UseVisualStyleBackColor = false;
            this.master_ip_setup_ipv4_dhcp.Visible = false;
            // 
            // label_DHCP_Server_IP
            // 
            this.label_DHCP_Server_IP.Location = new System.Drawing.Point(48, 233);
            this.label_DHCP_Server_IP.Name = "label_DHCP_Server_IP";
            this.label_DHCP_Server_IP.Size = new System.Drawing.Size(132, 23);
            this.label_DHCP_Server_IP.TabIndex = 47;
            this.label_DHCP_Server_IP.Text = "DHCP Server Address:";
            this.label_DHCP_Server_IP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Gateway_IPv4
            // 
            this.label_Gateway_IPv4.Location = new System.Drawing.Point(48, 202);
            this.label_Gateway_IPv4.Name = "label_Gateway_IPv4";
            this.label_Gateway_IPv4.Size = new System.Drawing.Size(100, 23);
            this.label_Gateway_IPv4.TabIndex = 46;
            this.label_Gateway_IPv4.Text = "Gateway Address:";
            this.label_Gateway_IPv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Netmask_IPv4
            // 
            this.label_Netmask_IPv4.Location = new System.Drawing.Point(48, 171);
            this.label_Netmask_IPv4.Name = "label_Netmask_IPv4";
            this.label_Netmask_IPv4.Size = new System.Drawing.Size(100, 23);
            this.label_Netmask_IPv4.TabIndex = 44;
            this.label_Netmask_IPv4.Text = "Netmask:";
            this.label_Netmask_IPv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_IP_Addr
            // 
            this.label_IP_Addr.Location = new System.Drawing.Point(48, 117);
            this.label_IP_Addr.Name = "label_IP_Addr";
            this.label_IP_Addr.Size = new System.Drawing.Size(100, 23);
            this.label_IP_Addr.TabIndex = 41;
            this.label_IP_Addr.Text = "IPv4 Address:";
            this.label_IP_Addr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Use_dhcp
            // 
            this.cb_Use_dhcp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Use_dhcp.Location = new System.Drawing.Point(48, 49);
            this.cb_Use_dhcp.Name = "cb_Use_dhcp";
            this.cb_Use_dhcp.Size = new System.Drawing.Size(195, 24);
            this.cb_Use_dhcp.TabIndex = 0;
            this.cb_Use_dhcp.Text = "DHCP enable:";
            // 
            // master_ip_setup_ipv4_netmask
            // 
            this.master_ip_setup_ipv4_netmask.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv4_netmask.Location = new System.Drawing.Point(17, 171);
            this.master_ip_setup_ipv4_netmask.Name = "master_ip_setup_ipv4_netmask";
            this.master_ip_setup_ipv4_netmask.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv4_netmask.TabIndex = 52;
            this.master_ip_setup_ipv4_netmask.Visible = false;
            // 
            // master_ip_setup_ipv4_gateway
            // 
            this.master_ip_setup_ipv4_gateway.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv4_gateway.Location = new System.Drawing.Point(17, 202);
            this.master_ip_setup_ipv4_gateway.Name = "master_ip_setup_ipv4_gateway";
            this.master_ip_setup_ipv4_gateway.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv4_gateway.TabIndex = 49;
            this.master_ip_setup_ipv4_gateway.Visible = false;
            // 
            // groupBoxIPv6Setup
            // 
            this.groupBoxIPv6Setup.Controls.Add(this.master_ip_setup_IPv6Address);
            this.groupBoxIPv6Setup.Controls.Add(this.btn_OpenFileIPv6);
            this.groupBoxIPv6Setup.Controls.Add(this.btn_GetNameIPv6);
            this.groupBoxIPv6Setup.Controls.Add(this.tb_editor_Ipv6Address);
            this.groupBoxIPv6Setup.Controls.Add(this.tb_ipv6_dhcp_server_address);
            this.groupBoxIPv6Setup.Controls.Add(this.tb_ipv6_gateway_address);
            this.groupBoxIPv6Setup.Controls.Add(this.tb_ipv6_ip_address);
            this.groupBoxIPv6Setup.Controls.Add(this.tb_ipv6_agent_local_link_ip);
            this.groupBoxIPv6Setup.Controls.Add(this.label1);
            this.groupBoxIPv6Setup.Controls.Add(this.master_ip_setup_ipv6_subnet_prefix);
            this.groupBoxIPv6Setup.Controls.Add(this.cb_ipv6_access_mode);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_subet_prefix_length_allowed);
            this.groupBoxIPv6Setup.Controls.Add(this.nb_ipv6_subnet_prefix);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_dhcp_address);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_gateway);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_mode);
            this.groupBoxIPv6Setup.Controls.Add(this.master_ip_setup_ipv6_access_mode);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_subet_prefix_length);
            this.groupBoxIPv6Setup.Controls.Add(this.lb_ipv6_address);
            this.groupBoxIPv6Setup.Controls.Add(this.master_ip_setup_ipv6_gateway);
            this.groupBoxIPv6Setup.Controls.Add(this.label_Get_IPv6Address_ByMACFromFile);
            this.groupBoxIPv6Setup.Enabled = false;
            this.groupBoxIPv6Setup.Location = new System.Drawing.Point(8, 284);
            this.groupBoxIPv6Setup.Name = "groupBoxIPv6Setup";
            this.groupBoxIPv6Setup.Size = new System.Drawing.Size(731, 228);
            this.groupBoxIPv6Setup.TabIndex = 2;
            this.groupBoxIPv6Setup.TabStop = false;
            this.groupBoxIPv6Setup.Text = "IPv6 Setup";
            // 
            // master_ip_setup_IPv6Address
            // 
            this.master_ip_setup_IPv6Address.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_IPv6Address.Enabled = false;
            this.master_ip_setup_IPv6Address.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_IPv6Address.Location = new System.Drawing.Point(17, 74);
            this.master_ip_setup_IPv6Address.Name = "master_ip_setup_IPv6Address";
            this.master_ip_setup_IPv6Address.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_IPv6Address.TabIndex = 129;
            this.master_ip_setup_IPv6Address.UseVisualStyleBackColor = false;
            this.master_ip_setup_IPv6Address.Visible = false;
            this.master_ip_setup_IPv6Address.CheckedChanged += new EventHandler(this.master_ip_setup_IPv6Address_CheckedChanged);
            // 
            // btn_OpenFileIPv6
            // 
            this.btn_OpenFileIPv6.Location = new System.Drawing.Point(141, 107);
            this.btn_OpenFileIPv6.Name = "btn_OpenFileIPv6";
            this.btn_OpenFileIPv6.Size = new System.Drawing.Size(57, 23);
            this.btn_OpenFileIPv6.TabIndex = 128;
            this.btn_OpenFileIPv6.Text = "Open";
            this.btn_OpenFileIPv6.UseVisualStyleBackColor = true;
            this.btn_OpenFileIPv6.Visible = false;
            // 
            // btn_GetNameIPv6
            // 
            this.btn_GetNameIPv6.Location = new System.Drawing.Point(78, 107);
            this.btn_GetNameIPv6.Name = "btn_GetNameIPv6";
            this.btn_GetNameIPv6.Size = new System.Drawing.Size(57, 23);
            this.btn_GetNameIPv6.TabIndex = 127;
            this.btn_GetNameIPv6.Text = "Browse";
            this.btn_GetNameIPv6.UseVisualStyleBackColor = true;
            this.btn_GetNameIPv6.Visible = false;
            // 
            // tb_editor_Ipv6Address
            // 
            this.tb_editor_Ipv6Address.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tb_editor_Ipv6Address.Location = new System.Drawing.Point(208, 109);
            this.tb_editor_Ipv6Address.Name = "tb_editor_Ipv6Address";
            this.tb_editor_Ipv6Address.Size = new System.Drawing.Size(497, 20);
            this.tb_editor_Ipv6Address.TabIndex = 125;
            this.tb_editor_Ipv6Address.Visible = false;
            // 
            // tb_ipv6_dhcp_server_address
            // 
            this.tb_ipv6_dhcp_server_address.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.tb_ipv6_dhcp_server_address.Location = new System.Drawing.Point(208, 198);
            this.tb_ipv6_dhcp_server_address.MaxLength = 15;
            this.tb_ipv6_dhcp_server_address.Name = "tb_ipv6_dhcp_server_address";
            this.tb_ipv6_dhcp_server_address.ReadOnly = true;
            this.tb_ipv6_dhcp_server_address.Size = new System.Drawing.Size(359, 20);
            this.tb_ipv6_dhcp_server_address.TabIndex = 124;
            this.tb_ipv6_dhcp_server_address.Text = "::";
            this.tb_ipv6_dhcp_server_address.TextAsIPAddress = ((IPAddress)(resources.GetObject("tb_ipv6_dhcp_server_address.TextAsIPAddress")));
            this.tb_ipv6_dhcp_server_address.TextAsIPAddressNumber = 0u;
            // 
            // tb_ipv6_gateway_address
            // 
            this.tb_ipv6_gateway_address.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.tb_ipv6_gateway_address.Location = new System.Drawing.Point(207, 167);
            this.tb_ipv6_gateway_address.MaxLength = 15;
            this.tb_ipv6_gateway_address.Name = "tb_ipv6_gateway_address";
            this.tb_ipv6_gateway_address.Size = new System.Drawing.Size(359, 20);
            this.tb_ipv6_gateway_address.TabIndex = 123;
            this.tb_ipv6_gateway_address.Text = "::";
            this.tb_ipv6_gateway_address.TextAsIPAddress = ((IPAddress)(resources.GetObject("tb_ipv6_gateway_address.TextAsIPAddress")));
            this.tb_ipv6_gateway_address.TextAsIPAddressNumber = 0u;
            // 
            // tb_ipv6_ip_address
            // 
            this.tb_ipv6_ip_address.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.tb_ipv6_ip_address.Location = new System.Drawing.Point(208, 77);
            this.tb_ipv6_ip_address.MaxLength = 15;
            this.tb_ipv6_ip_address.Name = "tb_ipv6_ip_address";
            this.tb_ipv6_ip_address.Size = new System.Drawing.Size(359, 20);
            this.tb_ipv6_ip_address.TabIndex = 122;
            this.tb_ipv6_ip_address.Text = "::";
            this.tb_ipv6_ip_address.TextAsIPAddress = ((IPAddress)(resources.GetObject("tb_ipv6_ip_address.TextAsIPAddress")));
            this.tb_ipv6_ip_address.TextAsIPAddressNumber = 0u;
            // 
            // tb_ipv6_agent_local_link_ip
            // 
            this.tb_ipv6_agent_local_link_ip.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.tb_ipv6_agent_local_link_ip.Location = new System.Drawing.Point(208, 47);
            this.tb_ipv6_agent_local_link_ip.MaxLength = 15;
            this.tb_ipv6_agent_local_link_ip.Name = "tb_ipv6_agent_local_link_ip";
            this.tb_ipv6_agent_local_link_ip.ReadOnly = true;
            this.tb_ipv6_agent_local_link_ip.Size = new System.Drawing.Size(359, 20);
            this.tb_ipv6_agent_local_link_ip.TabIndex = 121;
            this.tb_ipv6_agent_local_link_ip.Text = "::";
            this.tb_ipv6_agent_local_link_ip.TextAsIPAddress = ((IPAddress)(resources.GetObject("tb_ipv6_agent_local_link_ip.TextAsIPAddress")));
            this.tb_ipv6_agent_local_link_ip.TextAsIPAddressNumber = 0u;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 23);
            this.label1.TabIndex = 70;
            this.label1.Text = "IPv6 Link Local Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_ip_setup_ipv6_subnet_prefix
            // 
            this.master_ip_setup_ipv6_subnet_prefix.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv6_subnet_prefix.Location = new System.Drawing.Point(17, 135);
            this.master_ip_setup_ipv6_subnet_prefix.Name = "master_ip_setup_ipv6_subnet_prefix";
            this.master_ip_setup_ipv6_subnet_prefix.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv6_subnet_prefix.TabIndex = 68;
            this.master_ip_setup_ipv6_subnet_prefix.Visible = false;
            // 
            // cb_ipv6_access_mode
            // 
            this.cb_ipv6_access_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ipv6_access_mode.Location = new System.Drawing.Point(207, 19);
            this.cb_ipv6_access_mode.Name = "cb_ipv6_access_mode";
            this.cb_ipv6_access_mode.Size = new System.Drawing.Size(360, 21);
            this.cb_ipv6_access_mode.TabIndex = 70;
            this.cb_ipv6_access_mode.SelectedIndexChanged += new EventHandler(this.cb_ipv6_access_mode_SelectedIndexChanged);
            // 
            // lb_ipv6_subet_prefix_length_allowed
            // 
            this.lb_ipv6_subet_prefix_length_allowed.Location = new System.Drawing.Point(262, 132);
            this.lb_ipv6_subet_prefix_length_allowed.Name = "lb_ipv6_subet_prefix_length_allowed";
            this.lb_ipv6_subet_prefix_length_allowed.Size = new System.Drawing.Size(114, 23);
            this.lb_ipv6_subet_prefix_length_allowed.TabIndex = 63;
            this.lb_ipv6_subet_prefix_length_allowed.Text = "(0..128) [0]";
            this.lb_ipv6_subet_prefix_length_allowed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_ipv6_subnet_prefix
            // 
            this.nb_ipv6_subnet_prefix.Location = new System.Drawing.Point(208, 135);
            this.nb_ipv6_subnet_prefix.MaxValue = 0;
            this.nb_ipv6_subnet_prefix.MinValue = 0;
            this.nb_ipv6_subnet_prefix.Name = "nb_ipv6_subnet_prefix";
            this.nb_ipv6_subnet_prefix.Size = new System.Drawing.Size(35, 20);
            this.nb_ipv6_subnet_prefix.TabIndex = 100;
            // 
            // lb_ipv6_dhcp_address
            // 
            this.lb_ipv6_dhcp_address.Location = new System.Drawing.Point(48, 196);
            this.lb_ipv6_dhcp_address.Name = "lb_ipv6_dhcp_address";
            this.lb_ipv6_dhcp_address.Size = new System.Drawing.Size(141, 23);
            this.lb_ipv6_dhcp_address.TabIndex = 57;
            this.lb_ipv6_dhcp_address.Text = "DHCP Server Address:";
            this.lb_ipv6_dhcp_address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_ipv6_gateway
            // 
            this.lb_ipv6_gateway.Location = new System.Drawing.Point(48, 165);
            this.lb_ipv6_gateway.Name = "lb_ipv6_gateway";
            this.lb_ipv6_gateway.Size = new System.Drawing.Size(114, 23);
            this.lb_ipv6_gateway.TabIndex = 55;
            this.lb_ipv6_gateway.Text = "Gateway Address:";
            this.lb_ipv6_gateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_ipv6_mode
            // 
            this.lb_ipv6_mode.Location = new System.Drawing.Point(48, 19);
            this.lb_ipv6_mode.Name = "lb_ipv6_mode";
            this.lb_ipv6_mode.Size = new System.Drawing.Size(141, 23);
            this.lb_ipv6_mode.TabIndex = 54;
            this.lb_ipv6_mode.Text = "IPv6 Access Mode:";
            this.lb_ipv6_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_ip_setup_ipv6_access_mode
            // 
            this.master_ip_setup_ipv6_access_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_ipv6_access_mode.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv6_access_mode.Location = new System.Drawing.Point(17, 19);
            this.master_ip_setup_ipv6_access_mode.Name = "master_ip_setup_ipv6_access_mode";
            this.master_ip_setup_ipv6_access_mode.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv6_access_mode.TabIndex = 48;
            this.master_ip_setup_ipv6_access_mode.UseVisualStyleBackColor = false;
            this.master_ip_setup_ipv6_access_mode.Visible = false;
            // 
            // lb_ipv6_subet_prefix_length
            // 
            this.lb_ipv6_subet_prefix_length.Location = new System.Drawing.Point(48, 135);
            this.lb_ipv6_subet_prefix_length.Name = "lb_ipv6_subet_prefix_length";
            this.lb_ipv6_subet_prefix_length.Size = new System.Drawing.Size(132, 23);
            this.lb_ipv6_subet_prefix_length.TabIndex = 47;
            this.lb_ipv6_subet_prefix_length.Text = "Subnet Prefix Length:";
            this.lb_ipv6_subet_prefix_length.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_ipv6_address
            // 
            this.lb_ipv6_address.Location = new System.Drawing.Point(48, 75);
            this.lb_ipv6_address.Name = "lb_ipv6_address";
            this.lb_ipv6_address.Size = new System.Drawing.Size(114, 23);
            this.lb_ipv6_address.TabIndex = 41;
            this.lb_ipv6_address.Text = "IPv6 Address:";
            this.lb_ipv6_address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_ip_setup_ipv6_gateway
            // 
            this.master_ip_setup_ipv6_gateway.FlatStyle = FlatStyle.Flat;
            this.master_ip_setup_ipv6_gateway.Location = new System.Drawing.Point(17, 165);
            this.master_ip_setup_ipv6_gateway.Name = "master_ip_setup_ipv6_gateway";
            this.master_ip_setup_ipv6_gateway.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ipv6_gateway.TabIndex = 49;
            this.master_ip_setup_ipv6_gateway.Visible = false;
            // 
            // label_Get_IPv6Address_ByMACFromFile
            // 
            this.label_Get_IPv6Address_ByMACFromFile.Location = new System.Drawing.Point(204, 77);
            this.label_Get_IPv6Address_ByMACFromFile.Name = "label_Get_IPv6Address_ByMACFromFile";
            this.label_Get_IPv6Address_ByMACFromFile.Size = new System.Drawing.Size(497, 29);
            this.label_Get_IPv6Address_ByMACFromFile.TabIndex = 126;
            this.label_Get_IPv6Address_ByMACFromFile.Text = "Get IPv6-Address/Subnet Prefix/Gateway from CSV file by MAC Address\r\n(xx:xx:xx:xx:xx:xx;IPv6-Address;Subnet Prefix;Gateway)";
            this.label_Get_IPv6Address_ByMACFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Get_IPv6Address_ByMACFromFile.Visible = false;
            // 
            // TabPage_IP_Setup
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxIPv6Setup);
            this.Controls.Add(this.groupBoxIPv4Setup);
            this.Name = "TabPage_IP_Setup";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(752, 520);
            this.groupBoxIPv4Setup.ResumeLayout(false);
            this.groupBoxIPv4Setup.PerformLayout();
            this.groupBoxIPv6Setup.ResumeLayout(false);
            this.groupBoxIPv6Setup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
