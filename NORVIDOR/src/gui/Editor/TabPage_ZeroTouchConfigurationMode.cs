/*
 * Edits the zero touch settings held in the shared cfg: a mode (disabled or enabled on first boot)
 * and one controller address that may be IPv4 or IPv6. On the first display, MyTabPage_Load fills
 * the controls from cfg, then applies the enable rules, attaches the events and sets up the master
 * controls; SaveValues writes the values back. The fields _dhcpIPv4 and _dhcpIPv6 come from cfg in
 * InitValues and can later be replaced through OverrideZeroTouchControls. SetZeroTouchControls
 * combines them with the combo selection to enable the Edit button or show the DHCP warning.
 * Loading and saving of the zero touch fields happen only when bit 128 of Global_Cap_2 is set.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Data;
using System.Net.Sockets;
using System.Linq;
using Telerik.WinControls;
using NORVIDOR.gui.common;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using Globals = RalreTra.Controller.Globals;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain;
using RalreTra.Common.MasterConfig;
using NORVIDOR.gui.Editor.subs;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_ZeroTouchConfiguration : MyTabPage
    {
        /// <summary>
        /// Used only when EditorType is Master: InitMaster binds the controls to it and
        /// SaveMasterValues copies the values into it.
        /// </summary>
        private readonly ZeroTouchConfigurationMaster Master;
		
        public TabPage_ZeroTouchConfiguration(ref Cfg cfg,
                                              ref NORVIDOR.common.NorvoNia norvoNia, 
                                              Editor editorForm,
                                              ref ZeroTouchConfigurationMaster master)
            : base (editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            this.label_SwitchIsInDHCP_Mode.Text = _switchIsInDHCPMode;
            this.Master = master;
        }

        #region Display
        /// <summary>
        /// Values, rules, events and master setup run only while TabDisplayed is false. If
        /// InitValues throws, an error box is shown and false is returned before the later steps
        /// run.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            if (!this.TabDisplayed)
            {
                try
                {
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                InitRules();
                InitEvents();
                InitMaster();
            }
            // The permission check runs on every load in client-server mode. Controls are disabled
            // unless the user has the "ZeroTouchConfig" editor page or is an admin; nothing here
            // re-enables them.
            if (Globals.Globals.ClientServer)
            {
                bool b = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "ZeroTouchConfig") ||
                         ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!b)
                    base.EnableControlsToUser(Controls, b);
            }
            return base.MyTabPage_Load();
        }

        private void InitValues()
        {
            // InitValues takes the DHCP flags from cfg: IPv4 from the use_dhcp byte, and IPv6 when
            // ipv6_address_mode equals 1.
            this._dhcpIPv4 = Converter.IsByteValueTrue(cfg.cfg_All.IPCfg.use_dhcp);
            this._dhcpIPv6 = cfg.cfg_Ext.ipv6_address_mode == 1;

            // Without capability bit 128 the combo gets no data source and the address box stays
            // empty. InitRules then disables the whole group box.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 128u))
            {
                DataTable comboBoxDataTable = new DataTable("zero_touch_configuration_mode");
                comboBoxDataTable.Columns.Add("Text");
                comboBoxDataTable.Columns.Add("Value", typeof(byte));
                this.comboBox_ZeroTouchConfigurationMode.DataSource = comboBoxDataTable;
                this.comboBox_ZeroTouchConfigurationMode.DisplayMember = "Text";
                this.comboBox_ZeroTouchConfigurationMode.ValueMember = "Value";
                comboBoxDataTable.Rows.Add(new object[] { "Zero Touch Configuration Disabled", (byte)Cfg_Ext_2.ZERO_TOUCH_CFG_MODE_Values.DISABLED });
                comboBoxDataTable.Rows.Add(new object[] { "Zero Touch Configuration Enabled", (byte)Cfg_Ext_2.ZERO_TOUCH_CFG_MODE_Values.ON_FIRST_BOOT });

                // A stored mode of 1 or 0 selects the matching row. Any other value keeps whatever
                // selection the data binding produced.
                if (this.cfg.cfg_Ext_2.zero_touch_cfg_mode == 1)
                    this.comboBox_ZeroTouchConfigurationMode.SelectedValue = Cfg_Ext_2.ZERO_TOUCH_CFG_MODE_Values.ON_FIRST_BOOT;
                else if (this.cfg.cfg_Ext_2.zero_touch_cfg_mode == 0)
                    this.comboBox_ZeroTouchConfigurationMode.SelectedValue = Cfg_Ext_2.ZERO_TOUCH_CFG_MODE_Values.DISABLED;

                if (Checks.IsIpAddress(Converter.IPAddress2String(cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4)) &&
                    Converter.IPAddress2String(cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4) != (IPAddress.Any).ToString() &&
                    !String.IsNullOrEmpty(Converter.IPAddress2String(cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4)))
                {
                    this.ipAddressControl_ZeroTouch_IpAddr.Text = Converter.IPAddress2String(cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4);
                }
                else if (IPAddress.TryParse(cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6, out IPAddress ipv6) &&
                         !Checks.IsEmptyIPAddress(ipv6) &&
                         !String.IsNullOrEmpty(cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6))
                {
                    this.ipAddressControl_ZeroTouch_IpAddr.Text = cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6;
                }
                else
                {
                    this.ipAddressControl_ZeroTouch_IpAddr.Text = IPAddress.Any.ToString();
                }
                
            }
        }

        /// <summary>
        /// Runs after InitValues, so SetZeroTouchControls sees the DHCP flags and the bound
        /// selection.
        /// </summary>
        private void InitRules()
        {
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 128u))
            {
                this.groupBoxAutoProvisioning.Enabled = true;
                SetZeroTouchControls();
            }
            else
            {
                this.groupBoxAutoProvisioning.Enabled = false;
            }
        }

        /// <summary>
        /// The SelectedIndexChanged handler is attached only here, after InitValues has set the
        /// selection. For that reason InitRules calls SetZeroTouchControls itself.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
            this.comboBox_ZeroTouchConfigurationMode.SelectedIndexChanged += this.comboBox_ZeroTouchConfigurationMode_SelectedIndexChanged;
        }

        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(Controls, Master);
        }

        /// <summary>
        /// Collects the control values into Master first, then calls Master.Save_Values.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }
		
        #endregion
		
        #region Save
        public override void SaveValues()
        {
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 128u))
            {
                this.cfg.cfg_Ext_2.zero_touch_cfg_mode = (byte)this.comboBox_ZeroTouchConfigurationMode.SelectedValue;
                
                if (!Checks.IsEmptyOrInvalidIPAddress(this.ipAddressControl_ZeroTouch_IpAddr.Text))
                {
                    
                    // The TryParse result is not checked here; the IsEmptyOrInvalidIPAddress test
                    // above is what guards this parse.
                    IPAddress.TryParse(this.ipAddressControl_ZeroTouch_IpAddr.Text, out IPAddress ipAddress);
                    if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        this.cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4 = Converter.IPAddress2Number(ipAddress.ToString());
                        this.cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6 = IPAddress.IPv6Any.ToString();
                    }
                    else
                    {
                        this.cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4 = 0;
                        this.cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6 = ipAddress.ToString();
                    }
                }
                else
                {
                    this.cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4 = 0;
                    this.cfg.cfg_Ext_2.Zero_Touch_Cfg_Controller_IPv6 = IPAddress.IPv6Any.ToString();
                }
            }

            // Master values are saved whether or not the capability bit is set.
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();
        }
		
        #endregion

        #region Events
        /// <summary>
        /// Re-applies the button and label rules whenever the user changes the mode.
        /// </summary>
        private void comboBox_ZeroTouchConfigurationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetZeroTouchControls();
        }
        #endregion

        #region private Methods
        /// <summary>
        /// The test uses SelectedIndex, and index 0 is the Disabled row. A missing selection (-1)
        /// casts to 255, so it counts as enabled. Examples: index 1 with only IPv4 DHCP on enables
        /// Edit and hides the label. Index 1 or 0 with both DHCP modes on disables Edit and shows
        /// the label. Index 0 with at most one DHCP mode on disables Edit and hides the label.
        /// </summary>
        private void SetZeroTouchControls()
        {
            if ((byte)(this.comboBox_ZeroTouchConfigurationMode.SelectedIndex) != 0 && (!this._dhcpIPv4 || !this._dhcpIPv6))
            {
                this.label_SwitchIsInDHCP_Mode.Visible = false;
                this.btn_edit_ZeroTouch_IpAddr.Enabled = true;
            }
            else if ((byte)(this.comboBox_ZeroTouchConfigurationMode.SelectedIndex) == 0 || (this._dhcpIPv4 && this._dhcpIPv6))
            {
                this.label_SwitchIsInDHCP_Mode.Visible = (this._dhcpIPv4 && this._dhcpIPv6);
                this.btn_edit_ZeroTouch_IpAddr.Enabled = false;
            }
            
        }

        /// <summary>
        /// Text of the red warning label, which is shown only when both DHCP modes are on.
        /// </summary>
        private const string _switchIsInDHCPMode = "DHCP and DHCPv6 are enabled. Please disable at least one DHCP Mode to configure a static IP Address.";
        private bool _dhcpIPv4;
        private bool _dhcpIPv6;

        /// <summary>
        /// When called from a thread other than the UI thread, this method re-invokes itself on the
        /// UI thread through Invoke. When the page is disposing or disposed, it skips Invoke and
        /// runs the direct path.
        /// </summary>
        public void OverrideZeroTouchControls(bool dhcpIPv4, 
                                              bool dhcpIPv6)
        {
            if (!this.Disposing && !this.IsDisposed && InvokeRequired)
            {
                Invoke(new MethodInvoker(() => {
                        OverrideZeroTouchControls(dhcpIPv4, dhcpIPv6);
                }));
            }
            else
            {
                this._dhcpIPv4 = dhcpIPv4;
                this._dhcpIPv6 = dhcpIPv6;

                SetZeroTouchControls();
            }
        }
        
        /// <summary>
        /// The dialog starts from the current box text. After it closes, the box is cleared and
        /// refilled only if ip_address passes IpAdressValidating. A rejected entry therefore leaves
        /// the box empty, and SaveValues later stores that as no address.
        /// </summary>
        private void btn_edit_ZeroTouch_IpAddr_Click(object sender,
                                                     EventArgs e)
        {
            IP_v4_v6_Address_Form ipAddressForm = new IP_v4_v6_Address_Form(ref this.cfg,
                                                                             this.ipAddressControl_ZeroTouch_IpAddr.Text);
            ipAddressForm.ShowDialog();
            this.ipAddressControl_ZeroTouch_IpAddr.Clear();
            if (IpAdressValidating(ipAddressForm.ip_address))
                this.ipAddressControl_ZeroTouch_IpAddr.Text = ipAddressForm.ip_address;
        }

        private bool IpAdressValidating(string input)
        {
            bool result = true;

            if(!IPAddress.TryParse(input, out IPAddress parsedAddress))
            {
                MessageBoxes.ShowEntryError("This is not a valid IP Address");
                result = false;
            }
            else if(!Checks.IsEmptyOrInvalidIPAddress(input) && this._dhcpIPv4 && parsedAddress.AddressFamily == AddressFamily.InterNetwork)
            {
                MessageBoxes.ShowEntryError("Static Controller IPv4 Address not allowed while DHCP is enabled");
                result = false;
            }
            else if (!Checks.IsEmptyOrInvalidIPAddress(input) && this._dhcpIPv6 && parsedAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                MessageBoxes.ShowEntryError("Static Controller IPv6 Address not allowed while DHCPv6 is enabled");
                result = false;
            }
            return result;
        }

        #endregion
    }
}
