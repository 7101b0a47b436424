/*
 * Shows and edits the RADIUS management authentication settings in cfg.cfg_Ext: the mode, up to
 * four server addresses, UDP port, shared secret, request timeout and retries. The constructor
 * reads a capability flag to decide whether the whole tab is disabled. MyTabPage_Load fills the
 * range labels and, while TabDisplayed is false, sets limits, loads the stored values, attaches
 * events and prepares the master check boxes. SaveValues writes the controls back into cfg,
 * storing each address as an IPv4 field plus an IPv6 slot. The Edit buttons open an address
 * dialog, because the address text boxes are read-only.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;

// ReSharper disable LocalizableElement

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// The tab page_ radius management auth.
    /// </summary>
    public class TabPage_RadiusManagementAuth : MyTabPage
    {
        #region members

        /// <summary>
        /// Master values for this page: reset in the constructor when the tab is disabled, filled
        /// from the controls by SaveMasterValues, and bound to the master check boxes by
        /// InitMaster.
        /// </summary>
        private readonly RadiusManagementAuthMaster Master;
        /// <summary>
        /// Set once in the constructor. When true, groupBox1 is disabled, InitValues, InitEvents
        /// and InitMaster are skipped, and SaveValues returns after the master save.
        /// </summary>
        private readonly bool TabDisabled;

        #endregion

        #region construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPage_RadiusManagementAuth"/> class.
        /// </summary>
        /// <param name="cfg">The cfg.</param>
        /// <param name="norvoNia">The nex man config.</param>
        /// <param name="editorForm">The editor form.</param>
        /// <param name="master">The master.</param>
        public TabPage_RadiusManagementAuth( ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref RadiusManagementAuthMaster master) : base(editorForm,ref cfg,ref norvoNia)
        {
            InitializeComponent();
            Master = master;
            // The tab is enabled only when Checks.IsInBit finds the 32u flag in Global_Cap_5.
            TabDisabled = !Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_5, 32u);

            if (TabDisabled)
            {
                // This happens only at construction. SaveValues still runs SaveMasterValues for a
                // disabled tab in a Master editor.
                Master.Reset_Values();
            }
         }
        #endregion

        #region TabPage events

        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <returns>
        /// true, if the page was loaded, false otherwise.
        /// </returns>
        public override bool MyTabPage_Load()
        {
            // The designer texts hold placeholders such as "({0}...{1})", so this one becomes
            // "(0...65535)". Once formatted, the text has no placeholders, so later loads leave it
            // unchanged. Keep these numbers in step with InitRules.
            label_radius_mgmt_auth_port.Text = String.Format(label_radius_mgmt_auth_port.Text, (ushort)0, (ushort)65535);
            label_radius_mgmt_auth_shared_secret.Text = String.Format(label_radius_mgmt_auth_shared_secret.Text, 50);
            label_radius_mgmt_auth_request_timeout.Text = String.Format(label_radius_mgmt_auth_request_timeout.Text, (byte)1, (byte)255);
            label_radius_mgmt_auth_request_retries.Text = String.Format(label_radius_mgmt_auth_request_retries.Text, (byte)0, (byte)255);

            // The enabled state is set on every load, but the initialisation below runs only while
            // TabDisplayed is false.
            groupBox1.Enabled = !TabDisabled;
            if (!TabDisplayed)
            {
                // Limits are set even for a disabled tab, so the numeric boxes always carry their
                // ranges.
                InitRules();
                if (!TabDisabled)
                {
                    try
                    {
                        // Any exception while loading values shows an error and returns false.
                        // Events, master binding and the base load are then all skipped.
                        InitValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                    // Events are attached only after InitValues, so filling the controls happens
                    // before the handlers exist.
                    InitEvents();
                    InitMaster();
                }
            }

            if (Globals.ClientServer)
            {
                // True when the current user's DeviceEditorPages include the code
                // "RADIUSManagementAuth" or the user is an admin. Only when it is false are the
                // controls passed to EnableControlsToUser, with false.
                bool readOnlyAccess = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "RADIUSManagementAuth") ||
                                      ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!readOnlyAccess)
                {
                    EnableControlsToUser(Controls, readOnlyAccess);
                }
            }
           return base.MyTabPage_Load();
        }

        #endregion

        #region functions
          
        /// <summary>
        /// Initializes the values.
        /// </summary>
        private void InitValues()
        {
            // The two display strings map to mode values 0 and 1. SaveValues casts SelectedValue
            // back to byte.
            var comboBoxRadiusMgmtAuthMode = new ComboBoxDataTableObject("radius_mgmt_auth_mode", ref comboBox_radius_mgmt_auth_mode);
            comboBoxRadiusMgmtAuthMode.AddValue("Use 'Global Authentication Server Setup'", 0);
            comboBoxRadiusMgmtAuthMode.AddValue("Use the following 'Management Authentication Server Setup'", 1);
            comboBox_radius_mgmt_auth_mode.SelectedValue = (byte)cfg.cfg_Ext.radius_mgmt_auth_mode;


            // Server IP [1]
            IPAddress ip1;

            // A nonzero IPv4 field wins; otherwise the IPv6 slot with the same index is used. For
            // example, if radius_mgmt_auth_server_ip_1 is 0, ipv6_radius_mgmt_auth_servers[0] is
            // shown.
            if (cfg.cfg_Ext.radius_mgmt_auth_server_ip_1 != 0)
            {
                ip1 = new IPAddress(cfg.cfg_Ext.radius_mgmt_auth_server_ip_1);
            }
            else
            {
                ip1 = new IPAddress(cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[0].addr);
            }
            IPAddress ip2;

            if (cfg.cfg_Ext.radius_mgmt_auth_server_ip_2 != 0)
            {
                ip2 = new IPAddress(cfg.cfg_Ext.radius_mgmt_auth_server_ip_2);
            }
            else
            {
                ip2 = new IPAddress(cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[1].addr);
            }

            // "::" is the text of the all-zero IPv6 address, so an unset server leaves its text
            // box as it is.
            if (ip1.ToString() != "::")
            {
                ipAddressControl_radius_mgmt_auth_server_ip_1.Text = ip1.ToString();
            }

            if (ip2.ToString() != "::")
            {
                ipAddressControl_radius_mgmt_auth_server_ip_2.Text = ip2.ToString();
            }

            // The address boxes cannot be typed into; the Edit button handlers change them through
            // IP_v4_v6_Address_Form.
            ipAddressControl_radius_mgmt_auth_server_ip_1.ReadOnly = true;
            ipAddressControl_radius_mgmt_auth_server_ip_2.ReadOnly = true;
            ipAddressControl_radius_mgmt_auth_server_ip_3.ReadOnly = true;
            ipAddressControl_radius_mgmt_auth_server_ip_4.ReadOnly = true;

            // The designer creates the server 3 and 4 controls disabled. They are enabled and
            // filled only when Global_Cap_9 has the 2048u flag; otherwise their text boxes stay
            // empty.
            if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_9, 2048u))
            {
                master_radius_mgmt_auth_server_ip_3.Enabled = true;
                master_radius_mgmt_auth_server_ip_4.Enabled = true;

                label10.Enabled = true;
                label8.Enabled = true;
                label9.Enabled = true;

                ipAddressControl_radius_mgmt_auth_server_ip_3.Enabled = true;
                ipAddressControl_radius_mgmt_auth_server_ip_4.Enabled = true;
               
                btn_edit_Server_IP3.Enabled = true;
                btn_edit_Server_IP4.Enabled = true;

                IPAddress ip3;
                if (cfg.cfg_Ext.radius_mgmt_auth_server_ip_3 != 0)
                {
                    ip3 = new IPAddress(cfg.cfg_Ext.radius_mgmt_auth_server_ip_3);
                }
                else
                {
                    ip3 = new IPAddress(cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[2].addr);
                }
                IPAddress ip4;
                if (cfg.cfg_Ext.radius_mgmt_auth_server_ip_4 != 0)
                {
                    ip4 = new IPAddress(cfg.cfg_Ext.radius_mgmt_auth_server_ip_4);
                }
                else
                {
                    ip4 = new IPAddress(cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[3].addr);
                }
                if (ip3.ToString() != "::")
                {
                    ipAddressControl_radius_mgmt_auth_server_ip_3.Text = ip3.ToString();
                }

                if (ip4.ToString() != "::")
                {
                    ipAddressControl_radius_mgmt_auth_server_ip_4.Text = ip4.ToString();
                }
            }
            // Numbers go in as text. The NumberBox limits were set earlier by InitRules.
            nb_radius_mgmt_auth_port.Text = cfg.cfg_Ext.radius_mgmt_auth_port.ToString();
            tb_radius_mgmt_auth_shared_secret.Text = cfg.cfg_Ext.RadiusMgmtAuthSharedSecret;
            // The confirmation box gets the same secret, so the Validating check passes until the
            // user edits one of the two boxes.
            tb_radius_mgmt_auth_shared_secret_confirmed.Text = cfg.cfg_Ext.RadiusMgmtAuthSharedSecret;
            nb_radius_mgmt_auth_request_timeout.Text = cfg.cfg_Ext.radius_mgmt_auth_request_timeout.ToString();
            nb_radius_mgmt_auth_request_retries.Text = cfg.cfg_Ext.radius_mgmt_auth_request_retries.ToString();
        }

        /// <summary>
        /// Initializes the rules.
        /// </summary>
        private void InitRules()
        {
            // Port 0..65535 fits the ushort conversion in SaveValues. Timeout 1..255 and retries
            // 0..255 fit the byte conversions. The secret length of 50 matches the "(max {0}
            // chars)" label.
            nb_radius_mgmt_auth_port.MinValue = 0;
            nb_radius_mgmt_auth_port.MaxValue = 65535;
            tb_radius_mgmt_auth_shared_secret.MaxLength = 50;
            tb_radius_mgmt_auth_shared_secret_confirmed.MaxLength = 50;
            nb_radius_mgmt_auth_request_timeout.MinValue = 1;
            nb_radius_mgmt_auth_request_timeout.MaxValue = 255;
            nb_radius_mgmt_auth_request_retries.MinValue = 0;
            nb_radius_mgmt_auth_request_retries.MaxValue = 255;
        }

        #region Events

        private void InitEvents()
        {
            // Attaches the shared handlers to every child control. The Validating handler then
            // guards the shared-secret pair for the whole page.
            RecursiveAddEvents(this.Controls);
            Validating += ConfirmPasswordsValidating;
        }
        
        /// <summary>
        /// Confirms the passwords validating.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ConfirmPasswordsValidating(object sender, CancelEventArgs e)
        {
            // On a mismatch the event is cancelled, which keeps focus on the page, and
            // bEditorValuesValid is cleared. A match sets it back to true.
            if (!ConfirmPasswordsValidating())
            {
                e.Cancel = true;
                this.bEditorValuesValid = false;
                return;
            }

            this.bEditorValuesValid = true;
        }

        /// <summary>
        /// Confirms the passwords validating.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if is passwords validating, <c>false</c> otherwise.
        /// </returns>
        public bool ConfirmPasswordsValidating()
        {
            // The comparison is ordinal and case-sensitive. Two empty boxes count as a match,
            // which fits IsEmptyAllowed in the designer.
            if (tb_radius_mgmt_auth_shared_secret.Text != tb_radius_mgmt_auth_shared_secret_confirmed.Text)
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
                return false;
            }
           return true;
        }

        #endregion

        #region Master

        /// <summary>
        /// Initializes the master.
        /// </summary>
        private void InitMaster()
        {
            // Master check boxes are bound only in the Master editor type. The designer keeps them
            // hidden.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls,Master);
            }
        }
 
        /// <summary>
        /// Saves the master values.
        /// </summary>
        private void SaveMasterValues()
        {
            // Copies the check box states into Master before Master.Save_Values persists them.
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }

        #endregion

        /// <summary>
        /// Saves the values.
        /// </summary>
        public override void SaveValues()
        {
            // The master save comes before the TabDisabled check, so it runs even for a disabled
            // tab.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
             if (TabDisabled)
             {
                  return; 
             }
            IPv6_Addr_t ip1v6;
            // SetIpAddress parses the text, writes the IPv4 field by ref and outputs the IPv6
            // form, which is stored in the slot for the same server (index 0 to 3 for servers 1 to
            // 4). This mirrors how InitValues chooses between the two.
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_mgmt_auth_server_ip_1.Text.ToString(),ref cfg.cfg_Ext.radius_mgmt_auth_server_ip_1,out ip1v6);
            cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[0] = ip1v6;

            IPv6_Addr_t ip2v6;
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_mgmt_auth_server_ip_2.Text.ToString(), ref cfg.cfg_Ext.radius_mgmt_auth_server_ip_2,out ip2v6);
            cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[1] = ip2v6;

            IPv6_Addr_t ip3v6;
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_mgmt_auth_server_ip_3.Text.ToString(), ref cfg.cfg_Ext.radius_mgmt_auth_server_ip_3, out ip3v6);
            cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[2] = ip3v6;

            IPv6_Addr_t ip4v6;
            Ipv6Helper.SetIpAddress(ipAddressControl_radius_mgmt_auth_server_ip_4.Text.ToString(), ref cfg.cfg_Ext.radius_mgmt_auth_server_ip_4, out ip4v6);
            cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[3] = ip4v6;

            // Convert.ToUInt16 and Convert.ToByte throw on text that is not numeric or is out of
            // range. The InitRules limits match these types.
            cfg.cfg_Ext.radius_mgmt_auth_mode = (byte) comboBox_radius_mgmt_auth_mode.SelectedValue;
            cfg.cfg_Ext.radius_mgmt_auth_port = Convert.ToUInt16(nb_radius_mgmt_auth_port.Text);
            // Only the first secret box is saved; equality with the confirmation box is enforced
            // through Validating.
            cfg.cfg_Ext.RadiusMgmtAuthSharedSecret = tb_radius_mgmt_auth_shared_secret.Text;
            cfg.cfg_Ext.radius_mgmt_auth_request_timeout = Convert.ToByte(nb_radius_mgmt_auth_request_timeout.Text);
            cfg.cfg_Ext.radius_mgmt_auth_request_retries = Convert.ToByte(nb_radius_mgmt_auth_request_retries.Text);
        }

        #endregion

        /// <summary>
        /// Despite its name, this handler edits server 1. The dialog opens with the current text,
        /// and afterwards the box takes ip_address without checking the ShowDialog result.
        /// </summary>
        private void BtnClearServerIP1Click(object sender, EventArgs e)
        {
            var ipAddressForm = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_mgmt_auth_server_ip_1.Text);
            ipAddressForm.ShowDialog();
            ipAddressControl_radius_mgmt_auth_server_ip_1.Clear();
            ipAddressControl_radius_mgmt_auth_server_ip_1.Text = ipAddressForm.ip_address;
        }

        /// <summary>
        /// Edits server 2 the same way as server 1.
        /// </summary>
        private void BtnClearServerIP2Click(object sender, EventArgs e)
        {
            var ipAddressForm = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_mgmt_auth_server_ip_2.Text);
            ipAddressForm.ShowDialog();
            ipAddressControl_radius_mgmt_auth_server_ip_2.Clear();
            ipAddressControl_radius_mgmt_auth_server_ip_2.Text = ipAddressForm.ip_address;
        }

        /// <summary>
        /// Wired to btn_edit_Server_IP3, so it edits server 3.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var ipAddressForm = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_mgmt_auth_server_ip_3.Text);
            ipAddressForm.ShowDialog();
            ipAddressControl_radius_mgmt_auth_server_ip_3.Clear();
            ipAddressControl_radius_mgmt_auth_server_ip_3.Text = ipAddressForm.ip_address;
        }

        /// <summary>
        /// Wired to btn_edit_Server_IP4, so it edits server 4.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var ipAddressForm = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_radius_mgmt_auth_server_ip_4.Text);
            ipAddressForm.ShowDialog();
            ipAddressControl_radius_mgmt_auth_server_ip_4.Clear();
            ipAddressControl_radius_mgmt_auth_server_ip_4.Text = ipAddressForm.ip_address;
        }

        /// <summary>
        /// Disposes the components container, which the two UnifiedTextbox controls were created
        /// with, then the base page.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",Justification = "w")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Container passed to both UnifiedTextbox constructors and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_radius_mgmt_auth_mode;
        private MasterCheckBox master_radius_mgmt_auth_mode;
        private System.Windows.Forms.Label label2;
        private MasterCheckBox master_radius_mgmt_auth_server_ip_1;
        private System.Windows.Forms.Label label1;
        private MasterCheckBox master_radius_mgmt_auth_server_ip_2;
        private System.Windows.Forms.Label label3;
        private MasterCheckBox master_radius_mgmt_auth_port;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_radius_mgmt_auth_port;
        private NumberBox nb_radius_mgmt_auth_port;
        private MasterCheckBox master_radius_mgmt_auth_request_retries;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_radius_mgmt_auth_request_retries;
        private NumberBox nb_radius_mgmt_auth_request_retries;
        private MasterCheckBox master_radius_mgmt_auth_request_timeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_radius_mgmt_auth_request_timeout;
        private NumberBox nb_radius_mgmt_auth_request_timeout;
        private UnifiedTextbox tb_radius_mgmt_auth_shared_secret_confirmed;
        private System.Windows.Forms.Label label6;
        private UnifiedTextbox tb_radius_mgmt_auth_shared_secret;
        private System.Windows.Forms.Label label_radius_mgmt_auth_shared_secret;
        private MasterCheckBox master_radius_mgmt_auth_shared_secret;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_edit_Server_IP2;
        private System.Windows.Forms.Button btn_edit_Server_IP1;
        private MasterCheckBox master_radius_mgmt_auth_server_ip_4;
        private MasterCheckBox master_radius_mgmt_auth_server_ip_3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_edit_Server_IP4;
        private System.Windows.Forms.Button btn_edit_Server_IP3;
        private System.Windows.Forms.TextBox ipAddressControl_radius_mgmt_auth_server_ip_2;
        private System.Windows.Forms.TextBox ipAddressControl_radius_mgmt_auth_server_ip_4;
        private System.Windows.Forms.TextBox ipAddressControl_radius_mgmt_auth_server_ip_3;
        private System.Windows.Forms.TextBox ipAddressControl_radius_mgmt_auth_server_ip_1;

        /// <summary>
        /// Builds the layout. Master check boxes are hidden, server 3 and 4 controls start
        /// disabled, and the NumberBox limits of 0 are replaced by InitRules.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.master_radius_mgmt_auth_server_ip_4 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_radius_mgmt_auth_server_ip_3 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_edit_Server_IP4 = new System.Windows.Forms.Button();
            this.btn_edit_Server_IP3 = new System.Windows.Forms.Button();
            this.ipAddressControl_radius_mgmt_auth_server_ip_2 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_radius_mgmt_auth_server_ip_4 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_radius_mgmt_auth_server_ip_3 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_radius_mgmt_auth_server_ip_1 = new System.Windows.Forms.TextBox();
            this.btn_edit_Server_IP2 = new System.Windows.Forms.Button();
            this.nb_radius_mgmt_auth_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.btn_edit_Server_IP1 = new System.Windows.Forms.Button();
            this.master_radius_mgmt_auth_request_retries = new NORVIDOR.gui.common.MasterCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label_radius_mgmt_auth_request_retries = new System.Windows.Forms.Label();
            this.nb_radius_mgmt_auth_request_retries = new NORVIDOR.gui.common.NumberBox();
            this.master_radius_mgmt_auth_request_timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_radius_mgmt_auth_request_timeout = new System.Windows.Forms.Label();
            this.tb_radius_mgmt_auth_shared_secret_confirmed = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.tb_radius_mgmt_auth_shared_secret = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_radius_mgmt_auth_shared_secret = new System.Windows.Forms.Label();
            this.master_radius_mgmt_auth_shared_secret = new NORVIDOR.gui.common.MasterCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.master_radius_mgmt_auth_port = new NORVIDOR.gui.common.MasterCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_radius_mgmt_auth_port = new System.Windows.Forms.Label();
            this.nb_radius_mgmt_auth_port = new NORVIDOR.gui.common.NumberBox();
            this.master_radius_mgmt_auth_server_ip_2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.master_radius_mgmt_auth_server_ip_1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_radius_mgmt_auth_mode = new System.Windows.Forms.ComboBox();
            this.master_radius_mgmt_auth_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_server_ip_4);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_server_ip_3);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.btn_edit_Server_IP4);
            this.groupBox1.Controls.Add(this.btn_edit_Server_IP3);
            this.groupBox1.Controls.Add(this.ipAddressControl_radius_mgmt_auth_server_ip_2);
            this.groupBox1.Controls.Add(this.ipAddressControl_radius_mgmt_auth_server_ip_4);
            this.groupBox1.Controls.Add(this.ipAddressControl_radius_mgmt_auth_server_ip_3);
            this.groupBox1.Controls.Add(this.ipAddressControl_radius_mgmt_auth_server_ip_1);
            this.groupBox1.Controls.Add(this.btn_edit_Server_IP2);
            this.groupBox1.Controls.Add(this.nb_radius_mgmt_auth_request_timeout);
            this.groupBox1.Controls.Add(this.btn_edit_Server_IP1);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_request_retries);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label_radius_mgmt_auth_request_retries);
            this.groupBox1.Controls.Add(this.nb_radius_mgmt_auth_request_retries);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_request_timeout);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label_radius_mgmt_auth_request_timeout);
            this.groupBox1.Controls.Add(this.tb_radius_mgmt_auth_shared_secret_confirmed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_radius_mgmt_auth_shared_secret);
            this.groupBox1.Controls.Add(this.label_radius_mgmt_auth_shared_secret);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_shared_secret);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_port);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label_radius_mgmt_auth_port);
            this.groupBox1.Controls.Add(this.nb_radius_mgmt_auth_port);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_server_ip_2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_server_ip_1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox_radius_mgmt_auth_mode);
            this.groupBox1.Controls.Add(this.master_radius_mgmt_auth_mode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 323);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Management  Authentication Server Setup (Applies to authentication requests from C" +
    "LI and Manager)";
            // 
            // master_radius_mgmt_auth_server_ip_4
            // 
            this.master_radius_mgmt_auth_server_ip_4.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_server_ip_4.Enabled = false;
            this.master_radius_mgmt_auth_server_ip_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_server_ip_4.Location = new System.Drawing.Point(6, 128);
            this.master_radius_mgmt_auth_server_ip_4.Name = "master_radius_mgmt_auth_server_ip_4";
            this.master_radius_mgmt_auth_server_ip_4.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_server_ip_4.TabIndex = 101;
            this.master_radius_mgmt_auth_server_ip_4.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_server_ip_4.Visible = false;
            // 
            // master_radius_mgmt_auth_server_ip_3
            // 
            this.master_radius_mgmt_auth_server_ip_3.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_server_ip_3.Enabled = false;
            this.master_radius_mgmt_auth_server_ip_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_server_ip_3.Location = new System.Drawing.Point(6, 102);
            this.master_radius_mgmt_auth_server_ip_3.Name = "master_radius_mgmt_auth_server_ip_3";
            this.master_radius_mgmt_auth_server_ip_3.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_server_ip_3.TabIndex = 100;
            this.master_radius_mgmt_auth_server_ip_3.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_server_ip_3.Visible = false;
            // 
            // label8
            // 
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(38, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(184, 23);
            this.label8.TabIndex = 99;
            this.label8.Text = "Server 4 Address:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(38, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(184, 23);
            this.label10.TabIndex = 98;
            this.label10.Text = "Server 3 Address:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_edit_Server_IP4
            // 
            this.btn_edit_Server_IP4.Enabled = false;
            this.btn_edit_Server_IP4.Location = new System.Drawing.Point(478, 127);
            this.btn_edit_Server_IP4.Name = "btn_edit_Server_IP4";
            this.btn_edit_Server_IP4.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP4.TabIndex = 97;
            this.btn_edit_Server_IP4.Text = "Edit";
            this.btn_edit_Server_IP4.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_edit_Server_IP3
            // 
            this.btn_edit_Server_IP3.Enabled = false;
            this.btn_edit_Server_IP3.Location = new System.Drawing.Point(478, 99);
            this.btn_edit_Server_IP3.Name = "btn_edit_Server_IP3";
            this.btn_edit_Server_IP3.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP3.TabIndex = 96;
            this.btn_edit_Server_IP3.Text = "Edit";
            this.btn_edit_Server_IP3.Click += new System.EventHandler(this.button2_Click);
            // 
            // ipAddressControl_radius_mgmt_auth_server_ip_2
            // 
            this.ipAddressControl_radius_mgmt_auth_server_ip_2.Location = new System.Drawing.Point(228, 76);
            this.ipAddressControl_radius_mgmt_auth_server_ip_2.Name = "ipAddressControl_radius_mgmt_auth_server_ip_2";
            this.ipAddressControl_radius_mgmt_auth_server_ip_2.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_radius_mgmt_auth_server_ip_2.TabIndex = 95;
            // 
            // ipAddressControl_radius_mgmt_auth_server_ip_4
            // 
            this.ipAddressControl_radius_mgmt_auth_server_ip_4.Enabled = false;
            this.ipAddressControl_radius_mgmt_auth_server_ip_4.Location = new System.Drawing.Point(228, 128);
            this.ipAddressControl_radius_mgmt_auth_server_ip_4.Name = "ipAddressControl_radius_mgmt_auth_server_ip_4";
            this.ipAddressControl_radius_mgmt_auth_server_ip_4.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_radius_mgmt_auth_server_ip_4.TabIndex = 94;
            // 
            // ipAddressControl_radius_mgmt_auth_server_ip_3
            // 
            this.ipAddressControl_radius_mgmt_auth_server_ip_3.Enabled = false;
            this.ipAddressControl_radius_mgmt_auth_server_ip_3.Location = new System.Drawing.Point(228, 102);
            this.ipAddressControl_radius_mgmt_auth_server_ip_3.Name = "ipAddressControl_radius_mgmt_auth_server_ip_3";
            this.ipAddressControl_radius_mgmt_auth_server_ip_3.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_radius_mgmt_auth_server_ip_3.TabIndex = 93;
            // 
            // ipAddressControl_radius_mgmt_auth_server_ip_1
            // 
            this.ipAddressControl_radius_mgmt_auth_server_ip_1.Location = new System.Drawing.Point(228, 49);
            this.ipAddressControl_radius_mgmt_auth_server_ip_1.Name = "ipAddressControl_radius_mgmt_auth_server_ip_1";
            this.ipAddressControl_radius_mgmt_auth_server_ip_1.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_radius_mgmt_auth_server_ip_1.TabIndex = 92;
            // 
            // btn_edit_Server_IP2
            // 
            this.btn_edit_Server_IP2.Location = new System.Drawing.Point(478, 73);
            this.btn_edit_Server_IP2.Name = "btn_edit_Server_IP2";
            this.btn_edit_Server_IP2.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP2.TabIndex = 91;
            this.btn_edit_Server_IP2.Text = "Edit";
            this.btn_edit_Server_IP2.Click += new System.EventHandler(this.BtnClearServerIP2Click);
            // 
            // nb_radius_mgmt_auth_request_timeout
            // 
            this.nb_radius_mgmt_auth_request_timeout.Location = new System.Drawing.Point(228, 232);
            this.nb_radius_mgmt_auth_request_timeout.MaxValue = 0;
            this.nb_radius_mgmt_auth_request_timeout.MinValue = 0;
            this.nb_radius_mgmt_auth_request_timeout.Name = "nb_radius_mgmt_auth_request_timeout";
            this.nb_radius_mgmt_auth_request_timeout.Size = new System.Drawing.Size(72, 20);
            this.nb_radius_mgmt_auth_request_timeout.TabIndex = 12;
            // 
            // btn_edit_Server_IP1
            // 
            this.btn_edit_Server_IP1.Location = new System.Drawing.Point(478, 46);
            this.btn_edit_Server_IP1.Name = "btn_edit_Server_IP1";
            this.btn_edit_Server_IP1.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP1.TabIndex = 2;
            this.btn_edit_Server_IP1.Text = "Edit";
            this.btn_edit_Server_IP1.Click += new System.EventHandler(this.BtnClearServerIP1Click);
            // 
            // master_radius_mgmt_auth_request_retries
            // 
            this.master_radius_mgmt_auth_request_retries.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_request_retries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_request_retries.Location = new System.Drawing.Point(6, 256);
            this.master_radius_mgmt_auth_request_retries.Name = "master_radius_mgmt_auth_request_retries";
            this.master_radius_mgmt_auth_request_retries.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_request_retries.TabIndex = 13;
            this.master_radius_mgmt_auth_request_retries.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_request_retries.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(38, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 23);
            this.label9.TabIndex = 90;
            this.label9.Text = "Request retries:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_mgmt_auth_request_retries
            // 
            this.label_radius_mgmt_auth_request_retries.AutoSize = true;
            this.label_radius_mgmt_auth_request_retries.Location = new System.Drawing.Point(306, 262);
            this.label_radius_mgmt_auth_request_retries.Name = "label_radius_mgmt_auth_request_retries";
            this.label_radius_mgmt_auth_request_retries.Size = new System.Drawing.Size(50, 13);
            this.label_radius_mgmt_auth_request_retries.TabIndex = 89;
            this.label_radius_mgmt_auth_request_retries.Text = "({0}...{1})";
            // 
            // nb_radius_mgmt_auth_request_retries
            // 
            this.nb_radius_mgmt_auth_request_retries.Location = new System.Drawing.Point(228, 258);
            this.nb_radius_mgmt_auth_request_retries.MaxValue = 0;
            this.nb_radius_mgmt_auth_request_retries.MinValue = 0;
            this.nb_radius_mgmt_auth_request_retries.Name = "nb_radius_mgmt_auth_request_retries";
            this.nb_radius_mgmt_auth_request_retries.Size = new System.Drawing.Size(72, 20);
            this.nb_radius_mgmt_auth_request_retries.TabIndex = 14;
            // 
            // master_radius_mgmt_auth_request_timeout
            // 
            this.master_radius_mgmt_auth_request_timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_request_timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_request_timeout.Location = new System.Drawing.Point(6, 230);
            this.master_radius_mgmt_auth_request_timeout.Name = "master_radius_mgmt_auth_request_timeout";
            this.master_radius_mgmt_auth_request_timeout.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_request_timeout.TabIndex = 11;
            this.master_radius_mgmt_auth_request_timeout.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_request_timeout.Visible = false;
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
            // label_radius_mgmt_auth_request_timeout
            // 
            this.label_radius_mgmt_auth_request_timeout.AutoSize = true;
            this.label_radius_mgmt_auth_request_timeout.Location = new System.Drawing.Point(306, 236);
            this.label_radius_mgmt_auth_request_timeout.Name = "label_radius_mgmt_auth_request_timeout";
            this.label_radius_mgmt_auth_request_timeout.Size = new System.Drawing.Size(50, 13);
            this.label_radius_mgmt_auth_request_timeout.TabIndex = 85;
            this.label_radius_mgmt_auth_request_timeout.Text = "({0}...{1})";
            // 
            // tb_radius_mgmt_auth_shared_secret_confirmed
            // 
            this.tb_radius_mgmt_auth_shared_secret_confirmed.HEXonly = false;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.IsEmptyAllowed = true;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.IsPassword = true;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.IsSpaceAllowed = false;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.Location = new System.Drawing.Point(228, 206);
            this.tb_radius_mgmt_auth_shared_secret_confirmed.Name = "tb_radius_mgmt_auth_shared_secret_confirmed";
            this.tb_radius_mgmt_auth_shared_secret_confirmed.PasswordChar = '*';
            this.tb_radius_mgmt_auth_shared_secret_confirmed.ShowToolTip = false;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_mgmt_auth_shared_secret_confirmed.TabIndex = 10;
            this.tb_radius_mgmt_auth_shared_secret_confirmed.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_mgmt_auth_shared_secret_confirmed.ValidateOnTextChanged = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(38, 205);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 82;
            this.label6.Text = "Confirm shared secret:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_radius_mgmt_auth_shared_secret
            // 
            this.tb_radius_mgmt_auth_shared_secret.HEXonly = false;
            this.tb_radius_mgmt_auth_shared_secret.IsEmptyAllowed = true;
            this.tb_radius_mgmt_auth_shared_secret.IsPassword = true;
            this.tb_radius_mgmt_auth_shared_secret.IsSpaceAllowed = false;
            this.tb_radius_mgmt_auth_shared_secret.Location = new System.Drawing.Point(228, 180);
            this.tb_radius_mgmt_auth_shared_secret.Name = "tb_radius_mgmt_auth_shared_secret";
            this.tb_radius_mgmt_auth_shared_secret.PasswordChar = '*';
            this.tb_radius_mgmt_auth_shared_secret.ShowToolTip = false;
            this.tb_radius_mgmt_auth_shared_secret.Size = new System.Drawing.Size(232, 20);
            this.tb_radius_mgmt_auth_shared_secret.TabIndex = 9;
            this.tb_radius_mgmt_auth_shared_secret.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_radius_mgmt_auth_shared_secret.ValidateOnTextChanged = false;
            // 
            // label_radius_mgmt_auth_shared_secret
            // 
            this.label_radius_mgmt_auth_shared_secret.AutoSize = true;
            this.label_radius_mgmt_auth_shared_secret.Location = new System.Drawing.Point(475, 184);
            this.label_radius_mgmt_auth_shared_secret.Name = "label_radius_mgmt_auth_shared_secret";
            this.label_radius_mgmt_auth_shared_secret.Size = new System.Drawing.Size(78, 13);
            this.label_radius_mgmt_auth_shared_secret.TabIndex = 80;
            this.label_radius_mgmt_auth_shared_secret.Text = "(max {0} chars)";
            // 
            // master_radius_mgmt_auth_shared_secret
            // 
            this.master_radius_mgmt_auth_shared_secret.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_shared_secret.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_shared_secret.Location = new System.Drawing.Point(6, 178);
            this.master_radius_mgmt_auth_shared_secret.Name = "master_radius_mgmt_auth_shared_secret";
            this.master_radius_mgmt_auth_shared_secret.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_shared_secret.TabIndex = 8;
            this.master_radius_mgmt_auth_shared_secret.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_shared_secret.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(38, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 23);
            this.label5.TabIndex = 79;
            this.label5.Text = "Shared secret:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_mgmt_auth_port
            // 
            this.master_radius_mgmt_auth_port.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_port.Location = new System.Drawing.Point(6, 152);
            this.master_radius_mgmt_auth_port.Name = "master_radius_mgmt_auth_port";
            this.master_radius_mgmt_auth_port.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_port.TabIndex = 6;
            this.master_radius_mgmt_auth_port.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_port.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(38, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.TabIndex = 76;
            this.label4.Text = "Authentication UDP Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_mgmt_auth_port
            // 
            this.label_radius_mgmt_auth_port.AutoSize = true;
            this.label_radius_mgmt_auth_port.Location = new System.Drawing.Point(306, 158);
            this.label_radius_mgmt_auth_port.Name = "label_radius_mgmt_auth_port";
            this.label_radius_mgmt_auth_port.Size = new System.Drawing.Size(50, 13);
            this.label_radius_mgmt_auth_port.TabIndex = 75;
            this.label_radius_mgmt_auth_port.Text = "({0}...{1})";
            // 
            // nb_radius_mgmt_auth_port
            // 
            this.nb_radius_mgmt_auth_port.Location = new System.Drawing.Point(228, 154);
            this.nb_radius_mgmt_auth_port.MaxValue = 0;
            this.nb_radius_mgmt_auth_port.MinValue = 0;
            this.nb_radius_mgmt_auth_port.Name = "nb_radius_mgmt_auth_port";
            this.nb_radius_mgmt_auth_port.Size = new System.Drawing.Size(72, 20);
            this.nb_radius_mgmt_auth_port.TabIndex = 7;
            // 
            // master_radius_mgmt_auth_server_ip_2
            // 
            this.master_radius_mgmt_auth_server_ip_2.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_server_ip_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_server_ip_2.Location = new System.Drawing.Point(6, 76);
            this.master_radius_mgmt_auth_server_ip_2.Name = "master_radius_mgmt_auth_server_ip_2";
            this.master_radius_mgmt_auth_server_ip_2.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_server_ip_2.TabIndex = 4;
            this.master_radius_mgmt_auth_server_ip_2.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_server_ip_2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(38, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 23);
            this.label3.TabIndex = 71;
            this.label3.Text = "Server 2 Address:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_mgmt_auth_server_ip_1
            // 
            this.master_radius_mgmt_auth_server_ip_1.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_server_ip_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_server_ip_1.Location = new System.Drawing.Point(6, 49);
            this.master_radius_mgmt_auth_server_ip_1.Name = "master_radius_mgmt_auth_server_ip_1";
            this.master_radius_mgmt_auth_server_ip_1.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_server_ip_1.TabIndex = 2;
            this.master_radius_mgmt_auth_server_ip_1.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_server_ip_1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 23);
            this.label1.TabIndex = 68;
            this.label1.Text = "Server 1 Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_radius_mgmt_auth_mode
            // 
            this.comboBox_radius_mgmt_auth_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_radius_mgmt_auth_mode.FormattingEnabled = true;
            this.comboBox_radius_mgmt_auth_mode.Location = new System.Drawing.Point(228, 22);
            this.comboBox_radius_mgmt_auth_mode.Name = "comboBox_radius_mgmt_auth_mode";
            this.comboBox_radius_mgmt_auth_mode.Size = new System.Drawing.Size(325, 21);
            this.comboBox_radius_mgmt_auth_mode.TabIndex = 1;
            // 
            // master_radius_mgmt_auth_mode
            // 
            this.master_radius_mgmt_auth_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_mgmt_auth_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_mgmt_auth_mode.Location = new System.Drawing.Point(6, 19);
            this.master_radius_mgmt_auth_mode.Name = "master_radius_mgmt_auth_mode";
            this.master_radius_mgmt_auth_mode.Size = new System.Drawing.Size(16, 24);
            this.master_radius_mgmt_auth_mode.TabIndex = 0;
            this.master_radius_mgmt_auth_mode.UseVisualStyleBackColor = false;
            this.master_radius_mgmt_auth_mode.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 23);
            this.label2.TabIndex = 65;
            this.label2.Text = "Management  Auth. Mode:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_RadiusManagementAuth
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_RadiusManagementAuth";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(605, 608);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
