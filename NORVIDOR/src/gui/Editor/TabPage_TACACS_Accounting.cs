/*
 * Edits the TACACS+ accounting settings stored in cfg.cfg_Ext_2: accounting mode, four server
 * addresses, TCP port, shared secret, request timeout and server request algorithm. The
 * constructor tests a capability bit once; when it is missing the page disables its group box and
 * neither loads from nor writes to cfg. On first display, MyTabPage_Load sets limits, fills
 * controls from cfg, then attaches events and master bindings in that order. SaveValues writes the
 * controls back to cfg, storing master checkbox state first when the editor runs in master mode.
 * Addresses change only through the Edit dialogs, and page validation requires both secret boxes
 * to match.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_TACACS_Accounting : MyTabPage
    {
        /// <summary>
        /// Master-mode state object shared by reference with the caller; bound to the page's
        /// controls by InitMaster and written back by SaveMasterValues.
        /// </summary>
        private readonly TACACS_Accounting_Master Master;
        /// <summary>
        /// Fixed at construction from Checks.IsInBit(Global_Cap_2, 8u); when true, InitValues and
        /// SaveValues leave cfg untouched.
        /// </summary>
        private readonly bool TabDisabled;
        #region "Constructor"

        public TabPage_TACACS_Accounting(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref TACACS_Accounting_Master master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            Master = master;
            TabDisabled = !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 8u);
            if (TabDisabled)
            {
                // The master object is reset here, before any load or save can read it, whenever
                // the capability test fails.
                Master.Reset_Values();
            }
        }

        #endregion

        #region "Public Method"

        public override bool MyTabPage_Load()
        {
            // The designer texts hold placeholders such as "({0}...{1})". After the first format
            // they contain none, so later loads leave the text unchanged. The numbers must match
            // InitRules.
            label_tacacs_accounting_port.Text = String.Format(label_tacacs_accounting_port.Text, 0, 65535);
            label_tacacs_accounting_shared_secret.Text = String.Format(label_tacacs_accounting_shared_secret.Text, 50);
            label_tacacs_accounting_request_timeout.Text = String.Format(label_tacacs_accounting_request_timeout.Text, 1, 255);

            groupbox_GlobalAccountingServerSetup.Enabled = !TabDisabled;

            // Rules, values, events and master bindings are set up only while TabDisplayed is
            // false.
            if (!TabDisplayed)
            {
                // Limits go in before InitValues so the loaded values land in already-constrained
                // boxes.
                InitRules();
                try
                {
                    // An exception from InitValues, such as an address byte array that is neither
                    // 4 nor 16 bytes long, shows an error and returns false. InitEvents,
                    // InitMaster and the base load are then skipped.
                    InitValues();
                }
                catch (Exception)
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                // Attached after the values are filled, so populating the controls happens before
                // any handlers added by RecursiveAddEvents exist.
                InitEvents();
                InitMaster();
            }

            if (Globals.ClientServer)
            {
                // Access is allowed if the user's DeviceEditorPages contains the code
                // "TACACS_Accounting"; only if it does not is the admin check evaluated.
                var b = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "TACACS_Accounting") ||
                        ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!b)
                {
                    EnableControlsToUser(Controls, b);
                }
            }

            return base.MyTabPage_Load();
        }

        #endregion

        #region "Private Method"

        #region "Init"

        private void InitValues()
        {
            if (TabDisabled)
            {
                return;
            }

            // The combo box stores values 0, 1 and 2, and the selection is matched against the
            // stored mode byte.
            var comboBoxObject = new ComboBoxDataTableObject("tacacs_accounting_mode", ref comboBox_tacacs_accounting_acct_mode);
            comboBoxObject.AddValue("Disable Accounting", 0);
            comboBoxObject.AddValue("Use 'Authentication Server Setup'", 1);
            comboBoxObject.AddValue("Use the following 'Accounting Server Setup'", 2);
            comboBox_tacacs_accounting_acct_mode.SelectedValue = cfg.cfg_Ext_2.tacplus_acct_mode;

            IPAddress ip1;
            // For each of the four slots, a nonzero IPv4 entry takes priority over the IPv6 entry.
            // IPAddress(long) reads the lowest byte as the first octet, so 0x0100007F shows as
            // 127.0.0.1.
            if (cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0] != 0x00)
            {
                ip1 = new IPAddress((long) cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0]);
            }
            else
            {
                // A zero IPv4 entry falls back to the IPv6 bytes of the same slot index.
                ip1 = new IPAddress(cfg.cfg_Ext_2.tacplus_acct_server_ipv6[0].addr);
            }
            IPAddress ip2;
            if (cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1] != 0x00)
            {
                ip2 = new IPAddress((long) cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1]);
            }
            else
            {
                ip2 = new IPAddress(cfg.cfg_Ext_2.tacplus_acct_server_ipv6[1].addr);
            }

            // "::" results only when the IPv4 entry is zero and the IPv6 bytes are all zero; the
            // box is then left empty.
            if (ip1.ToString() != "::")
            {
                ipAddressControl_tacacs_accounting_server_ip_1.Text = ip1.ToString();
            }
            if (ip2.ToString() != "::")
            {
                ipAddressControl_tacacs_accounting_server_ip_2.Text = ip2.ToString();
            }

            IPAddress ip3;
            if (cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2] != 0x00)
            {
                ip3 = new IPAddress((long) cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2]);
            }
            else
            {
                ip3 = new IPAddress(cfg.cfg_Ext_2.tacplus_acct_server_ipv6[2].addr);
            }
            IPAddress ip4;
            if (cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3] != 0x00)
            {
                ip4 = new IPAddress((long) cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3]);
            }
            else
            {
                ip4 = new IPAddress(cfg.cfg_Ext_2.tacplus_acct_server_ipv6[3].addr);
            }

            if (ip3.ToString() != "::")
            {
                ipAddressControl_tacacs_accounting_server_ip_3.Text = ip3.ToString();
            }
            if (ip4.ToString() != "::")
            {
                ipAddressControl_tacacs_accounting_server_ip_4.Text = ip4.ToString();
            }

            // The address boxes are read-only, so the btn_edit_Server_IP handlers are the only way
            // their text changes.
            ipAddressControl_tacacs_accounting_server_ip_1.ReadOnly = true;
            ipAddressControl_tacacs_accounting_server_ip_2.ReadOnly = true;
            ipAddressControl_tacacs_accounting_server_ip_3.ReadOnly = true;
            ipAddressControl_tacacs_accounting_server_ip_4.ReadOnly = true;
            groupbox_GlobalAccountingServerSetup.Enabled = !TabDisabled;

            nb_tacacs_accounting_port.Text = cfg.cfg_Ext_2.tacplus_acct_port.ToString();
            // Both boxes get the stored secret, so the match check passes until the user edits one
            // of them.
            tb_tacacs_accounting_shared_secret.Text = cfg.cfg_Ext_2.Tacplus_acct_secret;
            tb_tacacs_accounting_shared_secret_confirmed.Text = cfg.cfg_Ext_2.Tacplus_acct_secret;
            nb_tacacs_accounting_request_timeout.Text = cfg.cfg_Ext_2.tacplus_acct_timeout.ToString();

            // Values 0 to 2 are stored back as tacplus_acct_algorithm by SaveValues.
            var comboBoxObjectEncryption = new ComboBoxDataTableObject("tacacs_accounting_request_algorithm", ref comboBox_tacacs_accounting_request_algorithm);
            comboBoxObjectEncryption.AddValue("Strict-Priority", 0);
            comboBoxObjectEncryption.AddValue("Round-Robin", 1);
            comboBoxObjectEncryption.AddValue("Parallel", 2);
            comboBox_tacacs_accounting_request_algorithm.SelectedValue = cfg.cfg_Ext_2.tacplus_acct_algorithm;
        }

        /// <summary>
        /// Overrides the designer's zero Min/Max values. The port range 0..65535 fits UInt16 and
        /// the timeout range 1..255 fits Byte, which the Parse calls in SaveValues require.
        /// </summary>
        private void InitRules()
        {
            nb_tacacs_accounting_port.MinValue = 0;
            nb_tacacs_accounting_port.MaxValue = 65535;

            tb_tacacs_accounting_shared_secret.MaxLength = 50;
            tb_tacacs_accounting_shared_secret_confirmed.MaxLength = 50;

            nb_tacacs_accounting_request_timeout.MinValue = 1;
            nb_tacacs_accounting_request_timeout.MaxValue = 255;
        }

        #region "Events"

        private void InitEvents()
        {
            // Validating on the page itself blocks leaving it while the two secret boxes differ.
            RecursiveAddEvents(Controls);

            Validating += ConfirmPasswordsValidating;
        }

        #endregion

        #region "Master"

        private void InitMaster()
        {
            // Master checkboxes are bound only in the master editor; in other editors the Master
            // field is used only by SaveValues and the constructor.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls, Master);
            }
        }

        #endregion

        #endregion

        #region "Save"

        private void SaveMasterValues()
        {
            // Control state is copied into Master before Master.Save_Values persists it; reversing
            // the order would persist stale state.
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }

        public override void SaveValues()
        {
            // Runs before the TabDisabled return, so master values are saved even on a disabled
            // tab.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }

            if (TabDisabled)
            {
                return;
            }

            // Unboxing to byte succeeds only if the bound value is stored as a byte.
            cfg.cfg_Ext_2.tacplus_acct_mode = (byte) comboBox_tacacs_accounting_acct_mode.SelectedValue;

            IPv6_Addr_t addr0;
            // SetIpAddress fills the IPv4 slot through ref and returns the IPv6 form through out.
            // Each text box maps to the same array index that InitValues read.
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_accounting_server_ip_1.Text, ref cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0], out addr0);
            cfg.cfg_Ext_2.tacplus_acct_server_ipv6[0] = addr0;

            IPv6_Addr_t addr1;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_accounting_server_ip_2.Text, ref cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1], out addr1);
            cfg.cfg_Ext_2.tacplus_acct_server_ipv6[1] = addr1;

            IPv6_Addr_t addr2;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_accounting_server_ip_3.Text, ref cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2], out addr2);
            cfg.cfg_Ext_2.tacplus_acct_server_ipv6[2] = addr2;

            IPv6_Addr_t addr3;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_accounting_server_ip_4.Text, ref cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3], out addr3);
            cfg.cfg_Ext_2.tacplus_acct_server_ipv6[3] = addr3;

            cfg.cfg_Ext_2.tacplus_acct_algorithm = (byte) comboBox_tacacs_accounting_request_algorithm.SelectedValue;

            // Parse throws on empty or non-numeric text; the NumberBox limits from InitRules keep
            // valid entries within UInt16 and Byte.
            cfg.cfg_Ext_2.tacplus_acct_port = UInt16.Parse(nb_tacacs_accounting_port.Text);
            cfg.cfg_Ext_2.Tacplus_acct_secret = tb_tacacs_accounting_shared_secret.Text;
            cfg.cfg_Ext_2.tacplus_acct_timeout = Byte.Parse(nb_tacacs_accounting_request_timeout.Text);
        }

        #endregion

        #region "Helpers"

        /// <summary>
        /// On a mismatch, cancelling the event keeps focus on the page and marks the editor values
        /// invalid; a match marks them valid again.
        /// </summary>
        private void ConfirmPasswordsValidating(object sender, CancelEventArgs e)
        {
            if (!ConfirmPasswordsValidating())
            {
                e.Cancel = true;
                bEditorValuesValid = false;
                return;
            }
            bEditorValuesValid = true;
        }

        /// <summary>
        /// Ordinal comparison of the two secret boxes; two empty boxes count as matching. A warning
        /// is shown on every mismatch.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            if (tb_tacacs_accounting_shared_secret.Text != tb_tacacs_accounting_shared_secret_confirmed.Text)
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        #region "Designer"

        /// <summary>
        /// The dialog is seeded with the current address. After it closes, the box is cleared and
        /// set to the dialog's ip_address however the dialog was closed.
        /// </summary>
        private void btn_edit_Server_IP1_Click(object sender, EventArgs e)
        {
            var ip_address_dlg = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_accounting_server_ip_1.Text);
            ip_address_dlg.ShowDialog();
            ipAddressControl_tacacs_accounting_server_ip_1.Clear();
            ipAddressControl_tacacs_accounting_server_ip_1.Text = ip_address_dlg.ip_address;
        }

        /// <summary>
        /// Same flow as the server 1 button, for address slot 2.
        /// </summary>
        private void btn_edit_Server_IP2_Click(object sender, EventArgs e)
        {
            var ip_address_dlg = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_accounting_server_ip_2.Text);
            ip_address_dlg.ShowDialog();
            ipAddressControl_tacacs_accounting_server_ip_2.Clear();
            ipAddressControl_tacacs_accounting_server_ip_2.Text = ip_address_dlg.ip_address;
        }

        /// <summary>
        /// Same flow, for address slot 3.
        /// </summary>
        private void btn_edit_Server_IP3_Click(object sender, EventArgs e)
        {
            var ip_address_dlg = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_accounting_server_ip_3.Text);
            ip_address_dlg.ShowDialog();
            ipAddressControl_tacacs_accounting_server_ip_3.Clear();
            ipAddressControl_tacacs_accounting_server_ip_3.Text = ip_address_dlg.ip_address;
        }

        /// <summary>
        /// Same flow, for address slot 4.
        /// </summary>
        private void btn_edit_Server_IP4_Click(object sender, EventArgs e)
        {
            var ip_address_dlg = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_accounting_server_ip_4.Text);
            ip_address_dlg.ShowDialog();
            ipAddressControl_tacacs_accounting_server_ip_4.Clear();
            ipAddressControl_tacacs_accounting_server_ip_4.Text = ip_address_dlg.ip_address;
        }

        #region Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the two UnifiedTextbox secret boxes.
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
        /// Designer layout: the master checkboxes start hidden, the NumberBox limits start at zero
        /// until InitRules runs, and several labels carry format placeholders filled in by
        /// MyTabPage_Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.groupbox_GlobalAccountingServerSetup = new System.Windows.Forms.GroupBox();
            this.comboBox_tacacs_accounting_acct_mode = new System.Windows.Forms.ComboBox();
            this.master_tacacs_accounting_author_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_tacacs_accounting_request_algorithm = new System.Windows.Forms.ComboBox();
            this.master_tacacs_accounting_server_request_algorithm = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.master_tacacs_accounting_server_ip_4 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_tacacs_accounting_server_ip_3 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_edit_Server_IP4 = new System.Windows.Forms.Button();
            this.btn_edit_Server_IP3 = new System.Windows.Forms.Button();
            this.ipAddressControl_tacacs_accounting_server_ip_2 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_accounting_server_ip_4 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_accounting_server_ip_3 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_accounting_server_ip_1 = new System.Windows.Forms.TextBox();
            this.btn_edit_Server_IP2 = new System.Windows.Forms.Button();
            this.nb_tacacs_accounting_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.btn_edit_Server_IP1 = new System.Windows.Forms.Button();
            this.master_tacacs_accounting_request_timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_tacacs_accounting_request_timeout = new System.Windows.Forms.Label();
            this.tb_tacacs_accounting_shared_secret_confirmed = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.tb_tacacs_accounting_shared_secret = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_tacacs_accounting_shared_secret = new System.Windows.Forms.Label();
            this.master_tacacs_accounting_shared_secret = new NORVIDOR.gui.common.MasterCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.master_tacacs_accounting_port = new NORVIDOR.gui.common.MasterCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_tacacs_accounting_port = new System.Windows.Forms.Label();
            this.nb_tacacs_accounting_port = new NORVIDOR.gui.common.NumberBox();
            this.master_tacacs_accounting_server_ip_2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.master_tacacs_accounting_server_ip_1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupbox_GlobalAccountingServerSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupbox_GlobalAccountingServerSetup
            // 
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.comboBox_tacacs_accounting_acct_mode);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_author_mode);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label9);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.comboBox_tacacs_accounting_request_algorithm);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_server_request_algorithm);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label2);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_server_ip_4);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_server_ip_3);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label8);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label10);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.btn_edit_Server_IP4);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.btn_edit_Server_IP3);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.ipAddressControl_tacacs_accounting_server_ip_2);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.ipAddressControl_tacacs_accounting_server_ip_4);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.ipAddressControl_tacacs_accounting_server_ip_3);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.ipAddressControl_tacacs_accounting_server_ip_1);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.btn_edit_Server_IP2);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.nb_tacacs_accounting_request_timeout);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.btn_edit_Server_IP1);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_request_timeout);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label7);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label_tacacs_accounting_request_timeout);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.tb_tacacs_accounting_shared_secret_confirmed);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label6);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.tb_tacacs_accounting_shared_secret);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label_tacacs_accounting_shared_secret);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_shared_secret);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label5);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_port);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label4);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label_tacacs_accounting_port);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.nb_tacacs_accounting_port);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_server_ip_2);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label3);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.master_tacacs_accounting_server_ip_1);
            this.groupbox_GlobalAccountingServerSetup.Controls.Add(this.label1);
            this.groupbox_GlobalAccountingServerSetup.Location = new System.Drawing.Point(8, 8);
            this.groupbox_GlobalAccountingServerSetup.Name = "groupbox_GlobalAccountingServerSetup";
            this.groupbox_GlobalAccountingServerSetup.Size = new System.Drawing.Size(575, 290);
            this.groupbox_GlobalAccountingServerSetup.TabIndex = 3;
            this.groupbox_GlobalAccountingServerSetup.TabStop = false;
            this.groupbox_GlobalAccountingServerSetup.Text = "Global Accounting Server Setup";
            // 
            // comboBox_tacacs_accounting_acct_mode
            // 
            this.comboBox_tacacs_accounting_acct_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_tacacs_accounting_acct_mode.FormattingEnabled = true;
            this.comboBox_tacacs_accounting_acct_mode.ItemHeight = 13;
            this.comboBox_tacacs_accounting_acct_mode.Location = new System.Drawing.Point(228, 22);
            this.comboBox_tacacs_accounting_acct_mode.Name = "comboBox_tacacs_accounting_acct_mode";
            this.comboBox_tacacs_accounting_acct_mode.Size = new System.Drawing.Size(325, 21);
            this.comboBox_tacacs_accounting_acct_mode.TabIndex = 10;
            // 
            // master_tacacs_accounting_author_mode
            // 
            this.master_tacacs_accounting_author_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_author_mode.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_author_mode.Location = new System.Drawing.Point(6, 19);
            this.master_tacacs_accounting_author_mode.Name = "master_tacacs_accounting_author_mode";
            this.master_tacacs_accounting_author_mode.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_author_mode.TabIndex = 0;
            this.master_tacacs_accounting_author_mode.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_author_mode.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(38, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 23);
            this.label9.TabIndex = 117;
            this.label9.Text = "Accounting Mode:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_tacacs_accounting_request_algorithm
            // 
            this.comboBox_tacacs_accounting_request_algorithm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_tacacs_accounting_request_algorithm.FormattingEnabled = true;
            this.comboBox_tacacs_accounting_request_algorithm.ItemHeight = 13;
            this.comboBox_tacacs_accounting_request_algorithm.Location = new System.Drawing.Point(228, 258);
            this.comboBox_tacacs_accounting_request_algorithm.Name = "comboBox_tacacs_accounting_request_algorithm";
            this.comboBox_tacacs_accounting_request_algorithm.Size = new System.Drawing.Size(325, 21);
            this.comboBox_tacacs_accounting_request_algorithm.TabIndex = 240;
            // 
            // master_tacacs_accounting_server_request_algorithm
            // 
            this.master_tacacs_accounting_server_request_algorithm.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_server_request_algorithm.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_server_request_algorithm.Location = new System.Drawing.Point(6, 255);
            this.master_tacacs_accounting_server_request_algorithm.Name = "master_tacacs_accounting_server_request_algorithm";
            this.master_tacacs_accounting_server_request_algorithm.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_server_request_algorithm.TabIndex = 230;
            this.master_tacacs_accounting_server_request_algorithm.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_server_request_algorithm.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 256);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 23);
            this.label2.TabIndex = 104;
            this.label2.Text = "Server request algorithm:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_accounting_server_ip_4
            // 
            this.master_tacacs_accounting_server_ip_4.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_server_ip_4.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_server_ip_4.Location = new System.Drawing.Point(6, 125);
            this.master_tacacs_accounting_server_ip_4.Name = "master_tacacs_accounting_server_ip_4";
            this.master_tacacs_accounting_server_ip_4.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_server_ip_4.TabIndex = 130;
            this.master_tacacs_accounting_server_ip_4.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_server_ip_4.Visible = false;
            // 
            // master_tacacs_accounting_server_ip_3
            // 
            this.master_tacacs_accounting_server_ip_3.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_server_ip_3.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_server_ip_3.Location = new System.Drawing.Point(6, 98);
            this.master_tacacs_accounting_server_ip_3.Name = "master_tacacs_accounting_server_ip_3";
            this.master_tacacs_accounting_server_ip_3.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_server_ip_3.TabIndex = 100;
            this.master_tacacs_accounting_server_ip_3.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_server_ip_3.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(38, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(184, 23);
            this.label8.TabIndex = 99;
            this.label8.Text = "Server 4 Address:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(38, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(184, 23);
            this.label10.TabIndex = 98;
            this.label10.Text = "Server 3 Address:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_edit_Server_IP4
            // 
            this.btn_edit_Server_IP4.Location = new System.Drawing.Point(478, 126);
            this.btn_edit_Server_IP4.Name = "btn_edit_Server_IP4";
            this.btn_edit_Server_IP4.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP4.TabIndex = 150;
            this.btn_edit_Server_IP4.Text = "Edit";
            this.btn_edit_Server_IP4.Click += new System.EventHandler(this.btn_edit_Server_IP4_Click);
            // 
            // btn_edit_Server_IP3
            // 
            this.btn_edit_Server_IP3.Location = new System.Drawing.Point(478, 99);
            this.btn_edit_Server_IP3.Name = "btn_edit_Server_IP3";
            this.btn_edit_Server_IP3.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP3.TabIndex = 120;
            this.btn_edit_Server_IP3.Text = "Edit";
            this.btn_edit_Server_IP3.Click += new System.EventHandler(this.btn_edit_Server_IP3_Click);
            // 
            // ipAddressControl_tacacs_accounting_server_ip_2
            // 
            this.ipAddressControl_tacacs_accounting_server_ip_2.Location = new System.Drawing.Point(228, 76);
            this.ipAddressControl_tacacs_accounting_server_ip_2.Name = "ipAddressControl_tacacs_accounting_server_ip_2";
            this.ipAddressControl_tacacs_accounting_server_ip_2.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_accounting_server_ip_2.TabIndex = 80;
            // 
            // ipAddressControl_tacacs_accounting_server_ip_4
            // 
            this.ipAddressControl_tacacs_accounting_server_ip_4.Location = new System.Drawing.Point(228, 128);
            this.ipAddressControl_tacacs_accounting_server_ip_4.Name = "ipAddressControl_tacacs_accounting_server_ip_4";
            this.ipAddressControl_tacacs_accounting_server_ip_4.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_accounting_server_ip_4.TabIndex = 140;
            // 
            // ipAddressControl_tacacs_accounting_server_ip_3
            // 
            this.ipAddressControl_tacacs_accounting_server_ip_3.Location = new System.Drawing.Point(228, 102);
            this.ipAddressControl_tacacs_accounting_server_ip_3.Name = "ipAddressControl_tacacs_accounting_server_ip_3";
            this.ipAddressControl_tacacs_accounting_server_ip_3.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_accounting_server_ip_3.TabIndex = 110;
            // 
            // ipAddressControl_tacacs_accounting_server_ip_1
            // 
            this.ipAddressControl_tacacs_accounting_server_ip_1.Location = new System.Drawing.Point(228, 49);
            this.ipAddressControl_tacacs_accounting_server_ip_1.Name = "ipAddressControl_tacacs_accounting_server_ip_1";
            this.ipAddressControl_tacacs_accounting_server_ip_1.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_accounting_server_ip_1.TabIndex = 50;
            // 
            // btn_edit_Server_IP2
            // 
            this.btn_edit_Server_IP2.Location = new System.Drawing.Point(478, 73);
            this.btn_edit_Server_IP2.Name = "btn_edit_Server_IP2";
            this.btn_edit_Server_IP2.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP2.TabIndex = 90;
            this.btn_edit_Server_IP2.Text = "Edit";
            this.btn_edit_Server_IP2.Click += new System.EventHandler(this.btn_edit_Server_IP2_Click);
            // 
            // nb_tacacs_accounting_request_timeout
            // 
            this.nb_tacacs_accounting_request_timeout.Location = new System.Drawing.Point(228, 232);
            this.nb_tacacs_accounting_request_timeout.MaxValue = 0;
            this.nb_tacacs_accounting_request_timeout.MinValue = 0;
            this.nb_tacacs_accounting_request_timeout.Name = "nb_tacacs_accounting_request_timeout";
            this.nb_tacacs_accounting_request_timeout.Size = new System.Drawing.Size(72, 20);
            this.nb_tacacs_accounting_request_timeout.TabIndex = 220;
            // 
            // btn_edit_Server_IP1
            // 
            this.btn_edit_Server_IP1.Location = new System.Drawing.Point(478, 46);
            this.btn_edit_Server_IP1.Name = "btn_edit_Server_IP1";
            this.btn_edit_Server_IP1.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP1.TabIndex = 60;
            this.btn_edit_Server_IP1.Text = "Edit";
            this.btn_edit_Server_IP1.Click += new System.EventHandler(this.btn_edit_Server_IP1_Click);
            // 
            // master_tacacs_accounting_request_timeout
            // 
            this.master_tacacs_accounting_request_timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_request_timeout.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_request_timeout.Location = new System.Drawing.Point(6, 230);
            this.master_tacacs_accounting_request_timeout.Name = "master_tacacs_accounting_request_timeout";
            this.master_tacacs_accounting_request_timeout.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_request_timeout.TabIndex = 210;
            this.master_tacacs_accounting_request_timeout.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_request_timeout.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(38, 231);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 23);
            this.label7.TabIndex = 86;
            this.label7.Text = "Request timeout (seconds):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_accounting_request_timeout
            // 
            this.label_tacacs_accounting_request_timeout.AutoSize = true;
            this.label_tacacs_accounting_request_timeout.Location = new System.Drawing.Point(306, 236);
            this.label_tacacs_accounting_request_timeout.Name = "label_tacacs_accounting_request_timeout";
            this.label_tacacs_accounting_request_timeout.Size = new System.Drawing.Size(50, 13);
            this.label_tacacs_accounting_request_timeout.TabIndex = 85;
            this.label_tacacs_accounting_request_timeout.Text = "({0}...{1})";
            // 
            // tb_tacacs_accounting_shared_secret_confirmed
            // 
            this.tb_tacacs_accounting_shared_secret_confirmed.HEXonly = false;
            this.tb_tacacs_accounting_shared_secret_confirmed.IsEmptyAllowed = true;
            this.tb_tacacs_accounting_shared_secret_confirmed.IsPassword = true;
            this.tb_tacacs_accounting_shared_secret_confirmed.IsSpaceAllowed = false;
            this.tb_tacacs_accounting_shared_secret_confirmed.Location = new System.Drawing.Point(228, 206);
            this.tb_tacacs_accounting_shared_secret_confirmed.Name = "tb_tacacs_accounting_shared_secret_confirmed";
            this.tb_tacacs_accounting_shared_secret_confirmed.PasswordChar = '*';
            this.tb_tacacs_accounting_shared_secret_confirmed.ShowToolTip = false;
            this.tb_tacacs_accounting_shared_secret_confirmed.Size = new System.Drawing.Size(232, 20);
            this.tb_tacacs_accounting_shared_secret_confirmed.TabIndex = 200;
            this.tb_tacacs_accounting_shared_secret_confirmed.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_tacacs_accounting_shared_secret_confirmed.ValidateOnTextChanged = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(38, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 82;
            this.label6.Text = "Confirm shared secret:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_tacacs_accounting_shared_secret
            // 
            this.tb_tacacs_accounting_shared_secret.HEXonly = false;
            this.tb_tacacs_accounting_shared_secret.IsEmptyAllowed = true;
            this.tb_tacacs_accounting_shared_secret.IsPassword = true;
            this.tb_tacacs_accounting_shared_secret.IsSpaceAllowed = false;
            this.tb_tacacs_accounting_shared_secret.Location = new System.Drawing.Point(228, 180);
            this.tb_tacacs_accounting_shared_secret.Name = "tb_tacacs_accounting_shared_secret";
            this.tb_tacacs_accounting_shared_secret.PasswordChar = '*';
            this.tb_tacacs_accounting_shared_secret.ShowToolTip = false;
            this.tb_tacacs_accounting_shared_secret.Size = new System.Drawing.Size(232, 20);
            this.tb_tacacs_accounting_shared_secret.TabIndex = 190;
            this.tb_tacacs_accounting_shared_secret.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_tacacs_accounting_shared_secret.ValidateOnTextChanged = false;
            // 
            // label_tacacs_accounting_shared_secret
            // 
            this.label_tacacs_accounting_shared_secret.AutoSize = true;
            this.label_tacacs_accounting_shared_secret.Location = new System.Drawing.Point(475, 184);
            this.label_tacacs_accounting_shared_secret.Name = "label_tacacs_accounting_shared_secret";
            this.label_tacacs_accounting_shared_secret.Size = new System.Drawing.Size(78, 13);
            this.label_tacacs_accounting_shared_secret.TabIndex = 80;
            this.label_tacacs_accounting_shared_secret.Text = "(max {0} chars)";
            // 
            // master_tacacs_accounting_shared_secret
            // 
            this.master_tacacs_accounting_shared_secret.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_shared_secret.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_shared_secret.Location = new System.Drawing.Point(6, 178);
            this.master_tacacs_accounting_shared_secret.Name = "master_tacacs_accounting_shared_secret";
            this.master_tacacs_accounting_shared_secret.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_shared_secret.TabIndex = 180;
            this.master_tacacs_accounting_shared_secret.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_shared_secret.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(38, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 23);
            this.label5.TabIndex = 79;
            this.label5.Text = "Shared secret:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_accounting_port
            // 
            this.master_tacacs_accounting_port.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_port.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_port.Location = new System.Drawing.Point(6, 152);
            this.master_tacacs_accounting_port.Name = "master_tacacs_accounting_port";
            this.master_tacacs_accounting_port.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_port.TabIndex = 160;
            this.master_tacacs_accounting_port.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_port.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(38, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.TabIndex = 76;
            this.label4.Text = "Accounting TCP Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_accounting_port
            // 
            this.label_tacacs_accounting_port.AutoSize = true;
            this.label_tacacs_accounting_port.Location = new System.Drawing.Point(306, 158);
            this.label_tacacs_accounting_port.Name = "label_tacacs_accounting_port";
            this.label_tacacs_accounting_port.Size = new System.Drawing.Size(50, 13);
            this.label_tacacs_accounting_port.TabIndex = 75;
            this.label_tacacs_accounting_port.Text = "({0}...{1})";
            // 
            // nb_tacacs_accounting_port
            // 
            this.nb_tacacs_accounting_port.Location = new System.Drawing.Point(228, 154);
            this.nb_tacacs_accounting_port.MaxValue = 0;
            this.nb_tacacs_accounting_port.MinValue = 0;
            this.nb_tacacs_accounting_port.Name = "nb_tacacs_accounting_port";
            this.nb_tacacs_accounting_port.Size = new System.Drawing.Size(72, 20);
            this.nb_tacacs_accounting_port.TabIndex = 170;
            // 
            // master_tacacs_accounting_server_ip_2
            // 
            this.master_tacacs_accounting_server_ip_2.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_server_ip_2.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_server_ip_2.Location = new System.Drawing.Point(6, 72);
            this.master_tacacs_accounting_server_ip_2.Name = "master_tacacs_accounting_server_ip_2";
            this.master_tacacs_accounting_server_ip_2.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_server_ip_2.TabIndex = 70;
            this.master_tacacs_accounting_server_ip_2.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_server_ip_2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(38, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 23);
            this.label3.TabIndex = 71;
            this.label3.Text = "Server 2 Address:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_accounting_server_ip_1
            // 
            this.master_tacacs_accounting_server_ip_1.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_accounting_server_ip_1.FlatStyle = FlatStyle.Flat;
            this.master_tacacs_accounting_server_ip_1.Location = new System.Drawing.Point(6, 45);
            this.master_tacacs_accounting_server_ip_1.Name = "master_tacacs_accounting_server_ip_1";
            this.master_tacacs_accounting_server_ip_1.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_accounting_server_ip_1.TabIndex = 40;
            this.master_tacacs_accounting_server_ip_1.UseVisualStyleBackColor = false;
            this.master_tacacs_accounting_server_ip_1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 23);
            this.label1.TabIndex = 68;
            this.label1.Text = "Server 1 Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_TACACS_Accounting
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupbox_GlobalAccountingServerSetup);
            this.Name = "TabPage_TACACS_Accounting";
            this.Size = new System.Drawing.Size(605, 608);
            this.groupbox_GlobalAccountingServerSetup.ResumeLayout(false);
            this.groupbox_GlobalAccountingServerSetup.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        private GroupBox groupbox_GlobalAccountingServerSetup;
        private ComboBox comboBox_tacacs_accounting_acct_mode;
        private MasterCheckBox master_tacacs_accounting_author_mode;
        private Label label9;
        private ComboBox comboBox_tacacs_accounting_request_algorithm;
        private MasterCheckBox master_tacacs_accounting_server_request_algorithm;
        private Label label2;
        private MasterCheckBox master_tacacs_accounting_server_ip_4;
        private MasterCheckBox master_tacacs_accounting_server_ip_3;
        private Label label8;
        private Label label10;
        private Button btn_edit_Server_IP4;
        private Button btn_edit_Server_IP3;
        /// <summary>
        /// The four address boxes map in order to slots 0 to 3 of the IPv4 and IPv6 arrays.
        /// </summary>
        private TextBox ipAddressControl_tacacs_accounting_server_ip_2;
        private TextBox ipAddressControl_tacacs_accounting_server_ip_4;
        private TextBox ipAddressControl_tacacs_accounting_server_ip_3;
        private TextBox ipAddressControl_tacacs_accounting_server_ip_1;
        private Button btn_edit_Server_IP2;
        private NumberBox nb_tacacs_accounting_request_timeout;
        private Button btn_edit_Server_IP1;
        private MasterCheckBox master_tacacs_accounting_request_timeout;
        private Label label7;
        private Label label_tacacs_accounting_request_timeout;
        /// <summary>
        /// Masked confirmation box compared against the shared-secret box during page validation;
        /// never written to cfg.
        /// </summary>
        private UnifiedTextbox tb_tacacs_accounting_shared_secret_confirmed;
        private Label label6;
        private UnifiedTextbox tb_tacacs_accounting_shared_secret;
        private Label label_tacacs_accounting_shared_secret;
        private MasterCheckBox master_tacacs_accounting_shared_secret;
        private Label label5;
        private MasterCheckBox master_tacacs_accounting_port;
        private Label label4;
        private Label label_tacacs_accounting_port;
        private NumberBox nb_tacacs_accounting_port;
        private MasterCheckBox master_tacacs_accounting_server_ip_2;
        private Label label3;
        private MasterCheckBox master_tacacs_accounting_server_ip_1;
        private Label label1;

        #endregion

        #endregion
    }
}
