/*
 * Shows and edits the global RADIUS authentication settings stored in cfg.cfg_Ext. In the master
 * editor it also edits the per-field flags kept in a RadiusGlobalAuthMaster. The constructor uses
 * bit 4096 of cfg_Cap.Global_Cap to decide once whether the tab is usable; a disabled tab only
 * greys out its group boxes and leaves cfg_Ext untouched on save. On first show, MyTabPage_Load
 * sets limits (InitRules), copies the config into the controls (InitValues), then attaches events
 * and master checkboxes; in client-server mode it may also lock the controls on every load.
 * SaveValues goes the other way, parsing the controls back into the same cfg fields, and in the
 * master editor it first copies each MasterCheckBox state into Master. Bits in Global_Cap_9 and
 * Global_Cap_11 gate servers 3 and 4 with the request algorithm, and the traffic-class mode, both
 * when filling and when writing, while a bit in Global_Cap_13 only adds two startup-VLAN rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using System.Net;


namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Derives from MyTabPage, which supplies cfg, EditorType, TabDisplayed, bEditorValuesValid and
    /// the recursive helpers called here (RecursiveAddEvents, RecursiveInitMaster,
    /// EnableControlsToUser).
    /// </summary>
    public class TabPage_RadiusGlobalAuth : MyTabPage
    {
        #region Constructor

        /// <summary>
        /// The flag object given by the caller; Reset_Values in the constructor and Save_Values in
        /// SaveMasterValues both act on what this field holds.
        /// </summary>
        private readonly RadiusGlobalAuthMaster Master;
        /// <summary>
        /// Starts true, and only the constructor can clear it, so the answer stays fixed for the
        /// tab's lifetime; the other methods test this flag instead of reading Global_Cap again.
        /// </summary>
        private readonly bool TabDisabled = true;

        public TabPage_RadiusGlobalAuth(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm,
                                        ref RadiusGlobalAuthMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Builds every control first, so that InitRules and InitValues later find the
            // designer's layout, ranges and default Enabled states in place.
            InitializeComponent();
            this.Master = master;
            // Check if the given firmware-version of the device supports RADIUS configuration
            if ((cfg.cfg_Cap.Global_Cap & 4096) == 4096)
            {
                // The mask isolates one bit: with Global_Cap = 4097 the AND gives 4096 and the tab
                // is enabled, while with 4095 it gives 0 and the tab stays disabled.
                TabDisabled = false;
            }
            // Initialize master-configuration-related variables (set all Bool-vars to false)
            if (TabDisabled)
            {
                // When the device lacks RADIUS support, the master flags are cleared, so a
                // template does not mark these fields as set.
                this.Master.Reset_Values();
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Returns false only when InitValues throws; that path shows the error and skips
        /// InitEvents, InitMaster, the rights check and base.MyTabPage_Load. In every other case
        /// the result is whatever the base load returns.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // Rules, values, events and master setup run only the first time the tab is shown. The
            // rights check below runs on every load.
            if (!TabDisplayed)
            {
                // Initialize
                InitRules();
                // On a disabled tab InitRules has already greyed everything out, so values, events
                // and master checkboxes are never set up.
                if (!TabDisabled)
                {
                    // Set values
                    try { InitValues(); }
                    catch { MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit); return false; }
                    // Runs after InitValues, so handlers it attaches do not see the initial value
                    // assignments made while filling the controls.
                    InitEvents();
                    // Runs last in the first-load branch, after the controls hold their config
                    // values.
                    InitMaster();
                }
            }

            if (Globals.ClientServer)
            {
                // In client-server mode the user needs either the "RADIUSGlobalAuth" editor page
                // right or admin status. Otherwise all controls are locked.
                bool enableTab = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().
                    CurrentUser.DeviceEditorPages.Any(d => d.Code == "RADIUSGlobalAuth") ||
                CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                // Only the locking direction is applied. When enableTab is true nothing is called,
                // so controls that InitRules or InitValues left disabled for capability reasons
                // are not switched back on.
                if (!enableTab)
                {
                    EnableControlsToUser(this.Controls, enableTab);
                }
            }

            // The base load runs after the rights check, on every successful load.
            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Either greys out the tab and stops, or sets the numeric ranges and text lengths; it
        /// never reads or writes cfg.
        /// </summary>
        private void InitRules()
        {
            // Disable whole tab, if device does not support RADIUS
            if (TabDisabled)
            {
                // Only the top-level controls (the four group boxes and whatever the base adds)
                // are touched; in WinForms a disabled container makes every child inside it
                // unusable as well.
                for (int c = 0; c < Controls.Count; c++)
                {
                    // label_NumCheckedMasters stays enabled, so the count of checked masters
                    // remains readable on a disabled tab.
                    if (!(Controls[c].Name.Equals("label_NumCheckedMasters")))
                        Controls[c].Enabled = false;
                }
                // Returning here leaves the NumberBox ranges at the designer's 0..0, which does
                // not matter because InitValues and SaveValues both stop early on a disabled tab.
                return;
            }

            // The designer sets these ranges to 0..0, so they only become usable here. They must
            // stay within the UInt16 and Byte types that SaveValues parses into.
            nb_radius_auth_port.MaxValue = 65535;
            nb_radius_auth_port.MinValue = 0;
            nb_radius_request_timeout.MaxValue = (int)byte.MaxValue;
            // The minimum is derived as 255 - 254 = 1, so a timeout of 0 cannot be entered. This
            // matches the "(1...255)" hint label.
            nb_radius_request_timeout.MinValue = (int)byte.MaxValue - 254;
            nb_radius_request_retries.MaxValue = (int)byte.MaxValue;
            // The minimum is derived as 255 - 255 = 0, so zero retries is allowed. This matches
            // the "(0...255)" hint label.
            nb_radius_request_retries.MinValue = (int)byte.MaxValue - 255;
            // These lengths repeat the designer's MaxLength values (50, 50, 14, 50, 50, 1, 1);
            // because this runs later, a value changed only here wins over the designer's.
            tb_radius_shared_secret.MaxLength = 50;
            tb_radius_shared_secret_confirm.MaxLength = 50;
            // 14 matches the "(max 14 chars, leave empty to use MAC address)" hint shown next to
            // the box.
            tb_radius_port_sec_password.MaxLength = 14;
            tb_radius_sec_realm.MaxLength = 50;
            tb_radius_mgmt_realm.MaxLength = 50;
            tb_radius_realm_separator.MaxLength = 1;
            tb_radius_mac_address_separator.MaxLength = 1;
        }

        /// <summary>
        /// Copies cfg.cfg_Ext into the controls. An exception is caught by MyTabPage_Load, which
        /// reports it and aborts the load, so controls set before the failing line keep their new
        /// values.
        /// </summary>
        private void InitValues()
        {
            // Skip initialization if tab is disabled
            if (TabDisabled)
                return;

            // --------------------------------------------------------------------------------
            // fill controls with values
            IPAddress addr;
            // A non-zero IPv4 field takes precedence, and only a zero IPv4 value falls back to the
            // IPv6 slot with the same index. Slot 0 belongs to server 1, slot 1 to server 2, and
            // so on.
            if (cfg.cfg_Ext.radius_server_ip_1 != 0)
                addr = new IPAddress(cfg.cfg_Ext.radius_server_ip_1);
            else
                addr = new IPAddress(cfg.cfg_Ext.ipv6_radius_servers[0].addr);

            // Same IPv4-first rule as server 1, using IPv6 slot 1.
            IPAddress addr2;
            if (cfg.cfg_Ext.radius_server_ip_2 != 0)
                addr2 = new IPAddress(cfg.cfg_Ext.radius_server_ip_2);
            else
                addr2 = new IPAddress(cfg.cfg_Ext.ipv6_radius_servers[1].addr);


            // An all-zero IPv6 address prints as "::" and counts as "no server configured". In
            // that case the text box stays empty instead of showing "::".
            if (addr.ToString() != "::")
                ipAddressControl_radius_server_ip_1.Text = addr.ToString();
            // An IPv4 value never prints as "::", so this test can only hide an all-zero IPv6
            // slot.
            if (addr2.ToString() != "::")
                ipAddressControl_radius_server_ip_2.Text = addr2.ToString();

            // The address boxes are read-only. They change only through the Edit buttons, which
            // open IP_v4_v6_Address_Form.
            ipAddressControl_radius_server_ip_1.ReadOnly = true;
            // Boxes 3 and 4 are made read-only even on devices without four servers, where the
            // designer also leaves them disabled.
            ipAddressControl_radius_server_ip_2.ReadOnly = true;
            ipAddressControl_radius_server_ip_3.ReadOnly = true;
            ipAddressControl_radius_server_ip_4.ReadOnly = true;

            // 4 Servers (Setup, server ip_3 and server ip_4)
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 2048u))
            {
                // Built only inside this block, so without the capability the boxes for servers 3
                // and 4 keep their empty designer text.
                IPAddress addr3;
                IPAddress addr4;
                // The designer ships these controls disabled; this block is the only place that
                // enables them, so without bit 2048 they stay greyed out.
                master_radius_server_ip_3.Enabled = true;
                master_radius_server_ip_4.Enabled = true;
                label12.Enabled = true;
                label13.Enabled = true;
                ipAddressControl_radius_server_ip_3.Enabled = true;
                ipAddressControl_radius_server_ip_4.Enabled = true;
                btn_edit_server_3.Enabled = true;
                btn_edit_server_4.Enabled = true;

                // Servers 3 and 4 use IPv6 slots 2 and 3 under the same zero-IPv4 fallback.
                if (cfg.cfg_Ext.radius_server_ip_3 != 0)
                    addr3 = new IPAddress(cfg.cfg_Ext.radius_server_ip_3);
                else
                    addr3 = new IPAddress(cfg.cfg_Ext.ipv6_radius_servers[2].addr);
                if (cfg.cfg_Ext.radius_server_ip_4 != 0)
                    addr4 = new IPAddress(cfg.cfg_Ext.radius_server_ip_4);
                else
                    addr4 = new IPAddress(cfg.cfg_Ext.ipv6_radius_servers[3].addr);

                if (addr3.ToString() != "::")
                    ipAddressControl_radius_server_ip_3.Text = addr3.ToString();
                if (addr4.ToString() != "::")
                    ipAddressControl_radius_server_ip_4.Text = addr4.ToString();

                // RADIUS Algorithm
                master_radius_radius_algorithm.Enabled = true;
                // Like servers 3 and 4, the algorithm controls exist on every device but are
                // usable only under this capability.
                comboBox_radius_algorithm.Enabled = true;
                label17.Enabled = true;
                // The Value column is typed as byte, so SelectedValue yields a boxed byte. The
                // (byte) casts in SaveValues depend on this. With an int column those unboxing
                // casts would throw.
                var dt_radius_algorithm = new DataTable("Radius Algorithm");
                dt_radius_algorithm.Columns.Add("Text");
                dt_radius_algorithm.Columns.Add("Value", typeof(byte));
                // The DataTable is bound before its rows are added; the combo still shows them
                // because it follows the table's default view, which reports each added row.
                comboBox_radius_algorithm.DataSource = dt_radius_algorithm;
                comboBox_radius_algorithm.DisplayMember = "Text";
                comboBox_radius_algorithm.ValueMember = "Value";
                // Here row position and stored value coincide (0, 1, 2), unlike the startup-VLAN
                // and VLAN-attribute lists below.
                dt_radius_algorithm.Rows.Add("Strict-Priority", 0);
                dt_radius_algorithm.Rows.Add("Round-Robin", 1);
                dt_radius_algorithm.Rows.Add("Parallel", 2);
                // The selection is made by value, not by row index, so the order of the rows does
                // not matter here.
                comboBox_radius_algorithm.SelectedValue = cfg.cfg_Ext.radius_algorithm;
            }

            // Cisco device-traffic-class mode
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_11, 1024u))
            {
                // The traffic-class controls are disabled in the designer and are enabled only
                // when bit 1024 of Global_Cap_11 is set.
                master_radius_radius_cisco.Enabled = true;
                lb_cisco_traffic_class.Enabled = true;
                comboBox_radius_cisco_traffic_class.Enabled = true;
                var dt_radius_cisco = new DataTable("Cisco");
                dt_radius_cisco.Columns.Add("Text");
                dt_radius_cisco.Columns.Add("Value", typeof(byte));
                comboBox_radius_cisco_traffic_class.DataSource = dt_radius_cisco;
                comboBox_radius_cisco_traffic_class.DisplayMember = "Text";
                comboBox_radius_cisco_traffic_class.ValueMember = "Value";
                dt_radius_cisco.Rows.Add("Use device-traffic-class=voice to set Voice-VLAN to received VLAN-ID", 0);
                dt_radius_cisco.Rows.Add("Use device-traffic-class=voice to allow access to Voice-VLAN", 1);
                comboBox_radius_cisco_traffic_class.SelectedValue = cfg.cfg_Ext.radius_cisco_traffic_class_mode;
                // SelectedValue stays null when the stored mode matches no row. In that case the
                // first option (0) is selected so that the later (byte) cast in SaveValues has a
                // value.
                if (comboBox_radius_cisco_traffic_class.SelectedValue == null)
                {
                    comboBox_radius_cisco_traffic_class.SelectedValue = (byte)0;
                }
            }

            // The three numbers are written as plain decimal text; SaveValues parses the same text
            // back with UInt16.Parse and Byte.Parse.
            nb_radius_auth_port.Text = cfg.cfg_Ext.radius_auth_port.ToString();
            nb_radius_request_timeout.Text = cfg.cfg_Ext.radius_request_timeout.ToString();
            nb_radius_request_retries.Text = cfg.cfg_Ext.radius_request_retries.ToString();
            // The secret is decoded from the stored byte array and shown masked, because the
            // designer sets IsPassword and PasswordChar '*'.
            tb_radius_shared_secret.Text =
                Converter.ByteArr2String(cfg.cfg_Ext.radius_shared_secret);
            // The confirmation box is pre-filled with the stored secret, so
            // ConfirmPasswordsValidating passes until the user edits one of the two boxes.
            tb_radius_shared_secret_confirm.Text = tb_radius_shared_secret.Text;
            tb_radius_port_sec_password.Text =
                Converter.ByteArr2String(cfg.cfg_Ext.radius_port_sec_password);
            // Both realms are stored as char arrays, not byte arrays, so they go through
            // CharArr2String and, on save, String2Char.
            tb_radius_sec_realm.Text =
                Converter.CharArr2String(cfg.cfg_Ext.radius_sec_realm);
            tb_radius_mgmt_realm.Text =
                Converter.CharArr2String(cfg.cfg_Ext.radius_mgmt_realm);
            // Only 0 (Suffix) and 1 (Prefix) are mapped. Any other stored value leaves the combo's
            // selection unchanged.
            if (cfg.cfg_Ext.radius_realm_position == 0x00)
            {
                // Index 0 is "Suffix" and index 1 is "Prefix", the order in which the designer
                // adds the two items.
                comboBox_radius_realm_position.SelectedIndex = 0;
            }
            else if (cfg.cfg_Ext.radius_realm_position == 0x01)
            {
                comboBox_radius_realm_position.SelectedIndex = 1;
            }
            // A char field with the value 0 turns into a one-character string holding '\0', not an
            // empty string.
            tb_radius_realm_separator.Text = cfg.cfg_Ext.radius_realm_separator.ToString();
            // The '\0' case round-trips: stored 0 gives Text "\0" with length 1, SaveValues then
            // takes Text[0], which is '\0', and stores 0 again.
            tb_radius_mac_address_separator.Text = cfg.cfg_Ext.radius_mac_address_separator.ToString();

            // Startup-VLAN
            var dt_radius_startup_vlan = new DataTable("VLAN Startup");
            dt_radius_startup_vlan.Columns.Add("Text");
            dt_radius_startup_vlan.Columns.Add("Value", typeof(byte));
            // DisplayMember and ValueMember name the two columns above, so SelectedValue returns
            // the boxed byte from the "Value" column.
            comboBox_radius_startup_vlan.DataSource = dt_radius_startup_vlan;
            comboBox_radius_startup_vlan.DisplayMember = "Text";
            comboBox_radius_startup_vlan.ValueMember = "Value";

            dt_radius_startup_vlan.Rows.Add("Unsecure VLAN-ID (Allow RX traffic to VLAN for unauthorized MACs)", 0);
            // Values 2 and 3 (the "Block RX" variants) exist only when bit 16384 of Global_Cap_13
            // is set. Rows are interleaved for display, so the row order is 0, 2, 1, 3 and not
            // value order. Always select by value.
            if(Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_13, 16384u))
                dt_radius_startup_vlan.Rows.Add("Unsecure VLAN-ID (Block RX traffic to VLAN for unauthorized MACs)", 2);
            dt_radius_startup_vlan.Rows.Add("Port Default VLAN-ID (Allow RX traffic to VLAN for unauthorized MACs)", 1);
            if(Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_13, 16384u))
                dt_radius_startup_vlan.Rows.Add("Port Default VLAN-ID (Block RX traffic to VLAN for unauthorized MACs)", 3);
            // A stored value of 2 or 3 on a device without the 16384 capability matches no row, so
            // nothing gets selected.
            comboBox_radius_startup_vlan.SelectedValue = cfg.cfg_Ext.radius_startup_vlan;

            // USED VLAN ATTRIBUTE
            var dt_radius_used_vlan = new DataTable("VLAN Attribute");
            dt_radius_used_vlan.Columns.Add("Text");
            dt_radius_used_vlan.Columns.Add("Value", typeof(byte));
            comboBox_radius_used_vlan_attribute.DataSource = dt_radius_used_vlan;
            comboBox_radius_used_vlan_attribute.DisplayMember = "Text";
            comboBox_radius_used_vlan_attribute.ValueMember = "Value";
            // Only the display text of this row comes from the upper-cased Resources.CompanyName;
            // its value stays 0 whatever that text is.
            dt_radius_used_vlan.Rows.Add(string.Format("{0} Vendor-Specific with VLAN-ID", Resources.CompanyName.ToUpper()), 0);
            dt_radius_used_vlan.Rows.Add("IETF Tunnel-Private-Group-ID with VLAN-ID", 1);
            dt_radius_used_vlan.Rows.Add("IETF Tunnel-Private-Group-ID with VLAN-Name", 2);
            // Value 4 is listed before 3 on purpose for display. The stored byte is what matters,
            // not the position in the list.
            dt_radius_used_vlan.Rows.Add("IETF Tunnel-Private-Group-ID with VLAN-ID or VLAN-Name", 4);
            dt_radius_used_vlan.Rows.Add("Ignore VLAN attributes", 3);
            // Selection is by value, so a stored 4 lands on the fourth row and a stored 3 on the
            // fifth.
            comboBox_radius_used_vlan_attribute.SelectedValue = cfg.cfg_Ext.radius_used_vlan_attribute;
        }

        /// <summary>
        /// Called only from the first-load branch of MyTabPage_Load. Calling it twice would
        /// subscribe ConfirmPasswordsValidating twice, and a mismatch would then show its message
        /// twice per validation.
        /// </summary>
        private void InitEvents()
        {
            // The Validating handler cancels leaving the page while the two secret boxes differ.
            this.Validating += new System.ComponentModel.CancelEventHandler(ConfirmPasswordsValidating);
            // Walks the control tree to attach the base's shared handlers to every child, not only
            // to the top-level group boxes.
            RecursiveAddEvents(Controls);
        }

        /// <summary>
        /// In the master editor the flags are saved even on a disabled tab, because
        /// SaveMasterValues runs before the TabDisabled check. After that check every field on this
        /// tab is rewritten from its control on each save, including both secrets.
        /// </summary>
        public override void SaveValues()
        {
            // Save Master
            if (this.EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();

            // Skip if tab is disabled
            if (TabDisabled)
                return;

            // Save Values
            IPv6_Addr_t tmp_ip1;
            // SetIpAddress fills the IPv4 field by ref and the IPv6 slot through out. Both are
            // written for every server, so the IPv4-first lookup in InitValues reads back the same
            // address.
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_server_ip_1.Text.ToString(), ref cfg.cfg_Ext.radius_server_ip_1, out tmp_ip1);
            // The out value is copied into the array slot with the same index that InitValues
            // reads for this server.
            cfg.cfg_Ext.ipv6_radius_servers[0] = tmp_ip1;
            IPv6_Addr_t tmp_ip2;
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_server_ip_2.Text.ToString(), ref cfg.cfg_Ext.radius_server_ip_2, out tmp_ip2);
            cfg.cfg_Ext.ipv6_radius_servers[1] = tmp_ip2;

            // Servers 3 and 4 are written even without the four-server capability. Their boxes
            // were never filled in that case, so the empty text is what gets passed on.
            IPv6_Addr_t tmp_ip3;
            // Server 3 maps to slot 2 and server 4 to slot 3, in line with the lookups in
            // InitValues.
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_server_ip_3.Text.ToString(), ref cfg.cfg_Ext.radius_server_ip_3, out tmp_ip3);
            cfg.cfg_Ext.ipv6_radius_servers[2] = tmp_ip3;
            IPv6_Addr_t tmp_ip4;
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_server_ip_4.Text.ToString(), ref cfg.cfg_Ext.radius_server_ip_4, out tmp_ip4);
            cfg.cfg_Ext.ipv6_radius_servers[3] = tmp_ip4;
           
            // Parse throws on empty or non-numeric text, or on values outside the target type. The
            // NumberBox ranges set in InitRules are meant to keep input inside 0..65535 and
            // 0..255.
            cfg.cfg_Ext.radius_auth_port = UInt16.Parse(nb_radius_auth_port.Text);
            // Text "0" would parse here without error; the "(1...255)" rule rests on the NumberBox
            // minimum set in InitRules, not on this parse.
            cfg.cfg_Ext.radius_request_timeout = Byte.Parse(nb_radius_request_timeout.Text);
            cfg.cfg_Ext.radius_request_retries = Byte.Parse(nb_radius_request_retries.Text);
            // Each value is converted to the fixed length of the existing array, so the size of
            // the config structure does not change.
            cfg.cfg_Ext.radius_shared_secret =
                Converter.String2Byte(tb_radius_shared_secret.Text, cfg.cfg_Ext.radius_shared_secret.Length);
            cfg.cfg_Ext.radius_port_sec_password =
                Converter.String2Byte(tb_radius_port_sec_password.Text, cfg.cfg_Ext.radius_port_sec_password.Length);
            cfg.cfg_Ext.radius_sec_realm =
                Converter.String2Char(tb_radius_sec_realm.Text, cfg.cfg_Ext.radius_sec_realm.Length);
            cfg.cfg_Ext.radius_mgmt_realm =
                Converter.String2Char(tb_radius_mgmt_realm.Text, cfg.cfg_Ext.radius_mgmt_realm.Length);
            // With SelectedIndex -1 (nothing selected) neither branch runs and the stored realm
            // position is kept.
            if (comboBox_radius_realm_position.SelectedIndex == 0)
            {
                cfg.cfg_Ext.radius_realm_position = 0x00;
            }
            else if (comboBox_radius_realm_position.SelectedIndex == 1)
            {
                cfg.cfg_Ext.radius_realm_position = 0x01;
            }
            // An empty box is stored as (char)0. A one-character limit (MaxLength = 1) means only
            // the first character can ever be taken.
            cfg.cfg_Ext.radius_realm_separator =
                tb_radius_realm_separator.Text.Length == 0 ? (char)0 : tb_radius_realm_separator.Text[0];
            cfg.cfg_Ext.radius_mac_address_separator =
                tb_radius_mac_address_separator.Text.Length == 0 ? (char)0 : tb_radius_mac_address_separator.Text[0];
            // These unboxing casts need a selected row with a byte value. When no startup-VLAN
            // row matched the stored value, that stored value is kept.
            if (comboBox_radius_startup_vlan.SelectedValue != null)
                cfg.cfg_Ext.radius_startup_vlan = (byte)comboBox_radius_startup_vlan.SelectedValue;
            cfg.cfg_Ext.radius_used_vlan_attribute = (byte)comboBox_radius_used_vlan_attribute.SelectedValue;

            // The algorithm and Cisco mode are written only under the same capability bits that
            // filled their combos. Otherwise the stored config values are kept untouched.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_9, 2048u))
            {
                // Under this bit InitValues has bound the algorithm combo to byte values, so the
                // unboxing cast matches the column type.
                cfg.cfg_Ext.radius_algorithm = (byte)comboBox_radius_algorithm.SelectedValue;
            }

            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_11, 1024u))
            {
                // The null fallback in InitValues gives this combo a byte value under the same
                // bit.
                cfg.cfg_Ext.radius_cisco_traffic_class_mode = (byte)comboBox_radius_cisco_traffic_class.SelectedValue;
            }
        }
        #endregion
        #region Master
        /// <summary>
        /// Master checkboxes are wired only in the master editor, because regular device editors do
        /// not use them.
        /// </summary>
        private void InitMaster()
        {
            // RecursiveInitMaster receives the same Master that SaveMasterValues later writes back
            // into.
            if (this.EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(Controls, Master);       
        }

        /// <summary>
        /// Copies each MasterCheckBox's Checked state into the matching MasterObject and then calls
        /// Master.Save_Values once. In this layout every MasterCheckBox sits directly inside one of
        /// the four group boxes, so all of them are reached.
        /// </summary>
        private void SaveMasterValues()
        {
            MasterObject tmp_MasterObject;
            // Only MasterCheckBoxes that are direct children of a top-level GroupBox are
            // collected. A checkbox nested deeper, or placed directly on the page, would not be
            // saved.
            for (int i = 0; i < Controls.Count; i++)
            {
                // Controls here is the page's own collection, so i runs over the top-level group
                // boxes only.
                if (Controls[i] is GroupBox)
                {
                    for (int k = 0; k < Controls[i].Controls.Count; k++)
                    {
                        if (Controls[i].Controls[k] is MasterCheckBox)
                        {

                            // The lookup goes by the control's Name string, so renaming a checkbox
                            // in the designer breaks this link without a compile error.
                            tmp_MasterObject = Master.getObjectByCheckBoxName(Controls[i].Controls[k].Name);
                            if (tmp_MasterObject != null)
                            {
                                tmp_MasterObject.CheckedObject = ((MasterCheckBox) Controls[i].Controls[k]).Checked;
                                // The object is written back by checkbox name, so every
                                // MasterCheckBox name must match a name that Master knows.
                                // getObjectByCheckBoxName returning null means the box is skipped.
                                Master.setObjectByCheckBoxName(Controls[i].Controls[k].Name, tmp_MasterObject);
                            }
                        }
                    }
                }
            }
             // Save_Values runs once, after all flags have been copied.
             Master.Save_Values();
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Frees the components container that the designer creates and passes to each
        /// UnifiedTextbox constructor; base.Dispose runs in both the disposing and the finalizing
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// After the dialog closes, the box always takes ip_address from the dialog, however the
        /// dialog was closed.
        /// </summary>
        private void BtnClearClick(object sender, EventArgs e)
        {
            // The dialog gets cfg by ref and the current box text as its starting value.
            IP_v4_v6_Address_Form ip_helper = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_server_ip_1.Text);
            ip_helper.ShowDialog();
            ipAddressControl_radius_server_ip_1.Clear();
            ipAddressControl_radius_server_ip_1.Text = ip_helper.ip_address;
        }
        /// <summary>
        /// Same flow as BtnClearClick, for server 2's read-only box.
        /// </summary>
        private void BtnClearServerIP2Click(object sender, EventArgs e)
        {
            IP_v4_v6_Address_Form ip_helper = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_server_ip_2.Text);
            ip_helper.ShowDialog();
            ipAddressControl_radius_server_ip_2.Clear();
            ipAddressControl_radius_server_ip_2.Text = ip_helper.ip_address;
        }
        /// <summary>
        /// Same flow for server 3; the button is enabled only when bit 2048 of Global_Cap_9 is set.
        /// </summary>
        private void btn_edit_server_3_Click(object sender, EventArgs e)
        {
            IP_v4_v6_Address_Form ip_helper = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_server_ip_3.Text);
            ip_helper.ShowDialog();
            ipAddressControl_radius_server_ip_3.Clear();
            ipAddressControl_radius_server_ip_3.Text = ip_helper.ip_address;
        }
        /// <summary>
        /// Same flow for server 4, under the same capability bit as server 3.
        /// </summary>
        private void btn_edit_server_4_Click(object sender, EventArgs e)
        {
            IP_v4_v6_Address_Form ip_helper = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_server_ip_4.Text);
            ip_helper.ShowDialog();
            ipAddressControl_radius_server_ip_4.Clear();
            ipAddressControl_radius_server_ip_4.Text = ip_helper.ip_address;
        }

        /// <summary>
        /// The handler sets bEditorValuesValid on every validation, so the flag reflects the most
        /// recent comparison.
        /// </summary>
        private void ConfirmPasswordsValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Calls the parameterless overload, which has already shown the mismatch message by
            // the time it returns false.
            if (!ConfirmPasswordsValidating())
            {
                // Cancelling the Validating event keeps the page from giving up focus until the
                // two boxes match.
                e.Cancel = true;
                bEditorValuesValid = false;
            }
            else
            {
                // A later matching comparison resets the flag that an earlier mismatch cleared.
                bEditorValuesValid = true;
            }
        }

        /// <summary>
        /// Return true if passwords are equal.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            // This is an exact, case-sensitive comparison. Two empty boxes count as equal and
            // pass.
            if (tb_radius_shared_secret.Text != tb_radius_shared_secret_confirm.Text)
            {
                // The message is shown from inside the check itself, so every caller that gets
                // false has already told the user.
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
                return false;
            }
            return true;
        }



        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_radius_server_ip_1 = new System.Windows.Forms.Label();
            this.label_radius_server_ip_2 = new System.Windows.Forms.Label();
            this.label_radius_auth_port = new System.Windows.Forms.Label();
            this.nb_radius_auth_port = new NORVIDOR.gui.common.NumberBox();
            this.label_radius_auth_port_2 = new System.Windows.Forms.Label();
            this.label_radius_shared_secret = new System.Windows.Forms.Label();
            this.tb_radius_shared_secret = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_radius_shared_secret_2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_radius_port_sec_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_radius_sec_realm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_radius_mgmt_realm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_radius_realm_position = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_radius_realm_separator = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_radius_mac_address_separator = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_radius_startup_vlan = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.master_radius_server_ip_1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_server_ip_2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_auth_port = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_shared_secret = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_port_sec_password = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_sec_realm = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_mgmt_realm = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_realm_position = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_realm_separator = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_mac_address_separator = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_startup_vlan = new NORVIDOR.gui.common.MasterCheckBox();
            this.btn_edit_server_1 = new System.Windows.Forms.Button();
            this.btn_edit_server_2 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_radius_shared_secret_confirm = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.groupBoxAuthenticationServerSetup = new System.Windows.Forms.GroupBox();
            this.master_radius_radius_cisco = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_radius_cisco_traffic_class = new System.Windows.Forms.ComboBox();
            this.lb_cisco_traffic_class = new System.Windows.Forms.Label();
            this.master_radius_radius_algorithm = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_radius_algorithm = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ipAddressControl_radius_server_ip_4 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_radius_server_ip_3 = new System.Windows.Forms.TextBox();
            this.btn_edit_server_4 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_edit_server_3 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.master_radius_server_ip_3 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_server_ip_4 = new NORVIDOR.gui.common.MasterCheckBox();
            this.ipAddressControl_radius_server_ip_2 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_radius_server_ip_1 = new System.Windows.Forms.TextBox();
            this.master_radius_radius_used_vlan_attribute = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_radius_used_vlan_attribute = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.master_radius_radius_request_retries = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_radius_request_timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_radius_request_retries_2 = new System.Windows.Forms.Label();
            this.label_radius_request_timeout_2 = new System.Windows.Forms.Label();
            this.nb_radius_request_retries = new NORVIDOR.gui.common.NumberBox();
            this.label_radius_request_retries = new System.Windows.Forms.Label();
            this.nb_radius_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.label_radius_request_timeout = new System.Windows.Forms.Label();
            this.groupBoxMACBasedPortsecurity = new System.Windows.Forms.GroupBox();
            this.groupBoxManagementAuthentication = new System.Windows.Forms.GroupBox();
            this.groupBoxGobalRealmSetup = new System.Windows.Forms.GroupBox();
            this.groupBoxAuthenticationServerSetup.SuspendLayout();
            this.groupBoxMACBasedPortsecurity.SuspendLayout();
            this.groupBoxManagementAuthentication.SuspendLayout();
            this.groupBoxGobalRealmSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_radius_server_ip_1
            // 
            this.label_radius_server_ip_1.Location = new System.Drawing.Point(45, 26);
            this.label_radius_server_ip_1.Name = "label_radius_server_ip_1";
            this.label_radius_server_ip_1.Size = new System.Drawing.Size(187, 23);
            this.label_radius_server_ip_1.TabIndex = 0;
            this.label_radius_server_ip_1.Text = "Server 1 Address:";
            this.label_radius_server_ip_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_server_ip_2
            // 
            this.label_radius_server_ip_2.Location = new System.Drawing.Point(45, 56);
            this.label_radius_server_ip_2.Name = "label_radius_server_ip_2";
            this.label_radius_server_ip_2.Size = new System.Drawing.Size(187, 23);
            this.label_radius_server_ip_2.TabIndex = 2;
            this.label_radius_server_ip_2.Text = "Server 2 Address:";
            this.label_radius_server_ip_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_auth_port
            // 
            this.label_radius_auth_port.Location = new System.Drawing.Point(44, 148);
            this.label_radius_auth_port.Name = "label_radius_auth_port";
            this.label_radius_auth_port.Size = new System.Drawing.Size(136, 23);
            this.label_radius_auth_port.TabIndex = 4;
            this.label_radius_auth_port.Text = "Authentication UDP Port:";
            this.label_radius_auth_port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_auth_port
            // 
            this.nb_radius_auth_port.Location = new System.Drawing.Point(237, 148);
            this.nb_radius_auth_port.MaxValue = 0;
            this.nb_radius_auth_port.MinValue = 0;
            this.nb_radius_auth_port.Name = "nb_radius_auth_port";
            this.nb_radius_auth_port.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_auth_port.TabIndex = 4;
            // 
            // label_radius_auth_port_2
            // 
            this.label_radius_auth_port_2.Location = new System.Drawing.Point(309, 147);
            this.label_radius_auth_port_2.Name = "label_radius_auth_port_2";
            this.label_radius_auth_port_2.Size = new System.Drawing.Size(100, 23);
            this.label_radius_auth_port_2.TabIndex = 10;
            this.label_radius_auth_port_2.Text = "(0...65535)";
            this.label_radius_auth_port_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_shared_secret
            // 
            this.label_radius_shared_secret.Location = new System.Drawing.Point(44, 183);
            this.label_radius_shared_secret.Name = "label_radius_shared_secret";
            this.label_radius_shared_secret.Size = new System.Drawing.Size(144, 23);
            this.label_radius_shared_secret.TabIndex = 13;
            this.label_radius_shared_secret.Text = "Shared secret:";
            this.label_radius_shared_secret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_shared_secret
            // 
            this.tb_radius_shared_secret.HEXonly = false;
            this.tb_radius_shared_secret.IsEmptyAllowed = true;
            this.tb_radius_shared_secret.IsPassword = true;
            this.tb_radius_shared_secret.IsSpaceAllowed = false;
            this.tb_radius_shared_secret.Location = new System.Drawing.Point(237, 183);
            this.tb_radius_shared_secret.MaxLength = 50;
            this.tb_radius_shared_secret.Name = "tb_radius_shared_secret";
            this.tb_radius_shared_secret.PasswordChar = '*';
            this.tb_radius_shared_secret.ShowToolTip = false;
            this.tb_radius_shared_secret.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_shared_secret.TabIndex = 5;
            this.tb_radius_shared_secret.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_shared_secret.ValidateOnTextChanged = false;
            // 
            // label_radius_shared_secret_2
            // 
            this.label_radius_shared_secret_2.Location = new System.Drawing.Point(493, 180);
            this.label_radius_shared_secret_2.Name = "label_radius_shared_secret_2";
            this.label_radius_shared_secret_2.Size = new System.Drawing.Size(100, 23);
            this.label_radius_shared_secret_2.TabIndex = 15;
            this.label_radius_shared_secret_2.Text = "(max 50 chars)";
            this.label_radius_shared_secret_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(475, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 34);
            this.label1.TabIndex = 18;
            this.label1.Text = "(max 14 chars, leave empty to use \r\nMAC address)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_port_sec_password
            // 
            this.tb_radius_port_sec_password.HEXonly = false;
            this.tb_radius_port_sec_password.IsEmptyAllowed = true;
            this.tb_radius_port_sec_password.IsPassword = true;
            this.tb_radius_port_sec_password.IsSpaceAllowed = false;
            this.tb_radius_port_sec_password.Location = new System.Drawing.Point(237, 40);
            this.tb_radius_port_sec_password.MaxLength = 14;
            this.tb_radius_port_sec_password.Name = "tb_radius_port_sec_password";
            this.tb_radius_port_sec_password.PasswordChar = '*';
            this.tb_radius_port_sec_password.ShowToolTip = false;
            this.tb_radius_port_sec_password.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_port_sec_password.TabIndex = 1;
            this.tb_radius_port_sec_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_port_sec_password.ValidateOnTextChanged = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(44, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "Portsecurity password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(493, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 21;
            this.label3.Text = "(max 50 chars)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_sec_realm
            // 
            this.tb_radius_sec_realm.HEXonly = false;
            this.tb_radius_sec_realm.IsEmptyAllowed = true;
            this.tb_radius_sec_realm.IsPassword = false;
            this.tb_radius_sec_realm.IsSpaceAllowed = true;
            this.tb_radius_sec_realm.Location = new System.Drawing.Point(237, 92);
            this.tb_radius_sec_realm.MaxLength = 50;
            this.tb_radius_sec_realm.Name = "tb_radius_sec_realm";
            this.tb_radius_sec_realm.ShowToolTip = false;
            this.tb_radius_sec_realm.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_sec_realm.TabIndex = 3;
            this.tb_radius_sec_realm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_sec_realm.ValidateOnTextChanged = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(44, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 23);
            this.label4.TabIndex = 19;
            this.label4.Text = "Portsecurity realm:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(494, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 24;
            this.label5.Text = "(max 50 chars)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_mgmt_realm
            // 
            this.tb_radius_mgmt_realm.HEXonly = false;
            this.tb_radius_mgmt_realm.IsEmptyAllowed = true;
            this.tb_radius_mgmt_realm.IsPassword = false;
            this.tb_radius_mgmt_realm.IsSpaceAllowed = true;
            this.tb_radius_mgmt_realm.Location = new System.Drawing.Point(238, 18);
            this.tb_radius_mgmt_realm.MaxLength = 50;
            this.tb_radius_mgmt_realm.Name = "tb_radius_mgmt_realm";
            this.tb_radius_mgmt_realm.ShowToolTip = false;
            this.tb_radius_mgmt_realm.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_mgmt_realm.TabIndex = 0;
            this.tb_radius_mgmt_realm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_mgmt_realm.ValidateOnTextChanged = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(45, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 23);
            this.label6.TabIndex = 22;
            this.label6.Text = "Management realm:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(47, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 23);
            this.label7.TabIndex = 25;
            this.label7.Text = "Realm location:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_radius_realm_position
            // 
            this.comboBox_radius_realm_position.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_realm_position.Items.AddRange(new object[] {
            "Suffix",
            "Prefix"});
            this.comboBox_radius_realm_position.Location = new System.Drawing.Point(237, 19);
            this.comboBox_radius_realm_position.Name = "comboBox_radius_realm_position";
            this.comboBox_radius_realm_position.Size = new System.Drawing.Size(121, 21);
            this.comboBox_radius_realm_position.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(309, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 23);
            this.label8.TabIndex = 29;
            this.label8.Text = "(max 1 char)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(47, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 23);
            this.label9.TabIndex = 27;
            this.label9.Text = "Realm separator:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_realm_separator
            // 
            this.tb_radius_realm_separator.HEXonly = false;
            this.tb_radius_realm_separator.IsEmptyAllowed = true;
            this.tb_radius_realm_separator.IsPassword = false;
            this.tb_radius_realm_separator.IsSpaceAllowed = true;
            this.tb_radius_realm_separator.Location = new System.Drawing.Point(237, 51);
            this.tb_radius_realm_separator.MaxLength = 1;
            this.tb_radius_realm_separator.Name = "tb_radius_realm_separator";
            this.tb_radius_realm_separator.ShowToolTip = false;
            this.tb_radius_realm_separator.Size = new System.Drawing.Size(56, 20);
            this.tb_radius_realm_separator.TabIndex = 1;
            this.tb_radius_realm_separator.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_realm_separator.ValidateOnTextChanged = false;
            // 
            // tb_radius_mac_address_separator
            // 
            this.tb_radius_mac_address_separator.HEXonly = false;
            this.tb_radius_mac_address_separator.IsEmptyAllowed = true;
            this.tb_radius_mac_address_separator.IsPassword = false;
            this.tb_radius_mac_address_separator.IsSpaceAllowed = true;
            this.tb_radius_mac_address_separator.Location = new System.Drawing.Point(237, 16);
            this.tb_radius_mac_address_separator.MaxLength = 1;
            this.tb_radius_mac_address_separator.Name = "tb_radius_mac_address_separator";
            this.tb_radius_mac_address_separator.ShowToolTip = false;
            this.tb_radius_mac_address_separator.Size = new System.Drawing.Size(56, 20);
            this.tb_radius_mac_address_separator.TabIndex = 0;
            this.tb_radius_mac_address_separator.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_mac_address_separator.ValidateOnTextChanged = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(309, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 23);
            this.label10.TabIndex = 32;
            this.label10.Text = "(max 1 char)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(44, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 23);
            this.label11.TabIndex = 31;
            this.label11.Text = "MAC address separator:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_radius_startup_vlan
            // 
            this.comboBox_radius_startup_vlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_startup_vlan.Items.AddRange(new object[] {
            "Unsecure VLAN-ID",
            "Port Default VLAN-ID"});
            this.comboBox_radius_startup_vlan.Location = new System.Drawing.Point(237, 65);
            this.comboBox_radius_startup_vlan.Name = "comboBox_radius_startup_vlan";
            this.comboBox_radius_startup_vlan.Size = new System.Drawing.Size(371, 21);
            this.comboBox_radius_startup_vlan.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(44, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 37;
            this.label14.Text = "Startup VLAN-ID:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_server_ip_1
            // 
            this.master_radius_server_ip_1.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_server_ip_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_server_ip_1.Location = new System.Drawing.Point(13, 26);
            this.master_radius_server_ip_1.Name = "master_radius_server_ip_1";
            this.master_radius_server_ip_1.Size = new System.Drawing.Size(16, 24);
            this.master_radius_server_ip_1.TabIndex = 0;
            this.master_radius_server_ip_1.UseVisualStyleBackColor = false;
            this.master_radius_server_ip_1.Visible = false;
            // 
            // master_radius_server_ip_2
            // 
            this.master_radius_server_ip_2.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_server_ip_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_server_ip_2.Location = new System.Drawing.Point(12, 56);
            this.master_radius_server_ip_2.Name = "master_radius_server_ip_2";
            this.master_radius_server_ip_2.Size = new System.Drawing.Size(16, 24);
            this.master_radius_server_ip_2.TabIndex = 3;
            this.master_radius_server_ip_2.UseVisualStyleBackColor = false;
            this.master_radius_server_ip_2.Visible = false;
            // 
            // master_radius_radius_auth_port
            // 
            this.master_radius_radius_auth_port.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_auth_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_auth_port.Location = new System.Drawing.Point(12, 147);
            this.master_radius_radius_auth_port.Name = "master_radius_radius_auth_port";
            this.master_radius_radius_auth_port.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_auth_port.TabIndex = 6;
            this.master_radius_radius_auth_port.UseVisualStyleBackColor = false;
            this.master_radius_radius_auth_port.Visible = false;
            // 
            // master_radius_radius_shared_secret
            // 
            this.master_radius_radius_shared_secret.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_shared_secret.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_shared_secret.Location = new System.Drawing.Point(12, 182);
            this.master_radius_radius_shared_secret.Name = "master_radius_radius_shared_secret";
            this.master_radius_radius_shared_secret.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_shared_secret.TabIndex = 8;
            this.master_radius_radius_shared_secret.UseVisualStyleBackColor = false;
            this.master_radius_radius_shared_secret.Visible = false;
            // 
            // master_radius_radius_port_sec_password
            // 
            this.master_radius_radius_port_sec_password.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_port_sec_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_port_sec_password.Location = new System.Drawing.Point(12, 38);
            this.master_radius_radius_port_sec_password.Name = "master_radius_radius_port_sec_password";
            this.master_radius_radius_port_sec_password.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_port_sec_password.TabIndex = 2;
            this.master_radius_radius_port_sec_password.UseVisualStyleBackColor = false;
            this.master_radius_radius_port_sec_password.Visible = false;
            // 
            // master_radius_radius_sec_realm
            // 
            this.master_radius_radius_sec_realm.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_sec_realm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_sec_realm.Location = new System.Drawing.Point(12, 92);
            this.master_radius_radius_sec_realm.Name = "master_radius_radius_sec_realm";
            this.master_radius_radius_sec_realm.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_sec_realm.TabIndex = 6;
            this.master_radius_radius_sec_realm.UseVisualStyleBackColor = false;
            this.master_radius_radius_sec_realm.Visible = false;
            // 
            // master_radius_radius_mgmt_realm
            // 
            this.master_radius_radius_mgmt_realm.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_mgmt_realm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_mgmt_realm.Location = new System.Drawing.Point(13, 16);
            this.master_radius_radius_mgmt_realm.Name = "master_radius_radius_mgmt_realm";
            this.master_radius_radius_mgmt_realm.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_mgmt_realm.TabIndex = 0;
            this.master_radius_radius_mgmt_realm.UseVisualStyleBackColor = false;
            this.master_radius_radius_mgmt_realm.Visible = false;
            // 
            // master_radius_radius_realm_position
            // 
            this.master_radius_radius_realm_position.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_realm_position.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_realm_position.Location = new System.Drawing.Point(15, 19);
            this.master_radius_radius_realm_position.Name = "master_radius_radius_realm_position";
            this.master_radius_radius_realm_position.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_realm_position.TabIndex = 0;
            this.master_radius_radius_realm_position.UseVisualStyleBackColor = false;
            this.master_radius_radius_realm_position.Visible = false;
            // 
            // master_radius_radius_realm_separator
            // 
            this.master_radius_radius_realm_separator.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_realm_separator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_realm_separator.Location = new System.Drawing.Point(15, 51);
            this.master_radius_radius_realm_separator.Name = "master_radius_radius_realm_separator";
            this.master_radius_radius_realm_separator.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_realm_separator.TabIndex = 2;
            this.master_radius_radius_realm_separator.UseVisualStyleBackColor = false;
            this.master_radius_radius_realm_separator.Visible = false;
            // 
            // master_radius_radius_mac_address_separator
            // 
            this.master_radius_radius_mac_address_separator.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_mac_address_separator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_mac_address_separator.Location = new System.Drawing.Point(12, 16);
            this.master_radius_radius_mac_address_separator.Name = "master_radius_radius_mac_address_separator";
            this.master_radius_radius_mac_address_separator.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_mac_address_separator.TabIndex = 0;
            this.master_radius_radius_mac_address_separator.UseVisualStyleBackColor = false;
            this.master_radius_radius_mac_address_separator.Visible = false;
            // 
            // master_radius_radius_startup_vlan
            // 
            this.master_radius_radius_startup_vlan.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_startup_vlan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_startup_vlan.Location = new System.Drawing.Point(12, 65);
            this.master_radius_radius_startup_vlan.Name = "master_radius_radius_startup_vlan";
            this.master_radius_radius_startup_vlan.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_startup_vlan.TabIndex = 4;
            this.master_radius_radius_startup_vlan.UseVisualStyleBackColor = false;
            this.master_radius_radius_startup_vlan.Visible = false;
            // 
            // btn_edit_server_1
            // 
            this.btn_edit_server_1.Location = new System.Drawing.Point(478, 26);
            this.btn_edit_server_1.Name = "btn_edit_server_1";
            this.btn_edit_server_1.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server_1.TabIndex = 1;
            this.btn_edit_server_1.Text = "Edit";
            this.btn_edit_server_1.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // btn_edit_server_2
            // 
            this.btn_edit_server_2.Location = new System.Drawing.Point(478, 56);
            this.btn_edit_server_2.Name = "btn_edit_server_2";
            this.btn_edit_server_2.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server_2.TabIndex = 3;
            this.btn_edit_server_2.Text = "Edit";
            this.btn_edit_server_2.Click += new System.EventHandler(this.BtnClearServerIP2Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(44, 209);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(144, 23);
            this.label16.TabIndex = 13;
            this.label16.Text = "Confirm shared secret:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_shared_secret_confirm
            // 
            this.tb_radius_shared_secret_confirm.HEXonly = false;
            this.tb_radius_shared_secret_confirm.IsEmptyAllowed = true;
            this.tb_radius_shared_secret_confirm.IsPassword = true;
            this.tb_radius_shared_secret_confirm.IsSpaceAllowed = false;
            this.tb_radius_shared_secret_confirm.Location = new System.Drawing.Point(237, 209);
            this.tb_radius_shared_secret_confirm.MaxLength = 50;
            this.tb_radius_shared_secret_confirm.Name = "tb_radius_shared_secret_confirm";
            this.tb_radius_shared_secret_confirm.PasswordChar = '*';
            this.tb_radius_shared_secret_confirm.ShowToolTip = false;
            this.tb_radius_shared_secret_confirm.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_shared_secret_confirm.TabIndex = 6;
            this.tb_radius_shared_secret_confirm.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_shared_secret_confirm.ValidateOnTextChanged = false;
            // 
            // groupBoxAuthenticationServerSetup
            // 
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_cisco);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.comboBox_radius_cisco_traffic_class);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.lb_cisco_traffic_class);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_algorithm);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.comboBox_radius_algorithm);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label17);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.ipAddressControl_radius_server_ip_4);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.ipAddressControl_radius_server_ip_3);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.btn_edit_server_4);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label12);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.btn_edit_server_3);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label13);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_server_ip_3);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_server_ip_4);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.ipAddressControl_radius_server_ip_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.ipAddressControl_radius_server_ip_1);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_used_vlan_attribute);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.comboBox_radius_used_vlan_attribute);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label15);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_request_retries);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_request_timeout);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_request_retries_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_request_timeout_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.nb_radius_request_retries);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_request_retries);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.nb_radius_request_timeout);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_request_timeout);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_auth_port_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.btn_edit_server_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_server_ip_1);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.btn_edit_server_1);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_server_ip_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_auth_port);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.nb_radius_auth_port);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_server_ip_1);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_shared_secret);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_server_ip_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.master_radius_radius_auth_port);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_shared_secret_2);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.tb_radius_shared_secret_confirm);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label16);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.label_radius_shared_secret);
            this.groupBoxAuthenticationServerSetup.Controls.Add(this.tb_radius_shared_secret);
            this.groupBoxAuthenticationServerSetup.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAuthenticationServerSetup.Name = "groupBoxAuthenticationServerSetup";
            this.groupBoxAuthenticationServerSetup.Size = new System.Drawing.Size(683, 387);
            this.groupBoxAuthenticationServerSetup.TabIndex = 0;
            this.groupBoxAuthenticationServerSetup.TabStop = false;
            this.groupBoxAuthenticationServerSetup.Text = "Global Authentication Server Setup";
            // 
            // master_radius_radius_cisco
            // 
            this.master_radius_radius_cisco.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_cisco.Enabled = false;
            this.master_radius_radius_cisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_cisco.Location = new System.Drawing.Point(12, 330);
            this.master_radius_radius_cisco.Name = "master_radius_radius_cisco";
            this.master_radius_radius_cisco.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_cisco.TabIndex = 83;
            this.master_radius_radius_cisco.UseVisualStyleBackColor = false;
            this.master_radius_radius_cisco.Visible = false;
            // 
            // comboBox_radius_cisco_traffic_class
            // 
            this.comboBox_radius_cisco_traffic_class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_cisco_traffic_class.Enabled = false;
            this.comboBox_radius_cisco_traffic_class.Location = new System.Drawing.Point(237, 329);
            this.comboBox_radius_cisco_traffic_class.Name = "comboBox_radius_cisco_traffic_class";
            this.comboBox_radius_cisco_traffic_class.Size = new System.Drawing.Size(371, 21);
            this.comboBox_radius_cisco_traffic_class.TabIndex = 82;
            // 
            // lb_cisco_traffic_class
            // 
            this.lb_cisco_traffic_class.Enabled = false;
            this.lb_cisco_traffic_class.Location = new System.Drawing.Point(44, 330);
            this.lb_cisco_traffic_class.Name = "lb_cisco_traffic_class";
            this.lb_cisco_traffic_class.Size = new System.Drawing.Size(169, 23);
            this.lb_cisco_traffic_class.TabIndex = 84;
            this.lb_cisco_traffic_class.Text = "Cisco device-traffic-class mode:";
            this.lb_cisco_traffic_class.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_radius_algorithm
            // 
            this.master_radius_radius_algorithm.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_algorithm.Enabled = false;
            this.master_radius_radius_algorithm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_algorithm.Location = new System.Drawing.Point(12, 357);
            this.master_radius_radius_algorithm.Name = "master_radius_radius_algorithm";
            this.master_radius_radius_algorithm.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_algorithm.TabIndex = 80;
            this.master_radius_radius_algorithm.UseVisualStyleBackColor = false;
            this.master_radius_radius_algorithm.Visible = false;
            // 
            // comboBox_radius_algorithm
            // 
            this.comboBox_radius_algorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_algorithm.Enabled = false;
            this.comboBox_radius_algorithm.Location = new System.Drawing.Point(237, 356);
            this.comboBox_radius_algorithm.Name = "comboBox_radius_algorithm";
            this.comboBox_radius_algorithm.Size = new System.Drawing.Size(371, 21);
            this.comboBox_radius_algorithm.TabIndex = 79;
            // 
            // label17
            // 
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(44, 357);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(144, 23);
            this.label17.TabIndex = 81;
            this.label17.Text = "Server request algorithm:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipAddressControl_radius_server_ip_4
            // 
            this.ipAddressControl_radius_server_ip_4.Enabled = false;
            this.ipAddressControl_radius_server_ip_4.Location = new System.Drawing.Point(238, 116);
            this.ipAddressControl_radius_server_ip_4.MaxLength = 14;
            this.ipAddressControl_radius_server_ip_4.Name = "ipAddressControl_radius_server_ip_4";
            this.ipAddressControl_radius_server_ip_4.Size = new System.Drawing.Size(231, 20);
            this.ipAddressControl_radius_server_ip_4.TabIndex = 78;
            // 
            // ipAddressControl_radius_server_ip_3
            // 
            this.ipAddressControl_radius_server_ip_3.Enabled = false;
            this.ipAddressControl_radius_server_ip_3.Location = new System.Drawing.Point(238, 86);
            this.ipAddressControl_radius_server_ip_3.MaxLength = 14;
            this.ipAddressControl_radius_server_ip_3.Name = "ipAddressControl_radius_server_ip_3";
            this.ipAddressControl_radius_server_ip_3.Size = new System.Drawing.Size(231, 20);
            this.ipAddressControl_radius_server_ip_3.TabIndex = 77;
            // 
            // btn_edit_server_4
            // 
            this.btn_edit_server_4.Enabled = false;
            this.btn_edit_server_4.Location = new System.Drawing.Point(478, 116);
            this.btn_edit_server_4.Name = "btn_edit_server_4";
            this.btn_edit_server_4.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server_4.TabIndex = 75;
            this.btn_edit_server_4.Text = "Edit";
            this.btn_edit_server_4.Click += new System.EventHandler(this.btn_edit_server_4_Click);
            // 
            // label12
            // 
            this.label12.Enabled = false;
            this.label12.Location = new System.Drawing.Point(45, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(187, 23);
            this.label12.TabIndex = 72;
            this.label12.Text = "Server 3 Address:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_edit_server_3
            // 
            this.btn_edit_server_3.Enabled = false;
            this.btn_edit_server_3.Location = new System.Drawing.Point(478, 86);
            this.btn_edit_server_3.Name = "btn_edit_server_3";
            this.btn_edit_server_3.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_server_3.TabIndex = 73;
            this.btn_edit_server_3.Text = "Edit";
            this.btn_edit_server_3.Click += new System.EventHandler(this.btn_edit_server_3_Click);
            // 
            // label13
            // 
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(46, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(187, 23);
            this.label13.TabIndex = 74;
            this.label13.Text = "Server 4 Address:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_server_ip_3
            // 
            this.master_radius_server_ip_3.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_server_ip_3.Enabled = false;
            this.master_radius_server_ip_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_server_ip_3.Location = new System.Drawing.Point(12, 86);
            this.master_radius_server_ip_3.Name = "master_radius_server_ip_3";
            this.master_radius_server_ip_3.Size = new System.Drawing.Size(16, 24);
            this.master_radius_server_ip_3.TabIndex = 71;
            this.master_radius_server_ip_3.UseVisualStyleBackColor = false;
            this.master_radius_server_ip_3.Visible = false;
            // 
            // master_radius_server_ip_4
            // 
            this.master_radius_server_ip_4.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_server_ip_4.Enabled = false;
            this.master_radius_server_ip_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_server_ip_4.Location = new System.Drawing.Point(12, 116);
            this.master_radius_server_ip_4.Name = "master_radius_server_ip_4";
            this.master_radius_server_ip_4.Size = new System.Drawing.Size(16, 24);
            this.master_radius_server_ip_4.TabIndex = 76;
            this.master_radius_server_ip_4.UseVisualStyleBackColor = false;
            this.master_radius_server_ip_4.Visible = false;
            // 
            // ipAddressControl_radius_server_ip_2
            // 
            this.ipAddressControl_radius_server_ip_2.Location = new System.Drawing.Point(237, 56);
            this.ipAddressControl_radius_server_ip_2.MaxLength = 14;
            this.ipAddressControl_radius_server_ip_2.Name = "ipAddressControl_radius_server_ip_2";
            this.ipAddressControl_radius_server_ip_2.Size = new System.Drawing.Size(231, 20);
            this.ipAddressControl_radius_server_ip_2.TabIndex = 70;
            // 
            // ipAddressControl_radius_server_ip_1
            // 
            this.ipAddressControl_radius_server_ip_1.Location = new System.Drawing.Point(237, 26);
            this.ipAddressControl_radius_server_ip_1.MaxLength = 14;
            this.ipAddressControl_radius_server_ip_1.Name = "ipAddressControl_radius_server_ip_1";
            this.ipAddressControl_radius_server_ip_1.Size = new System.Drawing.Size(231, 20);
            this.ipAddressControl_radius_server_ip_1.TabIndex = 69;
            // 
            // master_radius_radius_used_vlan_attribute
            // 
            this.master_radius_radius_used_vlan_attribute.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_used_vlan_attribute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_used_vlan_attribute.Location = new System.Drawing.Point(12, 304);
            this.master_radius_radius_used_vlan_attribute.Name = "master_radius_radius_used_vlan_attribute";
            this.master_radius_radius_used_vlan_attribute.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_used_vlan_attribute.TabIndex = 15;
            this.master_radius_radius_used_vlan_attribute.UseVisualStyleBackColor = false;
            this.master_radius_radius_used_vlan_attribute.Visible = false;
            // 
            // comboBox_radius_used_vlan_attribute
            // 
            this.comboBox_radius_used_vlan_attribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_used_vlan_attribute.Location = new System.Drawing.Point(237, 303);
            this.comboBox_radius_used_vlan_attribute.Name = "comboBox_radius_used_vlan_attribute";
            this.comboBox_radius_used_vlan_attribute.Size = new System.Drawing.Size(371, 21);
            this.comboBox_radius_used_vlan_attribute.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(44, 304);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 23);
            this.label15.TabIndex = 66;
            this.label15.Text = "VLAN attribute:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_radius_request_retries
            // 
            this.master_radius_radius_request_retries.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_request_retries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_request_retries.Location = new System.Drawing.Point(12, 271);
            this.master_radius_radius_request_retries.Name = "master_radius_radius_request_retries";
            this.master_radius_radius_request_retries.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_request_retries.TabIndex = 13;
            this.master_radius_radius_request_retries.UseVisualStyleBackColor = false;
            this.master_radius_radius_request_retries.Visible = false;
            // 
            // master_radius_radius_request_timeout
            // 
            this.master_radius_radius_request_timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_radius_request_timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_radius_request_timeout.Location = new System.Drawing.Point(12, 239);
            this.master_radius_radius_request_timeout.Name = "master_radius_radius_request_timeout";
            this.master_radius_radius_request_timeout.Size = new System.Drawing.Size(16, 24);
            this.master_radius_radius_request_timeout.TabIndex = 11;
            this.master_radius_radius_request_timeout.UseVisualStyleBackColor = false;
            this.master_radius_radius_request_timeout.Visible = false;
            // 
            // label_radius_request_retries_2
            // 
            this.label_radius_request_retries_2.Location = new System.Drawing.Point(309, 271);
            this.label_radius_request_retries_2.Name = "label_radius_request_retries_2";
            this.label_radius_request_retries_2.Size = new System.Drawing.Size(100, 23);
            this.label_radius_request_retries_2.TabIndex = 62;
            this.label_radius_request_retries_2.Text = "(0...255)";
            this.label_radius_request_retries_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_request_timeout_2
            // 
            this.label_radius_request_timeout_2.Location = new System.Drawing.Point(309, 239);
            this.label_radius_request_timeout_2.Name = "label_radius_request_timeout_2";
            this.label_radius_request_timeout_2.Size = new System.Drawing.Size(100, 23);
            this.label_radius_request_timeout_2.TabIndex = 61;
            this.label_radius_request_timeout_2.Text = "(1...255)";
            this.label_radius_request_timeout_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_request_retries
            // 
            this.nb_radius_request_retries.Location = new System.Drawing.Point(237, 272);
            this.nb_radius_request_retries.MaxValue = 0;
            this.nb_radius_request_retries.MinValue = 0;
            this.nb_radius_request_retries.Name = "nb_radius_request_retries";
            this.nb_radius_request_retries.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_request_retries.TabIndex = 8;
            // 
            // label_radius_request_retries
            // 
            this.label_radius_request_retries.Location = new System.Drawing.Point(44, 272);
            this.label_radius_request_retries.Name = "label_radius_request_retries";
            this.label_radius_request_retries.Size = new System.Drawing.Size(144, 23);
            this.label_radius_request_retries.TabIndex = 60;
            this.label_radius_request_retries.Text = "Request retries:";
            this.label_radius_request_retries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_request_timeout
            // 
            this.nb_radius_request_timeout.Location = new System.Drawing.Point(237, 240);
            this.nb_radius_request_timeout.MaxValue = 0;
            this.nb_radius_request_timeout.MinValue = 0;
            this.nb_radius_request_timeout.Name = "nb_radius_request_timeout";
            this.nb_radius_request_timeout.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_request_timeout.TabIndex = 7;
            // 
            // label_radius_request_timeout
            // 
            this.label_radius_request_timeout.Location = new System.Drawing.Point(44, 240);
            this.label_radius_request_timeout.Name = "label_radius_request_timeout";
            this.label_radius_request_timeout.Size = new System.Drawing.Size(144, 23);
            this.label_radius_request_timeout.TabIndex = 59;
            this.label_radius_request_timeout.Text = "Request timeout (seconds):";
            this.label_radius_request_timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxMACBasedPortsecurity
            // 
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label11);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label10);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.master_radius_radius_startup_vlan);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.tb_radius_mac_address_separator);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.master_radius_radius_mac_address_separator);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label2);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.master_radius_radius_sec_realm);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.tb_radius_port_sec_password);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.master_radius_radius_port_sec_password);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.comboBox_radius_startup_vlan);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label14);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.tb_radius_sec_realm);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label4);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label3);
            this.groupBoxMACBasedPortsecurity.Controls.Add(this.label1);
            this.groupBoxMACBasedPortsecurity.Location = new System.Drawing.Point(8, 401);
            this.groupBoxMACBasedPortsecurity.Name = "groupBoxMACBasedPortsecurity";
            this.groupBoxMACBasedPortsecurity.Size = new System.Drawing.Size(683, 119);
            this.groupBoxMACBasedPortsecurity.TabIndex = 1;
            this.groupBoxMACBasedPortsecurity.TabStop = false;
            this.groupBoxMACBasedPortsecurity.Text = "MAC Based Portsecurity";
            // 
            // groupBoxManagementAuthentication
            // 
            this.groupBoxManagementAuthentication.Controls.Add(this.label6);
            this.groupBoxManagementAuthentication.Controls.Add(this.tb_radius_mgmt_realm);
            this.groupBoxManagementAuthentication.Controls.Add(this.label5);
            this.groupBoxManagementAuthentication.Controls.Add(this.master_radius_radius_mgmt_realm);
            this.groupBoxManagementAuthentication.Location = new System.Drawing.Point(8, 526);
            this.groupBoxManagementAuthentication.Name = "groupBoxManagementAuthentication";
            this.groupBoxManagementAuthentication.Size = new System.Drawing.Size(683, 51);
            this.groupBoxManagementAuthentication.TabIndex = 2;
            this.groupBoxManagementAuthentication.TabStop = false;
            this.groupBoxManagementAuthentication.Text = "Management Authentication";
            // 
            // groupBoxGobalRealmSetup
            // 
            this.groupBoxGobalRealmSetup.Controls.Add(this.comboBox_radius_realm_position);
            this.groupBoxGobalRealmSetup.Controls.Add(this.label7);
            this.groupBoxGobalRealmSetup.Controls.Add(this.label9);
            this.groupBoxGobalRealmSetup.Controls.Add(this.label8);
            this.groupBoxGobalRealmSetup.Controls.Add(this.tb_radius_realm_separator);
            this.groupBoxGobalRealmSetup.Controls.Add(this.master_radius_radius_realm_separator);
            this.groupBoxGobalRealmSetup.Controls.Add(this.master_radius_radius_realm_position);
            this.groupBoxGobalRealmSetup.Location = new System.Drawing.Point(8, 583);
            this.groupBoxGobalRealmSetup.Name = "groupBoxGobalRealmSetup";
            this.groupBoxGobalRealmSetup.Size = new System.Drawing.Size(683, 81);
            this.groupBoxGobalRealmSetup.TabIndex = 3;
            this.groupBoxGobalRealmSetup.TabStop = false;
            this.groupBoxGobalRealmSetup.Text = "Global Realm Setup";
            // 
            // TabPage_RadiusGlobalAuth
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxMACBasedPortsecurity);
            this.Controls.Add(this.groupBoxGobalRealmSetup);
            this.Controls.Add(this.groupBoxManagementAuthentication);
            this.Controls.Add(this.groupBoxAuthenticationServerSetup);
            this.Name = "TabPage_RadiusGlobalAuth";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(699, 669);
            this.groupBoxAuthenticationServerSetup.ResumeLayout(false);
            this.groupBoxAuthenticationServerSetup.PerformLayout();
            this.groupBoxMACBasedPortsecurity.ResumeLayout(false);
            this.groupBoxMACBasedPortsecurity.PerformLayout();
            this.groupBoxManagementAuthentication.ResumeLayout(false);
            this.groupBoxManagementAuthentication.PerformLayout();
            this.groupBoxGobalRealmSetup.ResumeLayout(false);
            this.groupBoxGobalRealmSetup.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Container created in InitializeComponent and handed to each UnifiedTextbox; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_edit_server_1;
        private System.Windows.Forms.Button btn_edit_server_2;
        private System.Windows.Forms.ComboBox comboBox_radius_realm_position;
        private System.Windows.Forms.ComboBox comboBox_radius_startup_vlan;
        private System.Windows.Forms.ComboBox comboBox_radius_used_vlan_attribute;
        private System.Windows.Forms.GroupBox groupBoxAuthenticationServerSetup;
        private System.Windows.Forms.GroupBox groupBoxGobalRealmSetup;
        private System.Windows.Forms.GroupBox groupBoxMACBasedPortsecurity;
        private System.Windows.Forms.GroupBox groupBoxManagementAuthentication;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_radius_auth_port;
        private System.Windows.Forms.Label label_radius_auth_port_2;
        private System.Windows.Forms.Label label_radius_request_retries;
        private System.Windows.Forms.Label label_radius_request_retries_2;
        private System.Windows.Forms.Label label_radius_request_timeout;
        private System.Windows.Forms.Label label_radius_request_timeout_2;
        private System.Windows.Forms.Label label_radius_server_ip_1;
        private System.Windows.Forms.Label label_radius_server_ip_2;
        private System.Windows.Forms.Label label_radius_shared_secret;
        private System.Windows.Forms.Label label_radius_shared_secret_2;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_auth_port;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_mac_address_separator;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_mgmt_realm;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_port_sec_password;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_realm_position;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_realm_separator;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_request_retries;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_request_timeout;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_sec_realm;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_shared_secret;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_startup_vlan;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_used_vlan_attribute;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_server_ip_1;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_server_ip_2;
        private NORVIDOR.gui.common.NumberBox nb_radius_auth_port;
        private NORVIDOR.gui.common.NumberBox nb_radius_request_retries;
        private NORVIDOR.gui.common.NumberBox nb_radius_request_timeout;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_mac_address_separator;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_mgmt_realm;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_port_sec_password;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_realm_separator;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_sec_realm;
        private NORVIDOR.gui.common.UnifiedTextbox tb_radius_shared_secret;
        /// <summary>
        /// Plain TextBoxes, set read-only in InitValues. Their MaxLength of 14 limits typing only,
        /// so a longer IPv6 string assigned in code is not cut off.
        /// </summary>
        private System.Windows.Forms.TextBox ipAddressControl_radius_server_ip_2;
        private System.Windows.Forms.TextBox ipAddressControl_radius_server_ip_1;
        private System.Windows.Forms.TextBox ipAddressControl_radius_server_ip_4;
        private System.Windows.Forms.TextBox ipAddressControl_radius_server_ip_3;
        private System.Windows.Forms.Button btn_edit_server_4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_edit_server_3;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// These two checkboxes are disabled in the designer like the rest of the server 3 and 4
        /// row, and InitValues enables them only under bit 2048.
        /// </summary>
        private NORVIDOR.gui.common.MasterCheckBox master_radius_server_ip_3;
        private NORVIDOR.gui.common.MasterCheckBox master_radius_server_ip_4;
        /// <summary>
        /// Disabled in the designer and enabled together with the algorithm combo under the
        /// four-server bit.
        /// </summary>
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_algorithm;
        private System.Windows.Forms.ComboBox comboBox_radius_algorithm;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Disabled in the designer and enabled only under bit 1024 of Global_Cap_11, together with
        /// its combo and label.
        /// </summary>
        private NORVIDOR.gui.common.MasterCheckBox master_radius_radius_cisco;
        private System.Windows.Forms.ComboBox comboBox_radius_cisco_traffic_class;
        private System.Windows.Forms.Label lb_cisco_traffic_class;
        /// <summary>
        /// Compared character by character with tb_radius_shared_secret by
        /// ConfirmPasswordsValidating, and never written to cfg itself.
        /// </summary>
        private UnifiedTextbox tb_radius_shared_secret_confirm;
    }
}
