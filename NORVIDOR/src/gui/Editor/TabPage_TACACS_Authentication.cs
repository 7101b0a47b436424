/*
 * Edits the TACACS+ authentication block of the device configuration: four server addresses, the
 * TCP port, a shared secret with a confirmation field, the request timeout and the request
 * algorithm. The constructor builds the controls, keeps the master object and turns the whole tab
 * off when a capability bit is missing. On first display, MyTabPage_Load runs InitRules,
 * InitValues, InitEvents and InitMaster in that order. SaveValues first stores master values in
 * master editor mode, then copies the controls back into cfg.cfg_Ext_2 unless the tab is disabled.
 * Address boxes are read-only and change only through the dialog opened by each Edit button.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MasterConfig = RalreTra.Common.MasterConfig;
using Config = RalreTra.Controller.Configuration;
using ResourcesMessageBox = RalreTra.Controller.Resources.ResourcesMessageBox;
using Ipv6Helper = NORVIDOR.common.Ipv6Helper;
using Domain_UserDomain = RalreTra.Domain.Domain.UserDomain;

#endregion
using CommonServiceLocator;
using RalreTra.Common.Interfaces;
using System.Linq;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Tab page bound to cfg and norvoNia from the base class, which this class reads and writes in
    /// place through cfg.cfg_Ext_2.
    /// </summary>
    public class TabPage_TACACS_Authentication : NORVIDOR.gui.common.MyTabPage
    {
        /// <summary>
        /// Master-config object received by ref; it is reset when the tab is disabled and filled
        /// from the controls in master editor mode.
        /// </summary>
        private readonly MasterConfig.TACACS_Authentication_Master Master;
        /// <summary>
        /// Fixed once in the constructor; it gates InitValues, the address and value part of
        /// SaveValues, and whether the group box is enabled.
        /// </summary>
        private readonly bool TabDisabled;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupbox_GlobalAuthenticationServerSetup;
        /// <summary>
        /// The MasterCheckBox controls are created hidden in InitializeComponent.
        /// </summary>
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_server_ip_4;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_server_ip_3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_edit_Server_IP4;
        private System.Windows.Forms.Button btn_edit_Server_IP3;
        /// <summary>
        /// These address boxes are made read-only in InitValues, so their text is set from cfg or
        /// from the Edit dialog rather than typed.
        /// </summary>
        private System.Windows.Forms.TextBox ipAddressControl_tacacs_authentication_server_ip_2;
        private System.Windows.Forms.TextBox ipAddressControl_tacacs_authentication_server_ip_4;
        private System.Windows.Forms.TextBox ipAddressControl_tacacs_authentication_server_ip_3;
        private System.Windows.Forms.TextBox ipAddressControl_tacacs_authentication_server_ip_1;
        private System.Windows.Forms.Button btn_edit_Server_IP2;
        /// <summary>
        /// The designer leaves MinValue and MaxValue at 0; InitRules sets the real ranges before
        /// any value is shown.
        /// </summary>
        private NORVIDOR.gui.common.NumberBox nb_tacacs_authentication_request_timeout;
        private System.Windows.Forms.Button btn_edit_Server_IP1;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_request_timeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_tacacs_authentication_request_timeout;
        private NORVIDOR.gui.common.UnifiedTextbox tb_tacacs_authentication_shared_secret_confirmed;
        private System.Windows.Forms.Label label6;
        private NORVIDOR.gui.common.UnifiedTextbox tb_tacacs_authentication_shared_secret;
        private System.Windows.Forms.Label label_tacacs_authentication_shared_secret;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_shared_secret;
        private System.Windows.Forms.Label label5;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_port;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_tacacs_authentication_port;
        private NORVIDOR.gui.common.NumberBox nb_tacacs_authentication_port;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_server_ip_2;
        private System.Windows.Forms.Label label3;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_server_ip_1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_tacacs_authentication_request_algorithm;
        private NORVIDOR.gui.common.MasterCheckBox master_tacacs_authentication_server_request_algorithm;
        private System.Windows.Forms.Label label2;

        public TabPage_TACACS_Authentication(
            ref Config.Cfg cfg,
            ref NORVIDOR.common.NorvoNia norvoNia,
            Editor editorForm,
            ref MasterConfig.TACACS_Authentication_Master master
        )
            :
            base(
                editorForm,
                ref cfg,
                ref norvoNia
            )
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            this.InitializeComponent();

            this.Master = master;

            // The tab is enabled only when IsInBit reports bit 8 of Global_Cap_2 as set; otherwise
            // TabDisabled is true.
            TabDisabled = !RalreTra.Controller.Utils.Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 8);

            if (TabDisabled)
            {
                // With the feature unavailable, the master values are reset at once, and later
                // loads and saves skip cfg entirely.
                Master.Reset_Values();
            }
        }

        public override bool MyTabPage_Load()
        {
            // The designer label texts hold placeholders such as "({0}...{1})", so the port label
            // becomes "(0...65535)" and the timeout label "(1...255)". After the first load the
            // placeholders are gone, and repeat calls leave the text unchanged.
            this.label_tacacs_authentication_port.Text = string.Format(this.label_tacacs_authentication_port.Text, UInt16.MinValue, UInt16.MaxValue);
            this.label_tacacs_authentication_shared_secret.Text = string.Format(this.label_tacacs_authentication_shared_secret.Text, 50);
            this.label_tacacs_authentication_request_timeout.Text = string.Format(this.label_tacacs_authentication_request_timeout.Text, 1, 255);

            if (TabDisabled)
            {
                this.groupbox_GlobalAuthenticationServerSetup.Enabled = false;
            }
            else
            {
                this.groupbox_GlobalAuthenticationServerSetup.Enabled = true;
            }

            // Setup runs only while TabDisplayed is false, so rules, values and event handlers are
            // not applied twice.
            if (!TabDisplayed)
            {
                // Ranges and length limits are applied before InitValues fills in the text.
                this.InitRules();

                // If reading cfg throws, an error box is shown and false is returned. InitEvents,
                // InitMaster and the base load are then skipped.
                try
                {
                    this.InitValues();
                }
                catch (Exception e1)
                {
                    NORVIDOR.gui.common.MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                this.InitEvents();
                this.InitMaster();
            }

            // In client-server mode this check runs on every load. If the current user's
            // DeviceEditorPages has no "TACACS_Authentication" entry and the user is not an admin,
            // all controls are disabled.
            if (RalreTra.Controller.Globals.Globals.ClientServer)
                    if (CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "TACACS_Authentication") == false &&
                         CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Application.Controls.ViewModel.User.LoginViewModel>().CurrentUserIsAdmin == false)
                    {
                        EnableControlsToUser(this.Controls, false);
                    }


            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Each of the four server slots is stored twice in cfg, as an IPv4 word and as an IPv6
        /// address. A nonzero IPv4 word takes precedence; otherwise the IPv6 value is shown.
        /// </summary>
        private void InitValues()
        {
            if (TabDisabled)
            {
                return;
            }

            # region TACCACS setting
            System.Net.IPAddress ip_v6_1;
            System.Net.IPAddress ip_v6_2;
            // For slot 0, ipv4[0] = 0 falls through to ipv6[0]. If that is the unspecified
            // address, its text is "::" and the box stays empty.
            if (cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0] != 0)
                ip_v6_1 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0]);
            else
                ip_v6_1 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv6[0].addr);

            if (cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1] != 0)
                ip_v6_2 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1]);
            else
                ip_v6_2 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv6[1].addr);

            if (ip_v6_1.ToString() != "::")
            {
                this.ipAddressControl_tacacs_authentication_server_ip_1.Text = ip_v6_1.ToString();
            }
            if (ip_v6_2.ToString() != "::")
            {
                this.ipAddressControl_tacacs_authentication_server_ip_2.Text = ip_v6_2.ToString();
            }

            // The two locals are reused for slots 2 and 3, feeding the third and fourth address
            // boxes.
            if (cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2] != 0)
                ip_v6_1 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2]);
            else
                ip_v6_1 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv6[2].addr);

            if (cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3] != 0)
                ip_v6_2 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3]);
            else
                ip_v6_2 = new System.Net.IPAddress(cfg.cfg_Ext_2.tacplus_authen_server_ipv6[3].addr);

            if (ip_v6_1.ToString() != "::")
            {
                this.ipAddressControl_tacacs_authentication_server_ip_3.Text = ip_v6_1.ToString();
            }
            if (ip_v6_2.ToString() != "::")
            {
                this.ipAddressControl_tacacs_authentication_server_ip_4.Text = ip_v6_2.ToString();
            }

            // Making the boxes read-only routes every address change through the Edit buttons and
            // their dialog.
            this.ipAddressControl_tacacs_authentication_server_ip_1.ReadOnly = true;
            this.ipAddressControl_tacacs_authentication_server_ip_2.ReadOnly = true;
            this.ipAddressControl_tacacs_authentication_server_ip_3.ReadOnly = true;
            this.ipAddressControl_tacacs_authentication_server_ip_4.ReadOnly = true;

            groupbox_GlobalAuthenticationServerSetup.Enabled = !TabDisabled;

            this.nb_tacacs_authentication_port.Text = cfg.cfg_Ext_2.tacplus_authen_port.ToString();
            // The same secret goes into both fields, so ConfirmPasswordsValidating passes until
            // the user edits one of them.
            this.tb_tacacs_authentication_shared_secret.Text = cfg.cfg_Ext_2.Tacplus_authen_secret;
            this.tb_tacacs_authentication_shared_secret_confirmed.Text = cfg.cfg_Ext_2.Tacplus_authen_secret;
            this.nb_tacacs_authentication_request_timeout.Text = cfg.cfg_Ext_2.tacplus_authen_timeout.ToString();

            // Maps display names to algorithm codes 0, 1 and 2. SelectedValue is then set from the
            // stored byte, and SaveValues reads it back.
            NORVIDOR.gui.common.ComboBoxDataTableObject cbdt_tacacs_authentication_request_algorithm = new NORVIDOR.gui.common.ComboBoxDataTableObject("tacacs_authentication_request_algorithm", ref comboBox_tacacs_authentication_request_algorithm);
            cbdt_tacacs_authentication_request_algorithm.AddValue("Strict-Priority", 0);
            cbdt_tacacs_authentication_request_algorithm.AddValue("Round-Robin", 1);
            cbdt_tacacs_authentication_request_algorithm.AddValue("Parallel", 2);

            comboBox_tacacs_authentication_request_algorithm.SelectedValue = cfg.cfg_Ext_2.tacplus_authen_algorithm;
            #endregion
        }


		/// <summary>
		/// These limits match the range labels and the parse targets in SaveValues: port 0 to 65535
		/// for UInt16, timeout 1 to 255 for Byte, and secret length up to 50.
		/// </summary>
		private void InitRules()
        {
            this.nb_tacacs_authentication_port.MinValue = UInt16.MinValue;
            this.nb_tacacs_authentication_port.MaxValue = UInt16.MaxValue;
            this.tb_tacacs_authentication_shared_secret.MaxLength = 50;
            this.tb_tacacs_authentication_shared_secret_confirmed.MaxLength = 50;
            this.nb_tacacs_authentication_request_timeout.MinValue = 1;
            this.nb_tacacs_authentication_request_timeout.MaxValue = 255;
		}

        /// <summary>
        /// RecursiveAddEvents walks the child controls to attach the shared handlers. The page's
        /// own Validating event is tied to the secret comparison.
        /// </summary>
        private void InitEvents()
        {
            // Add all other events
            this.RecursiveAddEvents(this.Controls);

            this.Validating += new CancelEventHandler(this.ConfirmPasswordsValidating);
        }

        /// <summary>
        /// Master bindings are set up only when the editor is opened as a master editor.
        /// </summary>
        private void InitMaster()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                this.RecursiveInitMaster(this.Controls, Master);
            }
        }

        /// <summary>
        /// Control states are collected into Master first; Save_Values then persists them, so the
        /// order of these two calls matters.
        /// </summary>
        private void SaveMasterValues()
        {
            this.RecursiveSaveMasterValues(this.Controls, Master);

            Master.Save_Values();
        }

        /// <summary>
        /// Master values are saved before the TabDisabled check, so master mode stores them even
        /// when the device lacks the feature.
        /// </summary>
        public override void SaveValues()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                this.SaveMasterValues();
            }

            if (TabDisabled)
            {
                return;
            }

            #region TACCACS setting
            Config.IPv6_Addr_t ipLocal;
            // SetIpAddress writes the IPv4 slot through ref and returns the IPv6 form through out.
            // Both are stored, which is the pair InitValues reads back with IPv4 first.
            Ipv6Helper.SetIpAddress(this.ipAddressControl_tacacs_authentication_server_ip_1.Text.ToString(), ref cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0], out ipLocal);
            cfg.cfg_Ext_2.tacplus_authen_server_ipv6[0] = ipLocal;

            Ipv6Helper.SetIpAddress(this.ipAddressControl_tacacs_authentication_server_ip_2.Text.ToString(), ref cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1], out ipLocal);
            cfg.cfg_Ext_2.tacplus_authen_server_ipv6[1] = ipLocal;

            Ipv6Helper.SetIpAddress(this.ipAddressControl_tacacs_authentication_server_ip_3.Text.ToString(), ref cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2], out ipLocal);
            cfg.cfg_Ext_2.tacplus_authen_server_ipv6[2] = ipLocal;

            Ipv6Helper.SetIpAddress(this.ipAddressControl_tacacs_authentication_server_ip_4.Text.ToString(), ref cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3], out ipLocal);
            cfg.cfg_Ext_2.tacplus_authen_server_ipv6[3] = ipLocal;

            cfg.cfg_Ext_2.tacplus_authen_algorithm = (byte)comboBox_tacacs_authentication_request_algorithm.SelectedValue;
            // UInt16.Parse and Byte.Parse need digit text within 0 to 65535 and 0 to 255. Empty or
            // out-of-range text makes them throw here.
            cfg.cfg_Ext_2.tacplus_authen_port = UInt16.Parse(this.nb_tacacs_authentication_port.Text);
            cfg.cfg_Ext_2.Tacplus_authen_secret = this.tb_tacacs_authentication_shared_secret.Text;
            cfg.cfg_Ext_2.tacplus_authen_timeout = Byte.Parse(this.nb_tacacs_authentication_request_timeout.Text);
            #endregion

        }

        /// <summary>
        /// On a mismatch the page's validation is cancelled and bEditorValuesValid is cleared; a
        /// match sets it back to true.
        /// </summary>
        private void ConfirmPasswordsValidating(object sender, CancelEventArgs e)
        {   // Check if password match
            if (!this.ConfirmPasswordsValidating())
            {
                e.Cancel = true;
                this.bEditorValuesValid = false;

                return;
            }
            this.bEditorValuesValid = true;
        }

        /// <summary>
        /// Compares the two secret fields with exact, case-sensitive string equality. It shows a
        /// warning and returns false when they differ, so an empty pair counts as matching.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            if (!this.tb_tacacs_authentication_shared_secret.Text.Equals(this.tb_tacacs_authentication_shared_secret_confirmed.Text))
            {
                NORVIDOR.gui.common.MessageBoxes.ShowWarning(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
                return false;
            }
            return true;
        }




        #region IP address setup
        /// <summary>
        /// The dialog starts from the box's current text. After it closes, the box is cleared and
        /// replaced with the dialog's ip_address; the ShowDialog result is not checked.
        /// </summary>
        private void btn_edit_Server_IP1_Click(object sender, EventArgs e)
        {
            NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form ip = new NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form(ref cfg, this.ipAddressControl_tacacs_authentication_server_ip_1.Text);
            ip.ShowDialog();

            this.ipAddressControl_tacacs_authentication_server_ip_1.Clear();
            this.ipAddressControl_tacacs_authentication_server_ip_1.Text = ip.ip_address;

        }

        /// <summary>
        /// Same flow as the first Edit button, for the second server address box.
        /// </summary>
        private void btn_edit_Server_IP2_Click(object sender, EventArgs e)
        {
            NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form ip = new NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form(ref cfg, this.ipAddressControl_tacacs_authentication_server_ip_2.Text);
            ip.ShowDialog();

            this.ipAddressControl_tacacs_authentication_server_ip_2.Clear();
            this.ipAddressControl_tacacs_authentication_server_ip_2.Text = ip.ip_address;
        }

        /// <summary>
        /// Same flow as the first Edit button, for the third server address box.
        /// </summary>
        private void btn_edit_Server_IP3_Click(object sender, EventArgs e)
        {
            NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form ip = new NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form(ref cfg, this.ipAddressControl_tacacs_authentication_server_ip_3.Text);
            ip.ShowDialog();

            this.ipAddressControl_tacacs_authentication_server_ip_3.Clear();
            this.ipAddressControl_tacacs_authentication_server_ip_3.Text = ip.ip_address;
        }

        /// <summary>
        /// Same flow as the first Edit button, for the fourth server address box.
        /// </summary>
        private void btn_edit_Server_IP4_Click(object sender, EventArgs e)
        {
            NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form ip = new NORVIDOR.gui.Editor.subs.IP_v4_v6_Address_Form(ref cfg, this.ipAddressControl_tacacs_authentication_server_ip_4.Text);
            ip.ShowDialog();

            this.ipAddressControl_tacacs_authentication_server_ip_4.Clear();
            this.ipAddressControl_tacacs_authentication_server_ip_4.Text = ip.ip_address;
        }
        #endregion

        #region Clean up
        /// <summary>
        /// Disposes the designer container, including the two UnifiedTextbox controls created with
        /// it, when disposing is true, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion


        #region Designer generated code

        /// <summary>
        /// Builds the controls into a single group box. Every MasterCheckBox starts hidden, and the
        /// range and length labels hold format placeholders that MyTabPage_Load fills in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupbox_GlobalAuthenticationServerSetup = new System.Windows.Forms.GroupBox();
            this.comboBox_tacacs_authentication_request_algorithm = new System.Windows.Forms.ComboBox();
            this.master_tacacs_authentication_server_request_algorithm = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.master_tacacs_authentication_server_ip_4 = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_tacacs_authentication_server_ip_3 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_edit_Server_IP4 = new System.Windows.Forms.Button();
            this.btn_edit_Server_IP3 = new System.Windows.Forms.Button();
            this.ipAddressControl_tacacs_authentication_server_ip_2 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_authentication_server_ip_4 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_authentication_server_ip_3 = new System.Windows.Forms.TextBox();
            this.ipAddressControl_tacacs_authentication_server_ip_1 = new System.Windows.Forms.TextBox();
            this.btn_edit_Server_IP2 = new System.Windows.Forms.Button();
            this.nb_tacacs_authentication_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.btn_edit_Server_IP1 = new System.Windows.Forms.Button();
            this.master_tacacs_authentication_request_timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label_tacacs_authentication_request_timeout = new System.Windows.Forms.Label();
            this.tb_tacacs_authentication_shared_secret_confirmed = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.tb_tacacs_authentication_shared_secret = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_tacacs_authentication_shared_secret = new System.Windows.Forms.Label();
            this.master_tacacs_authentication_shared_secret = new NORVIDOR.gui.common.MasterCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.master_tacacs_authentication_port = new NORVIDOR.gui.common.MasterCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_tacacs_authentication_port = new System.Windows.Forms.Label();
            this.nb_tacacs_authentication_port = new NORVIDOR.gui.common.NumberBox();
            this.master_tacacs_authentication_server_ip_2 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.master_tacacs_authentication_server_ip_1 = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupbox_GlobalAuthenticationServerSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupbox_GlobalAuthenticationServerSetup
            // 
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.comboBox_tacacs_authentication_request_algorithm);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_server_request_algorithm);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label2);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_server_ip_4);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_server_ip_3);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label8);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label10);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.btn_edit_Server_IP4);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.btn_edit_Server_IP3);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.ipAddressControl_tacacs_authentication_server_ip_2);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.ipAddressControl_tacacs_authentication_server_ip_4);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.ipAddressControl_tacacs_authentication_server_ip_3);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.ipAddressControl_tacacs_authentication_server_ip_1);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.btn_edit_Server_IP2);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.nb_tacacs_authentication_request_timeout);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.btn_edit_Server_IP1);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_request_timeout);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label7);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label_tacacs_authentication_request_timeout);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.tb_tacacs_authentication_shared_secret_confirmed);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label6);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.tb_tacacs_authentication_shared_secret);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label_tacacs_authentication_shared_secret);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_shared_secret);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label5);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_port);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label4);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label_tacacs_authentication_port);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.nb_tacacs_authentication_port);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_server_ip_2);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label3);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.master_tacacs_authentication_server_ip_1);
            this.groupbox_GlobalAuthenticationServerSetup.Controls.Add(this.label1);
            this.groupbox_GlobalAuthenticationServerSetup.Location = new System.Drawing.Point(8, 8);
            this.groupbox_GlobalAuthenticationServerSetup.Name = "groupbox_GlobalAuthenticationServerSetup";
            this.groupbox_GlobalAuthenticationServerSetup.Size = new System.Drawing.Size(575, 258);
            this.groupbox_GlobalAuthenticationServerSetup.TabIndex = 1;
            this.groupbox_GlobalAuthenticationServerSetup.TabStop = false;
            this.groupbox_GlobalAuthenticationServerSetup.Text = "Global Authentication Server Setup";
            // 
            // comboBox_tacacs_authentication_request_algorithm
            // 
            this.comboBox_tacacs_authentication_request_algorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tacacs_authentication_request_algorithm.FormattingEnabled = true;
            this.comboBox_tacacs_authentication_request_algorithm.ItemHeight = 13;
            this.comboBox_tacacs_authentication_request_algorithm.Location = new System.Drawing.Point(228, 227);
            this.comboBox_tacacs_authentication_request_algorithm.Name = "comboBox_tacacs_authentication_request_algorithm";
            this.comboBox_tacacs_authentication_request_algorithm.Size = new System.Drawing.Size(325, 21);
            this.comboBox_tacacs_authentication_request_algorithm.TabIndex = 103;
            // 
            // master_tacacs_authentication_server_request_algorithm
            // 
            this.master_tacacs_authentication_server_request_algorithm.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_server_request_algorithm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_server_request_algorithm.Location = new System.Drawing.Point(6, 224);
            this.master_tacacs_authentication_server_request_algorithm.Name = "master_tacacs_authentication_server_request_algorithm";
            this.master_tacacs_authentication_server_request_algorithm.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_server_request_algorithm.TabIndex = 115;
            this.master_tacacs_authentication_server_request_algorithm.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_server_request_algorithm.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 23);
            this.label2.TabIndex = 104;
            this.label2.Text = "Server request algorithm:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authentication_server_ip_4
            // 
            this.master_tacacs_authentication_server_ip_4.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_server_ip_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_server_ip_4.Location = new System.Drawing.Point(6, 97);
            this.master_tacacs_authentication_server_ip_4.Name = "master_tacacs_authentication_server_ip_4";
            this.master_tacacs_authentication_server_ip_4.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_server_ip_4.TabIndex = 55;
            this.master_tacacs_authentication_server_ip_4.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_server_ip_4.Visible = false;
            // 
            // master_tacacs_authentication_server_ip_3
            // 
            this.master_tacacs_authentication_server_ip_3.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_server_ip_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_server_ip_3.Location = new System.Drawing.Point(6, 71);
            this.master_tacacs_authentication_server_ip_3.Name = "master_tacacs_authentication_server_ip_3";
            this.master_tacacs_authentication_server_ip_3.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_server_ip_3.TabIndex = 35;
            this.master_tacacs_authentication_server_ip_3.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_server_ip_3.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(38, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(184, 23);
            this.label8.TabIndex = 99;
            this.label8.Text = "Server 4 Address:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(38, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(184, 23);
            this.label10.TabIndex = 98;
            this.label10.Text = "Server 3 Address:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_edit_Server_IP4
            // 
            this.btn_edit_Server_IP4.Location = new System.Drawing.Point(478, 96);
            this.btn_edit_Server_IP4.Name = "btn_edit_Server_IP4";
            this.btn_edit_Server_IP4.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP4.TabIndex = 70;
            this.btn_edit_Server_IP4.Text = "Edit";
            this.btn_edit_Server_IP4.Click += new System.EventHandler(this.btn_edit_Server_IP4_Click);
            // 
            // btn_edit_Server_IP3
            // 
            this.btn_edit_Server_IP3.Location = new System.Drawing.Point(478, 68);
            this.btn_edit_Server_IP3.Name = "btn_edit_Server_IP3";
            this.btn_edit_Server_IP3.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP3.TabIndex = 50;
            this.btn_edit_Server_IP3.Text = "Edit";
            this.btn_edit_Server_IP3.Click += new System.EventHandler(this.btn_edit_Server_IP3_Click);
            // 
            // ipAddressControl_tacacs_authentication_server_ip_2
            // 
            this.ipAddressControl_tacacs_authentication_server_ip_2.Location = new System.Drawing.Point(228, 45);
            this.ipAddressControl_tacacs_authentication_server_ip_2.Name = "ipAddressControl_tacacs_authentication_server_ip_2";
            this.ipAddressControl_tacacs_authentication_server_ip_2.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_authentication_server_ip_2.TabIndex = 20;
            // 
            // ipAddressControl_tacacs_authentication_server_ip_4
            // 
            this.ipAddressControl_tacacs_authentication_server_ip_4.Location = new System.Drawing.Point(228, 97);
            this.ipAddressControl_tacacs_authentication_server_ip_4.Name = "ipAddressControl_tacacs_authentication_server_ip_4";
            this.ipAddressControl_tacacs_authentication_server_ip_4.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_authentication_server_ip_4.TabIndex = 60;
            // 
            // ipAddressControl_tacacs_authentication_server_ip_3
            // 
            this.ipAddressControl_tacacs_authentication_server_ip_3.Location = new System.Drawing.Point(228, 71);
            this.ipAddressControl_tacacs_authentication_server_ip_3.Name = "ipAddressControl_tacacs_authentication_server_ip_3";
            this.ipAddressControl_tacacs_authentication_server_ip_3.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_authentication_server_ip_3.TabIndex = 40;
            // 
            // ipAddressControl_tacacs_authentication_server_ip_1
            // 
            this.ipAddressControl_tacacs_authentication_server_ip_1.Location = new System.Drawing.Point(228, 19);
            this.ipAddressControl_tacacs_authentication_server_ip_1.Name = "ipAddressControl_tacacs_authentication_server_ip_1";
            this.ipAddressControl_tacacs_authentication_server_ip_1.Size = new System.Drawing.Size(232, 20);
            this.ipAddressControl_tacacs_authentication_server_ip_1.TabIndex = 5;
            // 
            // btn_edit_Server_IP2
            // 
            this.btn_edit_Server_IP2.Location = new System.Drawing.Point(478, 42);
            this.btn_edit_Server_IP2.Name = "btn_edit_Server_IP2";
            this.btn_edit_Server_IP2.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP2.TabIndex = 30;
            this.btn_edit_Server_IP2.Text = "Edit";
            this.btn_edit_Server_IP2.Click += new System.EventHandler(this.btn_edit_Server_IP2_Click);
            // 
            // nb_tacacs_authentication_request_timeout
            // 
            this.nb_tacacs_authentication_request_timeout.Location = new System.Drawing.Point(228, 201);
            this.nb_tacacs_authentication_request_timeout.MaxValue = 0;
            this.nb_tacacs_authentication_request_timeout.MinValue = 0;
            this.nb_tacacs_authentication_request_timeout.Name = "nb_tacacs_authentication_request_timeout";
            this.nb_tacacs_authentication_request_timeout.Size = new System.Drawing.Size(72, 20);
            this.nb_tacacs_authentication_request_timeout.TabIndex = 110;
            // 
            // btn_edit_Server_IP1
            // 
            this.btn_edit_Server_IP1.Location = new System.Drawing.Point(478, 16);
            this.btn_edit_Server_IP1.Name = "btn_edit_Server_IP1";
            this.btn_edit_Server_IP1.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_Server_IP1.TabIndex = 10;
            this.btn_edit_Server_IP1.Text = "Edit";
            this.btn_edit_Server_IP1.Click += new System.EventHandler(this.btn_edit_Server_IP1_Click);
            // 
            // master_tacacs_authentication_request_timeout
            // 
            this.master_tacacs_authentication_request_timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_request_timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_request_timeout.Location = new System.Drawing.Point(6, 199);
            this.master_tacacs_authentication_request_timeout.Name = "master_tacacs_authentication_request_timeout";
            this.master_tacacs_authentication_request_timeout.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_request_timeout.TabIndex = 105;
            this.master_tacacs_authentication_request_timeout.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_request_timeout.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(38, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 23);
            this.label7.TabIndex = 86;
            this.label7.Text = "Request timeout (seconds):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_authentication_request_timeout
            // 
            this.label_tacacs_authentication_request_timeout.AutoSize = true;
            this.label_tacacs_authentication_request_timeout.Location = new System.Drawing.Point(306, 205);
            this.label_tacacs_authentication_request_timeout.Name = "label_tacacs_authentication_request_timeout";
            this.label_tacacs_authentication_request_timeout.Size = new System.Drawing.Size(50, 13);
            this.label_tacacs_authentication_request_timeout.TabIndex = 85;
            this.label_tacacs_authentication_request_timeout.Text = "({0}...{1})";
            // 
            // tb_tacacs_authentication_shared_secret_confirmed
            // 
            this.tb_tacacs_authentication_shared_secret_confirmed.HEXonly = false;
            this.tb_tacacs_authentication_shared_secret_confirmed.IsEmptyAllowed = true;
            this.tb_tacacs_authentication_shared_secret_confirmed.IsPassword = true;
            this.tb_tacacs_authentication_shared_secret_confirmed.IsSpaceAllowed = false;
            this.tb_tacacs_authentication_shared_secret_confirmed.Location = new System.Drawing.Point(228, 175);
            this.tb_tacacs_authentication_shared_secret_confirmed.Name = "tb_tacacs_authentication_shared_secret_confirmed";
            this.tb_tacacs_authentication_shared_secret_confirmed.PasswordChar = '*';
            this.tb_tacacs_authentication_shared_secret_confirmed.ShowToolTip = false;
            this.tb_tacacs_authentication_shared_secret_confirmed.Size = new System.Drawing.Size(232, 20);
            this.tb_tacacs_authentication_shared_secret_confirmed.TabIndex = 100;
            this.tb_tacacs_authentication_shared_secret_confirmed.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_tacacs_authentication_shared_secret_confirmed.ValidateOnTextChanged = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(38, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 82;
            this.label6.Text = "Confirm shared secret:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_tacacs_authentication_shared_secret
            // 
            this.tb_tacacs_authentication_shared_secret.HEXonly = false;
            this.tb_tacacs_authentication_shared_secret.IsEmptyAllowed = true;
            this.tb_tacacs_authentication_shared_secret.IsPassword = true;
            this.tb_tacacs_authentication_shared_secret.IsSpaceAllowed = false;
            this.tb_tacacs_authentication_shared_secret.Location = new System.Drawing.Point(228, 149);
            this.tb_tacacs_authentication_shared_secret.Name = "tb_tacacs_authentication_shared_secret";
            this.tb_tacacs_authentication_shared_secret.PasswordChar = '*';
            this.tb_tacacs_authentication_shared_secret.ShowToolTip = false;
            this.tb_tacacs_authentication_shared_secret.Size = new System.Drawing.Size(232, 20);
            this.tb_tacacs_authentication_shared_secret.TabIndex = 90;
            this.tb_tacacs_authentication_shared_secret.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_tacacs_authentication_shared_secret.ValidateOnTextChanged = false;
            // 
            // label_tacacs_authentication_shared_secret
            // 
            this.label_tacacs_authentication_shared_secret.AutoSize = true;
            this.label_tacacs_authentication_shared_secret.Location = new System.Drawing.Point(475, 153);
            this.label_tacacs_authentication_shared_secret.Name = "label_tacacs_authentication_shared_secret";
            this.label_tacacs_authentication_shared_secret.Size = new System.Drawing.Size(78, 13);
            this.label_tacacs_authentication_shared_secret.TabIndex = 80;
            this.label_tacacs_authentication_shared_secret.Text = "(max {0} chars)";
            // 
            // master_tacacs_authentication_shared_secret
            // 
            this.master_tacacs_authentication_shared_secret.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_shared_secret.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_shared_secret.Location = new System.Drawing.Point(6, 147);
            this.master_tacacs_authentication_shared_secret.Name = "master_tacacs_authentication_shared_secret";
            this.master_tacacs_authentication_shared_secret.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_shared_secret.TabIndex = 85;
            this.master_tacacs_authentication_shared_secret.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_shared_secret.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(38, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 23);
            this.label5.TabIndex = 79;
            this.label5.Text = "Shared secret:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authentication_port
            // 
            this.master_tacacs_authentication_port.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_port.Location = new System.Drawing.Point(6, 121);
            this.master_tacacs_authentication_port.Name = "master_tacacs_authentication_port";
            this.master_tacacs_authentication_port.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_port.TabIndex = 75;
            this.master_tacacs_authentication_port.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_port.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(38, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.TabIndex = 76;
            this.label4.Text = "Authentication TCP Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_authentication_port
            // 
            this.label_tacacs_authentication_port.AutoSize = true;
            this.label_tacacs_authentication_port.Location = new System.Drawing.Point(306, 127);
            this.label_tacacs_authentication_port.Name = "label_tacacs_authentication_port";
            this.label_tacacs_authentication_port.Size = new System.Drawing.Size(50, 13);
            this.label_tacacs_authentication_port.TabIndex = 75;
            this.label_tacacs_authentication_port.Text = "({0}...{1})";
            // 
            // nb_tacacs_authentication_port
            // 
            this.nb_tacacs_authentication_port.Location = new System.Drawing.Point(228, 123);
            this.nb_tacacs_authentication_port.MaxValue = 0;
            this.nb_tacacs_authentication_port.MinValue = 0;
            this.nb_tacacs_authentication_port.Name = "nb_tacacs_authentication_port";
            this.nb_tacacs_authentication_port.Size = new System.Drawing.Size(72, 20);
            this.nb_tacacs_authentication_port.TabIndex = 80;
            // 
            // master_tacacs_authentication_server_ip_2
            // 
            this.master_tacacs_authentication_server_ip_2.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_server_ip_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_server_ip_2.Location = new System.Drawing.Point(6, 45);
            this.master_tacacs_authentication_server_ip_2.Name = "master_tacacs_authentication_server_ip_2";
            this.master_tacacs_authentication_server_ip_2.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_server_ip_2.TabIndex = 15;
            this.master_tacacs_authentication_server_ip_2.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_server_ip_2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(38, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 23);
            this.label3.TabIndex = 71;
            this.label3.Text = "Server 2 Address:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authentication_server_ip_1
            // 
            this.master_tacacs_authentication_server_ip_1.BackColor = System.Drawing.SystemColors.Control;
            this.master_tacacs_authentication_server_ip_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_tacacs_authentication_server_ip_1.Location = new System.Drawing.Point(6, 19);
            this.master_tacacs_authentication_server_ip_1.Name = "master_tacacs_authentication_server_ip_1";
            this.master_tacacs_authentication_server_ip_1.Size = new System.Drawing.Size(16, 24);
            this.master_tacacs_authentication_server_ip_1.TabIndex = 0;
            this.master_tacacs_authentication_server_ip_1.UseVisualStyleBackColor = false;
            this.master_tacacs_authentication_server_ip_1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 23);
            this.label1.TabIndex = 68;
            this.label1.Text = "Server 1 Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_TACACS_Authentication
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupbox_GlobalAuthenticationServerSetup);
            this.Name = "TabPage_TACACS_Authentication";
            this.Size = new System.Drawing.Size(597, 608);
            this.groupbox_GlobalAuthenticationServerSetup.ResumeLayout(false);
            this.groupbox_GlobalAuthenticationServerSetup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
