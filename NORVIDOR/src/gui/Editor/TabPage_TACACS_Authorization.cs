/*
 * Edits the TACACS+ authorization settings stored in cfg.cfg_Ext_2: the authorization mode, a
 * command authorization flag, four server addresses, the TCP port, the shared secret, the request
 * timeout and the server request algorithm. The constructor decides once, from a capability bit,
 * whether the page is usable. On its first display MyTabPage_Load runs InitRules, InitValues,
 * InitEvents and InitMaster in that order, and it applies the user's rights on every load in
 * client-server mode. SaveValues writes the controls back into cfg; in the master-template editor
 * it first stores the master checkboxes into the TACACS_Authorization_Master object. Address
 * fields are made read-only and are filled from the Edit dialogs, and a Validating handler stops
 * the user leaving the page while the two secret fields differ.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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
using MasterConfig = RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Tacacs_Authorization_Setup
    /// </summary>
    public class TabPage_TACACS_Authorization : MyTabPage
    {
        #region Members (0)
        #region Fields

        /// <summary>
        /// Master-template settings handed in by the editor. The constructor resets them when the
        /// tab is disabled, and SaveMasterValues writes the master checkboxes into them.
        /// </summary>
        private readonly MasterConfig.TACACS_Authorization_Master Master;
        /// <summary>
        /// Fixed at construction. It makes InitValues return at once, stops SaveValues after the
        /// master step, and decides on each load whether the group box is enabled.
        /// </summary>
        private readonly bool TabDisabled;

        /// <summary>
        /// Owns the two UnifiedTextbox instances created with it in InitializeComponent. Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private GroupBox groupbox_GlobalAuthorizationServerSetup;
        /// <summary>
        /// Each master_* checkbox starts hidden in the designer. They are passed to
        /// RecursiveInitMaster only when the editor works on a master template.
        /// </summary>
        private MasterCheckBox master_tacacs_authorization_author_type;
        private Label label11;
        private ComboBox comboBox_tacacs_authorization_author_mode;
        private MasterCheckBox master_tacacs_authorization_author_mode;
        private Label label9;
        private ComboBox comboBox_tacacs_authorization_request_algorithm;
        private MasterCheckBox master_tacacs_authorization_server_request_algorithm;
        private Label label2;
        private MasterCheckBox master_tacacs_authorization_server_ip_4;
        private MasterCheckBox master_tacacs_authorization_server_ip_3;
        private Label label8;
        private Label label10;
        private Button btn_edit_Server_IP4;
        private Button btn_edit_Server_IP3;
        /// <summary>
        /// Plain TextBoxes that hold IPv4 or IPv6 address text. A slot whose stored address is
        /// unused is left empty.
        /// </summary>
        private TextBox ipAddressControl_tacacs_authorization_server_ip_2;
        private TextBox ipAddressControl_tacacs_authorization_server_ip_4;
        private TextBox ipAddressControl_tacacs_authorization_server_ip_3;
        private TextBox ipAddressControl_tacacs_authorization_server_ip_1;
        private Button btn_edit_Server_IP2;
        /// <summary>
        /// The designer leaves MinValue and MaxValue at 0. InitRules sets the real bounds before
        /// any value is loaded.
        /// </summary>
        private NumberBox nb_tacacs_authorization_request_timeout;
        private Button btn_edit_Server_IP1;
        private MasterCheckBox master_tacacs_authorization_request_timeout;
        private Label label7;
        private Label label_tacacs_authorization_request_timeout;
        /// <summary>
        /// The confirmation field is compared with tb_tacacs_authorization_shared_secret when the
        /// page validates, and its text is never saved.
        /// </summary>
        private UnifiedTextbox tb_tacacs_authorization_shared_secret_confirmed;
        private Label label6;
        private UnifiedTextbox tb_tacacs_authorization_shared_secret;
        private Label label_tacacs_authorization_shared_secret;
        private MasterCheckBox master_tacacs_authorization_shared_secret;
        private Label label5;
        private MasterCheckBox master_tacacs_authorization_port;
        private Label label4;
        private Label label_tacacs_authorization_port;
        private NumberBox nb_tacacs_authorization_port;
        private MasterCheckBox master_tacacs_authorization_server_ip_2;
        private Label label3;
        private MasterCheckBox master_tacacs_authorization_server_ip_1;
        private Label label1;
        private CheckBox CheckBox_tacacs_authorization_author_type;

        #endregion
        #endregion

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="TabPage_TACACS_Authorization"/> class.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        /// <param name="norvoNia">The norvoNia.</param>
        /// <param name="editorForm">The parent editor form.</param>
        /// <param name="master">Master TACACS authorization setup.</param>
        public TabPage_TACACS_Authorization(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref MasterConfig.TACACS_Authorization_Master master) : base(editorForm, ref cfg, ref norvoNia)
        {
            // The controls must exist before the label and number box steps in MyTabPage_Load or
            // any Init method uses them.
            InitializeComponent();
            Master = master;

            // The tab is disabled when the TacacsAuthentication capability bit is clear in
            // Global_Cap_2. The master is then reset so a disabled feature carries no template
            // values.
            TabDisabled = !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, (uint)Cfg.GC2.TacacsAuthentication);

            if (TabDisabled) Master.Reset_Values();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns false only when InitValues throws. In that case the error is shown, and event
        /// hooking and master binding are skipped for that load. Otherwise it returns the base
        /// result.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // The label texts are format templates such as "({0}...{1})". Keep these bounds in
            // step with InitRules. On a later load the placeholders are already gone, so Format
            // returns the text unchanged.
            label_tacacs_authorization_port.Text = string.Format(label_tacacs_authorization_port.Text, 0, 65535);
            // For example, "(max {0} chars)" becomes "(max 50 chars)", which matches the MaxLength
            // set in InitRules.
            label_tacacs_authorization_shared_secret.Text = string.Format(label_tacacs_authorization_shared_secret.Text, 50);
            // "({0}...{1})" becomes "(1...255)", which matches the timeout bounds in InitRules.
            label_tacacs_authorization_request_timeout.Text = string.Format(label_tacacs_authorization_request_timeout.Text, 1, 255);

            // This runs on every load and not only on the first, so the group box follows
            // TabDisabled each time the tab is shown.
            groupbox_GlobalAuthorizationServerSetup.Enabled = !TabDisabled;

            // Setup runs only on the first display. Rules come before values so the bounds apply
            // to the loaded text. Events are hooked after the values are loaded, so loading does
            // not pass through the added handlers.
            if (TabDisplayed == false)
            {
                // InitRules goes first, so that the port and timeout boxes already carry their
                // bounds when InitValues puts text into them.
                InitRules();

                try
                {
                    InitValues();
                }
                catch (Exception)
                {
                    // The page reports failure to the caller here instead of going on with partly
                    // filled controls.
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                InitEvents();
                InitMaster();
            }

            // Check the rights for the user
            if (Globals.ClientServer)
            {
                // Access is granted by a page code of "TACACS_Authorization" in the user's editor
                // pages, or by admin status.
                var userRights = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "TACACS_Authorization") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                // The rights test is repeated on every load, because the current user is looked up
                // again each time through the service locator.
                if (!userRights)
                {
                    // Controls are switched only to disable them. A user with rights keeps the
                    // state set earlier in this method.
                    EnableControlsToUser(Controls, userRights);
                }
            }
            // End
            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Copies the stored configuration into the controls. When the tab is disabled, the
        /// controls stay empty.
        /// </summary>
        private void InitValues()
        {
            // When the tab is disabled the combo boxes get no items. SaveValues returns before
            // reading them for the same TabDisabled reason, so their empty state is never saved.
            if (TabDisabled) return;

            // ------------------------------
            // Authorization author_mode only for global public
            // ------------------------------
            var comboBoxTable = new ComboBoxDataTableObject("tacacs_Authorization_mode", ref comboBox_tacacs_authorization_author_mode);

            // For example, a stored tacplus_author_mode of 2 selects the second entry, "Use the
            // following 'Authorization Server Setup'".
            comboBoxTable.AddValue("Use 'Authentication Server Setup'", 1);
            comboBoxTable.AddValue("Use the following 'Authorization Server Setup'", 2);

            // SelectedValue must match one of the added values, 1 or 2. Any other stored mode
            // leaves the box without a selection.
            comboBox_tacacs_authorization_author_mode.SelectedValue = cfg.cfg_Ext_2.tacplus_author_mode;
            // Only the ServerPublicGlobal bit of tacplus_author_types drives this checkbox.
            CheckBox_tacacs_authorization_author_type.Checked = (cfg.cfg_Ext_2.tacplus_author_types & (byte)ConstConfig.ConstTacplus.ServerPublicGlobal) != 0;

            //------------------------------
            // Tacacs_authorization_server
            //------------------------------
            IPAddress ip;

            // A nonzero IPv4 slot takes precedence. Only when it is 0 is the IPv6 address for the
            // same index shown.
            if (cfg.cfg_Ext_2.tacplus_author_server_ipv4[0] != 0)
                ip = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv4[0]);
            else
                ip = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv6[0].addr);


            // Slot index 1 uses the same IPv4-first rule as slot 0, and slots 2 and 3 below repeat
            // it.
            IPAddress ip2;

            if (cfg.cfg_Ext_2.tacplus_author_server_ipv4[1] != 0)
                ip2 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv4[1]);
            else
                ip2 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv6[1].addr);


            // "::" is the text of an all-zero IPv6 address, which marks an unused slot. The field
            // is left blank in that case.
            if (ip.ToString() != "::") ipAddressControl_tacacs_authorization_server_ip_1.Text = ip.ToString();
            // Only a non-blank address overwrites the designer's empty text, so an unused slot
            // keeps an empty field.
            if (ip2.ToString() != "::") ipAddressControl_tacacs_authorization_server_ip_2.Text = ip2.ToString();



            IPAddress ip3;

            if (cfg.cfg_Ext_2.tacplus_author_server_ipv4[2] != 0)
                ip3 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv4[2]);
            else
                ip3 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv6[2].addr);


            IPAddress ip4;

            if (cfg.cfg_Ext_2.tacplus_author_server_ipv4[3] != 0)
                ip4 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv4[3]);
            else
                ip4 = new IPAddress(cfg.cfg_Ext_2.tacplus_author_server_ipv6[3].addr);


            if (ip3.ToString() != "::") ipAddressControl_tacacs_authorization_server_ip_3.Text = ip3.ToString();
            if (ip4.ToString() != "::") ipAddressControl_tacacs_authorization_server_ip_4.Text = ip4.ToString();


            // Addresses can only be changed through the Edit dialogs, which return a checked IPv4
            // or IPv6 string.
            ipAddressControl_tacacs_authorization_server_ip_1.ReadOnly = true;
            ipAddressControl_tacacs_authorization_server_ip_2.ReadOnly = true;
            ipAddressControl_tacacs_authorization_server_ip_3.ReadOnly = true;
            ipAddressControl_tacacs_authorization_server_ip_4.ReadOnly = true;

            groupbox_GlobalAuthorizationServerSetup.Enabled = !TabDisabled;

            // The port is shown as decimal text. SaveValues parses it back with UInt16.Parse.
            nb_tacacs_authorization_port.Text = cfg.cfg_Ext_2.tacplus_author_port.ToString();
            // Both secret fields get the stored secret, so the confirmation check passes until the
            // user edits one of them.
            tb_tacacs_authorization_shared_secret.Text = cfg.cfg_Ext_2.Tacplus_author_secret;
            tb_tacacs_authorization_shared_secret_confirmed.Text = cfg.cfg_Ext_2.Tacplus_author_secret;
            nb_tacacs_authorization_request_timeout.Text = cfg.cfg_Ext_2.tacplus_author_timeout.ToString();

            // The algorithm codes 0, 1 and 2 are what gets stored in tacplus_author_algorithm.
            comboBoxTable = new ComboBoxDataTableObject("tacacs_Authorization_request_algorithm", ref comboBox_tacacs_authorization_request_algorithm);

            comboBoxTable.AddValue("Strict-Priority", 0);
            comboBoxTable.AddValue("Round-Robin", 1);
            comboBoxTable.AddValue("Parallel", 2);

            // A stored algorithm code outside 0..2 matches no entry and leaves the box without a
            // selection.
            comboBox_tacacs_authorization_request_algorithm.SelectedValue = cfg.cfg_Ext_2.tacplus_author_algorithm;
        }

        /// <summary>
        /// Sets the limits that InitValues and later user input must keep. It runs once, before the
        /// values are loaded.
        /// </summary>
        private void InitRules()
        {
            // Number Box settings
            nb_tacacs_authorization_port.MinValue = 0;
            // The range 0..65535 is exactly the UInt16 range that SaveValues parses the port into.
            nb_tacacs_authorization_port.MaxValue = 65535;

            //--------------------------------------
            // Tacacs_authorization_server
            //--------------------------------------

            tb_tacacs_authorization_shared_secret.MaxLength = 50;
            // Both fields share the 50-character limit, so a matching pair can never differ only
            // by length past the limit.
            tb_tacacs_authorization_shared_secret_confirmed.MaxLength = 50;

            // Number Box settings
            nb_tacacs_authorization_request_timeout.MinValue = 1;
            // The range 1..255 fits the byte that SaveValues parses the timeout into.
            nb_tacacs_authorization_request_timeout.MaxValue = 255;
        }

        /// <summary>
        /// Runs after InitValues, so the handlers that RecursiveAddEvents hooks on the control tree
        /// only see changes made after loading.
        /// </summary>
        private void InitEvents()
        {
            // This walks the whole control tree of the page, including the controls inside the
            // group box.
            RecursiveAddEvents(Controls);

            // Leaving the page is cancelled while the two secret fields differ.
            Validating += ConfirmPasswordsValidating;
        }

        /// <summary>
        /// Binds the master checkboxes to the Master object. It runs last in the first-load setup.
        /// </summary>
        private void InitMaster()
        {
            // Master checkboxes are bound only in the master-template editor.
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(Controls, Master);
        }


        /// <summary>
        /// The order matters: the checkbox states are copied into Master first, and only then does
        /// Master.Save_Values store them.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }

        /// <summary>
        /// Writes the control values back into cfg. Master values are saved before the disabled
        /// check, so a template is stored even for a disabled tab.
        /// </summary>
        public override void SaveValues()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();

            // Every step past this point reads controls that InitValues filled, and InitValues
            // does nothing for a disabled tab.
            if (TabDisabled) return;

            //-----------------------
            // Authorization settings
            //-----------------------
            cfg.cfg_Ext_2.tacplus_author_mode = comboBox_tacacs_authorization_author_mode.SelectedValue != null ? (byte)comboBox_tacacs_authorization_author_mode.SelectedValue : cfg.cfg_Ext_2.tacplus_author_mode;
            // Only the ServerPublicGlobal bit is set or cleared. The other bits of
            // tacplus_author_types are kept.
            cfg.cfg_Ext_2.tacplus_author_types = Converter.SetBitInValueByCondition(CheckBox_tacacs_authorization_author_type.Checked, cfg.cfg_Ext_2.tacplus_author_types, (uint)ConstConfig.ConstTacplus.ServerPublicGlobal);

            //---------------------
            // Tacacs_authorization_server
            //---------------------
            IPv6_Addr_t t;
            // SetIpAddress fills the IPv4 slot through ref and returns the IPv6 form through out.
            // Both are written for every index, so the old contents of a slot do not survive.
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_authorization_server_ip_1.Text, ref cfg.cfg_Ext_2.tacplus_author_server_ipv4[0], out t);
            // The IPv6 result from the out parameter is copied into the array slot of the same
            // index as the IPv4 value.
            cfg.cfg_Ext_2.tacplus_author_server_ipv6[0] = t;

            // Slot 2 goes through the same ref/out pair as slot 1, and slots 3 and 4 follow the
            // same way.
            IPv6_Addr_t t2;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_authorization_server_ip_2.Text, ref cfg.cfg_Ext_2.tacplus_author_server_ipv4[1], out t2);
            cfg.cfg_Ext_2.tacplus_author_server_ipv6[1] = t2;

            IPv6_Addr_t t3;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_authorization_server_ip_3.Text, ref cfg.cfg_Ext_2.tacplus_author_server_ipv4[2], out t3);
            cfg.cfg_Ext_2.tacplus_author_server_ipv6[2] = t3;

            IPv6_Addr_t t4;
            Ipv6Helper.SetIpAddress(ipAddressControl_tacacs_authorization_server_ip_4.Text, ref cfg.cfg_Ext_2.tacplus_author_server_ipv4[3], out t4);
            cfg.cfg_Ext_2.tacplus_author_server_ipv6[3] = t4;

            // Stores the selected code, 0, 1 or 2, from the table that InitValues built.
            cfg.cfg_Ext_2.tacplus_author_algorithm = (byte)comboBox_tacacs_authorization_request_algorithm.SelectedValue;
            // The NumberBox bounds from InitRules keep this text within UInt16.
            cfg.cfg_Ext_2.tacplus_author_port = UInt16.Parse(nb_tacacs_authorization_port.Text);
            // Only the first field is stored. The confirmation field serves the Validating check
            // alone.
            cfg.cfg_Ext_2.Tacplus_author_secret = tb_tacacs_authorization_shared_secret.Text;
            // The timeout text stays within 1..255 because of the NumberBox bounds. For example,
            // "30" is saved as the byte 30.
            cfg.cfg_Ext_2.tacplus_author_timeout = byte.Parse(nb_tacacs_authorization_request_timeout.Text);
        }

        /// <summary>
        /// Cancels validation on a mismatch and records the outcome in bEditorValuesValid for the
        /// editor.
        /// </summary>
        private void ConfirmPasswordsValidating(object sender, CancelEventArgs e)
        {
            // A mismatch cancels the Validating event, which keeps focus on the page. It also
            // flags the editor values as invalid.
            if (!ConfirmPasswordsValidating())
            {
                e.Cancel = true;
                bEditorValuesValid = false;
                return;
            }

            // The flag is set back to true on a match, so a failed earlier check does not stay
            // recorded after the user corrects the fields.
            bEditorValuesValid = true;
        }

        /// <summary>
        /// Shows a warning and returns false when the secrets differ. Two empty fields count as
        /// equal.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            // The comparison is an exact, case-sensitive string comparison. The warning is shown
            // each time a mismatch is found, also when the method is called directly.
            if (tb_tacacs_authorization_shared_secret.Text != tb_tacacs_authorization_shared_secret_confirmed.Text)
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorPasswordNotIdenticSharedSecret);
                return false;
            }
            return true;
        }
        #endregion Methods
        #region Event-Handler
        /// <summary>
        /// Opens the address dialog for server slot 1 and copies its result into the read-only
        /// field.
        /// </summary>
        private void btn_edit_Server_IP1_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current text. The field is then replaced by the dialog's
            // ip_address, however the dialog was closed.
            var subwindow_ipv4_v6 = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_authorization_server_ip_1.Text);

            // ShowDialog blocks until the dialog closes, so ip_address is read only after the user
            // is done.
            subwindow_ipv4_v6.ShowDialog();

            // The field is cleared first, so only the dialog's ip_address is left in it.
            ipAddressControl_tacacs_authorization_server_ip_1.Clear();
            ipAddressControl_tacacs_authorization_server_ip_1.Text = subwindow_ipv4_v6.ip_address;
        }

        /// <summary>
        /// Same flow as the slot 1 handler, for server slot 2.
        /// </summary>
        private void btn_edit_Server_IP2_Click(object sender, EventArgs e)
        {
            var subwindow_ipv4_v6 = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_authorization_server_ip_2.Text);

            subwindow_ipv4_v6.ShowDialog();

            ipAddressControl_tacacs_authorization_server_ip_2.Clear();
            ipAddressControl_tacacs_authorization_server_ip_2.Text = subwindow_ipv4_v6.ip_address;
        }

        /// <summary>
        /// Same flow as the slot 1 handler, for server slot 3.
        /// </summary>
        private void btn_edit_Server_IP3_Click(object sender, EventArgs e)
        {
            var subwindow_ipv4_v6 = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_authorization_server_ip_3.Text);

            subwindow_ipv4_v6.ShowDialog();

            ipAddressControl_tacacs_authorization_server_ip_3.Clear();
            ipAddressControl_tacacs_authorization_server_ip_3.Text = subwindow_ipv4_v6.ip_address;
        }

        /// <summary>
        /// Same flow as the slot 1 handler, for server slot 4.
        /// </summary>
        private void btn_edit_Server_IP4_Click(object sender, EventArgs e)
        {
            var subwindow_ipv4_v6 = new IP_v4_v6_Address_Form(ref cfg, ipAddressControl_tacacs_authorization_server_ip_4.Text);

            subwindow_ipv4_v6.ShowDialog();

            ipAddressControl_tacacs_authorization_server_ip_4.Clear();
            ipAddressControl_tacacs_authorization_server_ip_4.Text = subwindow_ipv4_v6.ip_address;
        }
        #endregion Event-Handler

        #region Designer

        /// <summary>
        /// Disposes the designer components container, which owns both shared-secret textboxes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This runs only on an explicit dispose and only when the container was created. It
            // releases the components the container owns.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class disposes the child controls of the page.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every input and label inside one group box. Disabling that group box therefore
        /// disables all inputs on the page, as MyTabPage_Load does for a disabled tab.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupbox_GlobalAuthorizationServerSetup = new GroupBox();
            CheckBox_tacacs_authorization_author_type = new CheckBox();
            master_tacacs_authorization_author_type = new MasterCheckBox();
            label11 = new Label();
            comboBox_tacacs_authorization_author_mode = new ComboBox();
            master_tacacs_authorization_author_mode = new MasterCheckBox();
            label9 = new Label();
            comboBox_tacacs_authorization_request_algorithm = new ComboBox();
            master_tacacs_authorization_server_request_algorithm = new MasterCheckBox();
            label2 = new Label();
            master_tacacs_authorization_server_ip_4 = new MasterCheckBox();
            master_tacacs_authorization_server_ip_3 = new MasterCheckBox();
            label8 = new Label();
            label10 = new Label();
            btn_edit_Server_IP4 = new Button();
            btn_edit_Server_IP3 = new Button();
            ipAddressControl_tacacs_authorization_server_ip_2 = new TextBox();
            ipAddressControl_tacacs_authorization_server_ip_4 = new TextBox();
            ipAddressControl_tacacs_authorization_server_ip_3 = new TextBox();
            ipAddressControl_tacacs_authorization_server_ip_1 = new TextBox();
            btn_edit_Server_IP2 = new Button();
            nb_tacacs_authorization_request_timeout = new NumberBox();
            btn_edit_Server_IP1 = new Button();
            master_tacacs_authorization_request_timeout = new MasterCheckBox();
            label7 = new Label();
            label_tacacs_authorization_request_timeout = new Label();
            tb_tacacs_authorization_shared_secret_confirmed = new UnifiedTextbox(components);
            label6 = new Label();
            tb_tacacs_authorization_shared_secret = new UnifiedTextbox(components);
            label_tacacs_authorization_shared_secret = new Label();
            master_tacacs_authorization_shared_secret = new MasterCheckBox();
            label5 = new Label();
            master_tacacs_authorization_port = new MasterCheckBox();
            label4 = new Label();
            label_tacacs_authorization_port = new Label();
            nb_tacacs_authorization_port = new NumberBox();
            master_tacacs_authorization_server_ip_2 = new MasterCheckBox();
            label3 = new Label();
            master_tacacs_authorization_server_ip_1 = new MasterCheckBox();
            label1 = new Label();
            groupbox_GlobalAuthorizationServerSetup.SuspendLayout();
            SuspendLayout();
            // 
            // groupbox_GlobalAuthorizationServerSetup
            // 
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(CheckBox_tacacs_authorization_author_type);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_author_type);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label11);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(comboBox_tacacs_authorization_author_mode);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_author_mode);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label9);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(comboBox_tacacs_authorization_request_algorithm);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_server_request_algorithm);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label2);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_server_ip_4);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_server_ip_3);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label8);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label10);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(btn_edit_Server_IP4);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(btn_edit_Server_IP3);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(ipAddressControl_tacacs_authorization_server_ip_2);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(ipAddressControl_tacacs_authorization_server_ip_4);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(ipAddressControl_tacacs_authorization_server_ip_3);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(ipAddressControl_tacacs_authorization_server_ip_1);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(btn_edit_Server_IP2);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(nb_tacacs_authorization_request_timeout);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(btn_edit_Server_IP1);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_request_timeout);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label7);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label_tacacs_authorization_request_timeout);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(tb_tacacs_authorization_shared_secret_confirmed);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label6);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(tb_tacacs_authorization_shared_secret);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label_tacacs_authorization_shared_secret);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_shared_secret);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label5);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_port);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label4);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label_tacacs_authorization_port);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(nb_tacacs_authorization_port);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_server_ip_2);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label3);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(master_tacacs_authorization_server_ip_1);
            groupbox_GlobalAuthorizationServerSetup.Controls.Add(label1);
            groupbox_GlobalAuthorizationServerSetup.Location = new Point(8, 8);
            groupbox_GlobalAuthorizationServerSetup.Name = "groupbox_GlobalAuthorizationServerSetup";
            groupbox_GlobalAuthorizationServerSetup.Size = new Size(575, 321);
            groupbox_GlobalAuthorizationServerSetup.TabIndex = 2;
            groupbox_GlobalAuthorizationServerSetup.TabStop = false;
            groupbox_GlobalAuthorizationServerSetup.Text = "Global Authorization Server Setup";
            // 
            // CheckBox_tacacs_authorization_author_type
            // 
            CheckBox_tacacs_authorization_author_type.AutoSize = true;
            CheckBox_tacacs_authorization_author_type.Location = new Point(228, 51);
            CheckBox_tacacs_authorization_author_type.Name = "CheckBox_tacacs_authorization_author_type";
            CheckBox_tacacs_authorization_author_type.Size = new Size(15, 14);
            CheckBox_tacacs_authorization_author_type.TabIndex = 241;
            CheckBox_tacacs_authorization_author_type.UseVisualStyleBackColor = true;
            // 
            // master_tacacs_authorization_author_type
            // 
            master_tacacs_authorization_author_type.BackColor = SystemColors.Control;
            master_tacacs_authorization_author_type.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_author_type.Location = new Point(6, 46);
            master_tacacs_authorization_author_type.Name = "master_tacacs_authorization_author_type";
            master_tacacs_authorization_author_type.Size = new Size(16, 24);
            master_tacacs_authorization_author_type.TabIndex = 20;
            master_tacacs_authorization_author_type.UseVisualStyleBackColor = false;
            master_tacacs_authorization_author_type.Visible = false;
            // 
            // label11
            // 
            label11.Location = new Point(38, 47);
            label11.Name = "label11";
            label11.Size = new Size(140, 23);
            label11.TabIndex = 120;
            label11.Text = "Command Authorization:";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_tacacs_authorization_author_mode
            // 
            comboBox_tacacs_authorization_author_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_tacacs_authorization_author_mode.FormattingEnabled = true;
            comboBox_tacacs_authorization_author_mode.ItemHeight = 13;
            comboBox_tacacs_authorization_author_mode.Location = new Point(228, 22);
            comboBox_tacacs_authorization_author_mode.Name = "comboBox_tacacs_authorization_author_mode";
            comboBox_tacacs_authorization_author_mode.Size = new Size(325, 21);
            comboBox_tacacs_authorization_author_mode.TabIndex = 10;
            // 
            // master_tacacs_authorization_author_mode
            // 
            master_tacacs_authorization_author_mode.BackColor = SystemColors.Control;
            master_tacacs_authorization_author_mode.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_author_mode.Location = new Point(6, 19);
            master_tacacs_authorization_author_mode.Name = "master_tacacs_authorization_author_mode";
            master_tacacs_authorization_author_mode.Size = new Size(16, 24);
            master_tacacs_authorization_author_mode.TabIndex = 0;
            master_tacacs_authorization_author_mode.UseVisualStyleBackColor = false;
            master_tacacs_authorization_author_mode.Visible = false;
            // 
            // label9
            // 
            label9.Location = new Point(38, 20);
            label9.Name = "label9";
            label9.Size = new Size(140, 23);
            label9.TabIndex = 117;
            label9.Text = "Authorization Mode:";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_tacacs_authorization_request_algorithm
            // 
            comboBox_tacacs_authorization_request_algorithm.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_tacacs_authorization_request_algorithm.FormattingEnabled = true;
            comboBox_tacacs_authorization_request_algorithm.ItemHeight = 13;
            comboBox_tacacs_authorization_request_algorithm.Location = new Point(228, 279);
            comboBox_tacacs_authorization_request_algorithm.Name = "comboBox_tacacs_authorization_request_algorithm";
            comboBox_tacacs_authorization_request_algorithm.Size = new Size(325, 21);
            comboBox_tacacs_authorization_request_algorithm.TabIndex = 240;
            // 
            // master_tacacs_authorization_server_request_algorithm
            // 
            master_tacacs_authorization_server_request_algorithm.BackColor = SystemColors.Control;
            master_tacacs_authorization_server_request_algorithm.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_server_request_algorithm.Location = new Point(6, 276);
            master_tacacs_authorization_server_request_algorithm.Name = "master_tacacs_authorization_server_request_algorithm";
            master_tacacs_authorization_server_request_algorithm.Size = new Size(16, 24);
            master_tacacs_authorization_server_request_algorithm.TabIndex = 230;
            master_tacacs_authorization_server_request_algorithm.UseVisualStyleBackColor = false;
            master_tacacs_authorization_server_request_algorithm.Visible = false;
            // 
            // label2
            // 
            label2.Location = new Point(38, 277);
            label2.Name = "label2";
            label2.Size = new Size(140, 23);
            label2.TabIndex = 104;
            label2.Text = "Server request algorithm:";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authorization_server_ip_4
            // 
            master_tacacs_authorization_server_ip_4.BackColor = SystemColors.Control;
            master_tacacs_authorization_server_ip_4.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_server_ip_4.Location = new Point(6, 149);
            master_tacacs_authorization_server_ip_4.Name = "master_tacacs_authorization_server_ip_4";
            master_tacacs_authorization_server_ip_4.Size = new Size(16, 24);
            master_tacacs_authorization_server_ip_4.TabIndex = 130;
            master_tacacs_authorization_server_ip_4.UseVisualStyleBackColor = false;
            master_tacacs_authorization_server_ip_4.Visible = false;
            // 
            // master_tacacs_authorization_server_ip_3
            // 
            master_tacacs_authorization_server_ip_3.BackColor = SystemColors.Control;
            master_tacacs_authorization_server_ip_3.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_server_ip_3.Location = new Point(6, 123);
            master_tacacs_authorization_server_ip_3.Name = "master_tacacs_authorization_server_ip_3";
            master_tacacs_authorization_server_ip_3.Size = new Size(16, 24);
            master_tacacs_authorization_server_ip_3.TabIndex = 100;
            master_tacacs_authorization_server_ip_3.UseVisualStyleBackColor = false;
            master_tacacs_authorization_server_ip_3.Visible = false;
            // 
            // label8
            // 
            label8.Location = new Point(38, 149);
            label8.Name = "label8";
            label8.Size = new Size(184, 23);
            label8.TabIndex = 99;
            label8.Text = "Server 4 Address:";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.Location = new Point(38, 123);
            label10.Name = "label10";
            label10.Size = new Size(184, 23);
            label10.TabIndex = 98;
            label10.Text = "Server 3 Address:";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_edit_Server_IP4
            // 
            btn_edit_Server_IP4.Location = new Point(478, 148);
            btn_edit_Server_IP4.Name = "btn_edit_Server_IP4";
            btn_edit_Server_IP4.Size = new Size(75, 23);
            btn_edit_Server_IP4.TabIndex = 150;
            btn_edit_Server_IP4.Text = "Edit";
            btn_edit_Server_IP4.Click += btn_edit_Server_IP4_Click;
            // 
            // btn_edit_Server_IP3
            // 
            btn_edit_Server_IP3.Location = new Point(478, 120);
            btn_edit_Server_IP3.Name = "btn_edit_Server_IP3";
            btn_edit_Server_IP3.Size = new Size(75, 23);
            btn_edit_Server_IP3.TabIndex = 120;
            btn_edit_Server_IP3.Text = "Edit";
            btn_edit_Server_IP3.Click += btn_edit_Server_IP3_Click;
            // 
            // ipAddressControl_tacacs_authorization_server_ip_2
            // 
            ipAddressControl_tacacs_authorization_server_ip_2.Location = new Point(228, 97);
            ipAddressControl_tacacs_authorization_server_ip_2.Name = "ipAddressControl_tacacs_authorization_server_ip_2";
            ipAddressControl_tacacs_authorization_server_ip_2.Size = new Size(232, 20);
            ipAddressControl_tacacs_authorization_server_ip_2.TabIndex = 80;
            // 
            // ipAddressControl_tacacs_authorization_server_ip_4
            // 
            ipAddressControl_tacacs_authorization_server_ip_4.Location = new Point(228, 149);
            ipAddressControl_tacacs_authorization_server_ip_4.Name = "ipAddressControl_tacacs_authorization_server_ip_4";
            ipAddressControl_tacacs_authorization_server_ip_4.Size = new Size(232, 20);
            ipAddressControl_tacacs_authorization_server_ip_4.TabIndex = 140;
            // 
            // ipAddressControl_tacacs_authorization_server_ip_3
            // 
            ipAddressControl_tacacs_authorization_server_ip_3.Location = new Point(228, 123);
            ipAddressControl_tacacs_authorization_server_ip_3.Name = "ipAddressControl_tacacs_authorization_server_ip_3";
            ipAddressControl_tacacs_authorization_server_ip_3.Size = new Size(232, 20);
            ipAddressControl_tacacs_authorization_server_ip_3.TabIndex = 110;
            // 
            // ipAddressControl_tacacs_authorization_server_ip_1
            // 
            ipAddressControl_tacacs_authorization_server_ip_1.Location = new Point(228, 71);
            ipAddressControl_tacacs_authorization_server_ip_1.Name = "ipAddressControl_tacacs_authorization_server_ip_1";
            ipAddressControl_tacacs_authorization_server_ip_1.Size = new Size(232, 20);
            ipAddressControl_tacacs_authorization_server_ip_1.TabIndex = 50;
            // 
            // btn_edit_Server_IP2
            // 
            btn_edit_Server_IP2.Location = new Point(478, 94);
            btn_edit_Server_IP2.Name = "btn_edit_Server_IP2";
            btn_edit_Server_IP2.Size = new Size(75, 23);
            btn_edit_Server_IP2.TabIndex = 90;
            btn_edit_Server_IP2.Text = "Edit";
            btn_edit_Server_IP2.Click += btn_edit_Server_IP2_Click;
            // 
            // nb_tacacs_authorization_request_timeout
            // 
            nb_tacacs_authorization_request_timeout.Location = new Point(228, 253);
            nb_tacacs_authorization_request_timeout.MaxValue = 0;
            nb_tacacs_authorization_request_timeout.MinValue = 0;
            nb_tacacs_authorization_request_timeout.Name = "nb_tacacs_authorization_request_timeout";
            nb_tacacs_authorization_request_timeout.Size = new Size(72, 20);
            nb_tacacs_authorization_request_timeout.TabIndex = 220;
            // 
            // btn_edit_Server_IP1
            // 
            btn_edit_Server_IP1.Location = new Point(478, 68);
            btn_edit_Server_IP1.Name = "btn_edit_Server_IP1";
            btn_edit_Server_IP1.Size = new Size(75, 23);
            btn_edit_Server_IP1.TabIndex = 60;
            btn_edit_Server_IP1.Text = "Edit";
            btn_edit_Server_IP1.Click += btn_edit_Server_IP1_Click;
            // 
            // master_tacacs_authorization_request_timeout
            // 
            master_tacacs_authorization_request_timeout.BackColor = SystemColors.Control;
            master_tacacs_authorization_request_timeout.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_request_timeout.Location = new Point(6, 251);
            master_tacacs_authorization_request_timeout.Name = "master_tacacs_authorization_request_timeout";
            master_tacacs_authorization_request_timeout.Size = new Size(16, 24);
            master_tacacs_authorization_request_timeout.TabIndex = 210;
            master_tacacs_authorization_request_timeout.UseVisualStyleBackColor = false;
            master_tacacs_authorization_request_timeout.Visible = false;
            // 
            // label7
            // 
            label7.Location = new Point(38, 252);
            label7.Name = "label7";
            label7.Size = new Size(159, 23);
            label7.TabIndex = 86;
            label7.Text = "Request timeout (seconds):";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_authorization_request_timeout
            // 
            label_tacacs_authorization_request_timeout.AutoSize = true;
            label_tacacs_authorization_request_timeout.Location = new Point(306, 257);
            label_tacacs_authorization_request_timeout.Name = "label_tacacs_authorization_request_timeout";
            label_tacacs_authorization_request_timeout.Size = new Size(50, 13);
            label_tacacs_authorization_request_timeout.TabIndex = 85;
            label_tacacs_authorization_request_timeout.Text = "({0}...{1})";
            // 
            // tb_tacacs_authorization_shared_secret_confirmed
            // 
            tb_tacacs_authorization_shared_secret_confirmed.HEXonly = false;
            tb_tacacs_authorization_shared_secret_confirmed.IsEmptyAllowed = true;
            tb_tacacs_authorization_shared_secret_confirmed.IsPassword = true;
            tb_tacacs_authorization_shared_secret_confirmed.IsSpaceAllowed = false;
            tb_tacacs_authorization_shared_secret_confirmed.Location = new Point(228, 227);
            tb_tacacs_authorization_shared_secret_confirmed.Name = "tb_tacacs_authorization_shared_secret_confirmed";
            tb_tacacs_authorization_shared_secret_confirmed.PasswordChar = '*';
            tb_tacacs_authorization_shared_secret_confirmed.ShowToolTip = false;
            tb_tacacs_authorization_shared_secret_confirmed.Size = new Size(232, 20);
            tb_tacacs_authorization_shared_secret_confirmed.TabIndex = 200;
            tb_tacacs_authorization_shared_secret_confirmed.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            tb_tacacs_authorization_shared_secret_confirmed.ValidateOnTextChanged = false;
            // 
            // label6
            // 
            label6.Location = new Point(38, 226);
            label6.Name = "label6";
            label6.Size = new Size(130, 23);
            label6.TabIndex = 82;
            label6.Text = "Confirm shared secret:";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tb_tacacs_authorization_shared_secret
            // 
            tb_tacacs_authorization_shared_secret.HEXonly = false;
            tb_tacacs_authorization_shared_secret.IsEmptyAllowed = true;
            tb_tacacs_authorization_shared_secret.IsPassword = true;
            tb_tacacs_authorization_shared_secret.IsSpaceAllowed = false;
            tb_tacacs_authorization_shared_secret.Location = new Point(228, 201);
            tb_tacacs_authorization_shared_secret.Name = "tb_tacacs_authorization_shared_secret";
            tb_tacacs_authorization_shared_secret.PasswordChar = '*';
            tb_tacacs_authorization_shared_secret.ShowToolTip = false;
            tb_tacacs_authorization_shared_secret.Size = new Size(232, 20);
            tb_tacacs_authorization_shared_secret.TabIndex = 190;
            tb_tacacs_authorization_shared_secret.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            tb_tacacs_authorization_shared_secret.ValidateOnTextChanged = false;
            // 
            // label_tacacs_authorization_shared_secret
            // 
            label_tacacs_authorization_shared_secret.AutoSize = true;
            label_tacacs_authorization_shared_secret.Location = new Point(475, 205);
            label_tacacs_authorization_shared_secret.Name = "label_tacacs_authorization_shared_secret";
            label_tacacs_authorization_shared_secret.Size = new Size(78, 13);
            label_tacacs_authorization_shared_secret.TabIndex = 80;
            label_tacacs_authorization_shared_secret.Text = "(max {0} chars)";
            // 
            // master_tacacs_authorization_shared_secret
            // 
            master_tacacs_authorization_shared_secret.BackColor = SystemColors.Control;
            master_tacacs_authorization_shared_secret.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_shared_secret.Location = new Point(6, 199);
            master_tacacs_authorization_shared_secret.Name = "master_tacacs_authorization_shared_secret";
            master_tacacs_authorization_shared_secret.Size = new Size(16, 24);
            master_tacacs_authorization_shared_secret.TabIndex = 180;
            master_tacacs_authorization_shared_secret.UseVisualStyleBackColor = false;
            master_tacacs_authorization_shared_secret.Visible = false;
            // 
            // label5
            // 
            label5.Location = new Point(38, 200);
            label5.Name = "label5";
            label5.Size = new Size(84, 23);
            label5.TabIndex = 79;
            label5.Text = "Shared secret:";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authorization_port
            // 
            master_tacacs_authorization_port.BackColor = SystemColors.Control;
            master_tacacs_authorization_port.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_port.Location = new Point(6, 173);
            master_tacacs_authorization_port.Name = "master_tacacs_authorization_port";
            master_tacacs_authorization_port.Size = new Size(16, 24);
            master_tacacs_authorization_port.TabIndex = 160;
            master_tacacs_authorization_port.UseVisualStyleBackColor = false;
            master_tacacs_authorization_port.Visible = false;
            // 
            // label4
            // 
            label4.Location = new Point(38, 174);
            label4.Name = "label4";
            label4.Size = new Size(140, 23);
            label4.TabIndex = 76;
            label4.Text = "Authorization TCP Port:";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_tacacs_authorization_port
            // 
            label_tacacs_authorization_port.AutoSize = true;
            label_tacacs_authorization_port.Location = new Point(306, 179);
            label_tacacs_authorization_port.Name = "label_tacacs_authorization_port";
            label_tacacs_authorization_port.Size = new Size(50, 13);
            label_tacacs_authorization_port.TabIndex = 75;
            label_tacacs_authorization_port.Text = "({0}...{1})";
            // 
            // nb_tacacs_authorization_port
            // 
            nb_tacacs_authorization_port.Location = new Point(228, 175);
            nb_tacacs_authorization_port.MaxValue = 0;
            nb_tacacs_authorization_port.MinValue = 0;
            nb_tacacs_authorization_port.Name = "nb_tacacs_authorization_port";
            nb_tacacs_authorization_port.Size = new Size(72, 20);
            nb_tacacs_authorization_port.TabIndex = 170;
            // 
            // master_tacacs_authorization_server_ip_2
            // 
            master_tacacs_authorization_server_ip_2.BackColor = SystemColors.Control;
            master_tacacs_authorization_server_ip_2.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_server_ip_2.Location = new Point(6, 97);
            master_tacacs_authorization_server_ip_2.Name = "master_tacacs_authorization_server_ip_2";
            master_tacacs_authorization_server_ip_2.Size = new Size(16, 24);
            master_tacacs_authorization_server_ip_2.TabIndex = 70;
            master_tacacs_authorization_server_ip_2.UseVisualStyleBackColor = false;
            master_tacacs_authorization_server_ip_2.Visible = false;
            // 
            // label3
            // 
            label3.Location = new Point(38, 97);
            label3.Name = "label3";
            label3.Size = new Size(184, 23);
            label3.TabIndex = 71;
            label3.Text = "Server 2 Address:";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // master_tacacs_authorization_server_ip_1
            // 
            master_tacacs_authorization_server_ip_1.BackColor = SystemColors.Control;
            master_tacacs_authorization_server_ip_1.FlatStyle = FlatStyle.Flat;
            master_tacacs_authorization_server_ip_1.Location = new Point(6, 71);
            master_tacacs_authorization_server_ip_1.Name = "master_tacacs_authorization_server_ip_1";
            master_tacacs_authorization_server_ip_1.Size = new Size(16, 24);
            master_tacacs_authorization_server_ip_1.TabIndex = 40;
            master_tacacs_authorization_server_ip_1.UseVisualStyleBackColor = false;
            master_tacacs_authorization_server_ip_1.Visible = false;
            // 
            // label1
            // 
            label1.Location = new Point(38, 71);
            label1.Name = "label1";
            label1.Size = new Size(184, 23);
            label1.TabIndex = 68;
            label1.Text = "Server 1 Address:";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TabPage_TACACS_Authorization
            // 
            AutoScroll = true;
            Controls.Add(groupbox_GlobalAuthorizationServerSetup);
            Name = "TabPage_TACACS_Authorization";
            Size = new Size(598, 608);
            groupbox_GlobalAuthorizationServerSetup.ResumeLayout(false);
            groupbox_GlobalAuthorizationServerSetup.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Designer
    }
}
