/*
 * Backs the accounts tab of the device configuration editor: admin, user and five extended admin
 * logins, password encryption mode, password strength checker and admin-1 access rights. On first
 * display MyTabPage_Load runs InitRules, InitValues, InitEvents and InitMaster in that order, and
 * later displays only re-apply the public override flags. Edits to the mode and checker combo
 * boxes go straight into editorForm.CfgRunTimeData, which the validators and
 * PasswordStrengthCheckerValueEnable read, while SaveValues copies the text boxes and combo
 * selections into cfg. Changing to a non-standard encryption mode resets every password and saves
 * at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Common.MasterConfig;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_Accounts : MyTabPage
    {
        /// <summary>
        /// Receives the master-mode state for this page; used only when the editor type is Master,
        /// by InitMaster and SaveMasterValues.
        /// </summary>
        private readonly AccountsMaster accountsMaster;

        /// <summary>
        /// Set by outside code and read by SetComboBoxPasswordStrengthChecker and
        /// SetComboBoxPasswordEncryptionMode on later displays of the tab. A Reset flag wins over
        /// its override flag and is cleared once applied; the plain override flags are not cleared
        /// here.
        /// </summary>
        public bool OverrideComboBoxPasswordStrengthChecker = false;
        public bool OverrideComboBoxPasswordStrengthCheckerReset = false;
        public bool OverrideComboBoxPasswordEncryptionMode = false;
        public bool OverrideComboBoxPasswordEncryptionModeReset = false;

        /// <summary>
        /// Fifteen extended admin boxes in triples per admin: index 3j is the username, 3j+1 the
        /// password and 3j+2 its confirmation, for admin j+1. Every loop over this array depends on
        /// that layout.
        /// </summary>
        private UnifiedTextbox[] UnifiedTextboxes;
        /// <summary>
        /// Set when the user picks MD5, SHA1 or SHA256 in the combo box, and cleared on each load.
        /// While set, UserIdentValidating no longer accepts empty fields and shows the mode-changed
        /// error instead.
        /// </summary>
        private bool _passwordEncryptionModeHasChanged;


        #region Init

        /// <summary>
        /// The fields are built first by InitComponent and only then grouped into UnifiedTextboxes,
        /// because the array reads the control fields and they are null until then.
        /// </summary>
        public TabPage_Accounts(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm,
            ref AccountsMaster accountsMaster)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            // The order here must match the triple layout described on the field, since the loops
            // use index arithmetic rather than names.
            UnifiedTextboxes = new[] {
            tb_Admin_1_Username, tb_Admin_1_Password, tb_Admin_1_Password_Confirm,tb_Admin_2_Username, tb_Admin_2_Password, tb_Admin_2_Password_Confirm,
            tb_Admin_3_Username, tb_Admin_3_Password, tb_Admin_3_Password_Confirm,tb_Admin_4_Username, tb_Admin_4_Password, tb_Admin_4_Password_Confirm
            , tb_Admin_5_Username, tb_Admin_5_Password, tb_Admin_5_Password_Confirm};


           this.accountsMaster = accountsMaster;

            // The encryption group is shown only when bit 32 of Global_Cap_3 is set. The checker
            // group stays visible but is disabled when bit 8192 of Global_Cap_7 is clear, and
            // InitValues later tests that Enabled state.
            groupBoxPasswordEncryption.Visible = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 32);
            groupBoxPasswordStrengthChecker.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_7, 8192);
           
            // Mode 1 (MD5) selects the leave-empty hint texts that ChangeLabelByEncryptionMode
            // sets.
            ChangePasswordGUI(cfg.cfg_Ext.password_encryption_mode == 1);
            ChangeLabelByEncryptionMode(cfg.cfg_Ext.password_encryption_mode == 1);

            // Fills the designer text "({0}...{1})" so the label reads "(8...14)". This matches
            // the MinValue and MaxValue that InitRules sets later. The text is formatted only
            // once, because after this call it no longer holds the placeholders.
            label_password_length_strength_checker2.Text = string.Format(label_password_length_strength_checker2.Text, 8, 14);
            OverrideComboBoxPasswordStrengthChecker = false;
            OverrideComboBoxPasswordStrengthCheckerReset = false;
            OverrideComboBoxPasswordEncryptionMode = false;
            OverrideComboBoxPasswordEncryptionModeReset = false;
            // Builds the requirement text with the same bounds of 8 to 14 and the counts of 1 that
            // CheckSetPasswordStrength passes to Checks.PasswordStrength.
            label_password_strength_checker.Text = string.Format(ResourcesGlobal.TextPasswordStrengthChecker, 8, 14, 1,
                1, 1, 1, "{ }");
            _passwordEncryptionModeHasChanged = false;
        }

        /// <summary>
        /// Returns false only when InitValues throws. In that case the events, master state and
        /// base load are skipped.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // The full init runs once, on the first display. On later displays only the override
            // flags are applied, so handlers are never attached twice.
            if (!TabDisplayed)
            {
                switch (EditorType)
                {

                    // The switch has only a default branch, so every EditorType takes this path.
                    default:
                        // InitRules must come before InitValues so that MaxLength and the number
                        // box limits are in place before values are written in.
                        InitRules();
                        try
                        {
                            InitValues();
                        }
                        catch
                        {
                            MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                            return false;
                        }
                        // InitEvents runs after InitValues, so setting the combo selections in
                        // InitValues does not fire
                        // ComboBoxPasswordEncryptionModeSelectedIndexChanged and does not reset
                        // passwords.
                        InitEvents();

                        InitMaster();
                        // Syncs the encryption master checkbox with any password master checkbox
                        // that InitMaster may have checked.
                        SetMasterCheckboxes();
                        break;
                }
               
            }
            else
            {
                SetComboBoxPasswordStrengthChecker();
                SetComboBoxPasswordEncryptionMode();
            }

            // In client-server mode the tab is locked unless the current user has the
            // LocalAccounts editor page or is an admin. EnableControlsToUser is called only when
            // permission is missing.
            if (Globals.ClientServer)
            {
                var hasPermission = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>()
                    .CurrentUser.DeviceEditorPages.Any(d => d.Code == "LocalAccounts") ||
                                    CommonServiceLocator.ServiceLocator.Current
                                        .GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if(hasPermission == false )
                    EnableControlsToUser(Controls, hasPermission);
            }

            // Cleared after everything else so that no selection change made while loading counts
            // as a mode change by the user.
            _passwordEncryptionModeHasChanged = false;
            return base.MyTabPage_Load();
        }

        private void InitValues()
        {
            // Each password confirm box is pre-filled with the stored password, so
            // ConfirmPasswordsValidating passes on a page the user has not edited.
            tb_Admin_Username.Text = Converter.ByteArr2String(cfg.cfg_All.AdminIdent.Username);
            tb_Admin_Password.Text = Converter.ByteArr2String(cfg.cfg_All.AdminIdent.Password);
            tb_Confirm_Admin_Password.Text = tb_Admin_Password.Text;

            label13.Text = ResourcesGlobal.Text_1_14Chars;
            label15.Text = ResourcesGlobal.Text_1_14Chars;

            //Global_Cap_10 if has Extended Accounts
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 2))
            {
                gB_Extendet_admin.Enabled = true;

                //Init 15 Boxes
                var i = 0;
                // Walks the triples: for admin j it writes the username, the password, and the
                // password again into the confirm box, leaving i at 3j+3.
                for (var j = 0; j < 5; ++j)
                {
                    UnifiedTextboxes[i].Text = Converter.ByteArr2String(cfg.cfg_Ext.admin_ext_ident[j].Username);
                    ++i;
                    UnifiedTextboxes[i].Text = Converter.ByteArr2String(cfg.cfg_Ext.admin_ext_ident[j].Password);
                    ++i;
                    UnifiedTextboxes[i].Text = Converter.ByteArr2String(cfg.cfg_Ext.admin_ext_ident[j].Password);
                    ++i;
                }
            }

            tb_User_Username.Text = Converter.ByteArr2String(cfg.cfg_All.UserIdent.Username);
            tb_User_Password.Text = Converter.ByteArr2String(cfg.cfg_All.UserIdent.Password);
            tb_Confirm_User_Password.Text = tb_User_Password.Text;

            // Offers every mode the capabilities allow, not the restricted list, and selects the
            // stored mode.
            SetPasswordEncryptionModeValues(false);

            // This depends on the Enabled state set from Global_Cap_7 in the constructor, so the
            // checker combo is filled only when the capability is present.
            if (groupBoxPasswordStrengthChecker.Enabled)
            {
                // password_strength_checker
                var cbPasswordStrengthChecker = new ComboBoxDataTableObject("password_strength_checker",
                    ref comboBox_password_strength_checker);
                cbPasswordStrengthChecker.AddValue("Disabled", 0);
                cbPasswordStrengthChecker.AddValue("Enabled", 1);

                // Selects 0 (Disabled) or 1 (Enabled) to match the values added above.
                comboBox_password_strength_checker.SelectedValue = cfg.cfg_Ext.password_strength_checker;

                // password_length_strength_checker
                if (cfg.cfg_Ext.password_length_strength_checker >= 8 &&
                    cfg.cfg_Ext.password_length_strength_checker <= 14)
                {
                    nb_password_length_strength_checker.Text =
                        cfg.cfg_Ext.password_length_strength_checker.ToString();
                }
                else
                {
                    nb_password_length_strength_checker.Text = 8 +"";
                }

                // Reads the run-time copy, not cfg, so the length controls follow whatever the
                // checker combo has put there.
                nb_password_length_strength_checker.Enabled = PasswordStrengthCheckerValueEnable();
                label_password_length_strength_checker.Enabled = PasswordStrengthCheckerValueEnable();
                label_password_length_strength_checker2.Enabled = PasswordStrengthCheckerValueEnable();
            }

            //CAP_ADMIN_ACCESS_RIGHTS
            var capAdminAccessRights = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, 16);
            comboBox_admin_1_access_rights.Enabled = capAdminAccessRights;

            if (capAdminAccessRights)
            {
                //Access for the Admin 1
                var cbAdminAccess = new ComboBoxDataTableObject("admin_1_access_rights",
                    ref comboBox_admin_1_access_rights);
                cbAdminAccess.AddValue("Read/Write for all parameters", 0);
                cbAdminAccess.AddValue("Read/Only for all parameters except Port Monitor on WEB", 1);
                // Admin 1 reads its rights from index 1 of account_access_rights. The value 0
                // means read/write and 1 means read-only.
                comboBox_admin_1_access_rights.SelectedValue = cfg.cfg_Ext.account_access_rights[1];
            }
        }

        /// <summary>
        /// Rebuilds the encryption mode list from scratch on each call and then selects cfg's
        /// stored mode. In security mode (true) the list holds SHA256 when bit 4096 of
        /// Global_Cap_11 is set, plus only the currently stored mode. For example, with stored mode
        /// 0 and that bit set, the list is SHA256 (4) and Standard (0).
        /// </summary>
        private void SetPasswordEncryptionModeValues(bool securityMode)
        {
            var cbPasswordEncryptionMode = new ComboBoxDataTableObject("password_encryption_mode",
                ref comboBox_password_encryption_mode);

            if (securityMode)
            {
                // password_encryption_mode    
                //Global_Cap_11 SHA256
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 4096))
                {
                    //SHA256 Hash
                    cbPasswordEncryptionMode.AddValue("SHA256 Hash", 4);
                }

                // Stored mode 3 or 2 is listed only if its own capability bit is present. Any
                // other stored value adds nothing beyond SHA256.
                switch (cfg.cfg_Ext.password_encryption_mode)
                {
                    case 0:
                        cbPasswordEncryptionMode.AddValue("Standard", 0);
                        break;
                    case 1:
                        cbPasswordEncryptionMode.AddValue("MD5 Hash", 1);
                        break;
                    case 3:
                        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 16))
                        {
                            cbPasswordEncryptionMode.AddValue("SHA1 Hash", 3);
                        }

                        break;
                    case 2:
                        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 2))
                        {
                            //Password as DES Key
                            cbPasswordEncryptionMode.AddValue("DES Key", 2);
                        }

                        break;
                }
            }
            else
            {
                //Standard            
                cbPasswordEncryptionMode.AddValue("Standard", 0);

                //MD5 Hash
                cbPasswordEncryptionMode.AddValue("MD5 Hash", 1);

                //Global_Cap_8 if has SHA160 (for Password encryption)
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 16))
                {
                    cbPasswordEncryptionMode.AddValue("SHA1 Hash", 3);
                }


                //Global_Cap_11 SHA256
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 4096))
                {
                    //SHA256 Hash
                    cbPasswordEncryptionMode.AddValue("SHA256 Hash", 4);
                }

                //Global_Cap_6 if has DES Key
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 2))
                {
                    //Password as DES Key
                    cbPasswordEncryptionMode.AddValue("DES Key", 2);
                }
            }

            // SelectedValue is set from cfg and not from the run-time copy. Callers that need the
            // run-time copy to follow update it themselves.
            comboBox_password_encryption_mode.SelectedValue = cfg.cfg_Ext.password_encryption_mode;
        }

        private void InitRules()
        {
            // Every name and password box, including all fifteen extended boxes below, is limited
            // to 14 characters.
            tb_Admin_Username.MaxLength = 14;
            tb_Admin_Password.MaxLength = 14;
            tb_Confirm_Admin_Password.MaxLength = 14;

            var i = 0;
            for (var j = 0; j < 5; ++j)
            {
                UnifiedTextboxes[i].MaxLength = 14;
                ++i;
                UnifiedTextboxes[i].MaxLength = 14;
                ++i;
                UnifiedTextboxes[i].MaxLength = 14;
                ++i;
            }

            tb_User_Username.MaxLength = 14;
            tb_User_Password.MaxLength = 14;
            tb_Confirm_User_Password.MaxLength = 14;

            // The minimum password length is limited to 8 to 14, the same bounds shown in the
            // label and checked in InitValues.
            nb_password_length_strength_checker.MinValue = 8;
            nb_password_length_strength_checker.MaxValue = 14;

            // Each password master checkbox re-runs SetMasterCheckboxes, so checking any of them
            // also checks the encryption mode master checkbox.
            master_accounts_Admin_1_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_Admin_2_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_Admin_3_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_Admin_4_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_Admin_5_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_Admin_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_User_Password.CheckedChanged += MasterAccountsPasswordCheckedChanged;
            master_accounts_password_encryption_mode.CheckedChanged += master_accounts_password_encryption_mode_CheckedChanged;
        }

        private void InitEvents()
        {
            // Hooked on the page itself, so the confirm-password comparison runs when the whole
            // tab is validated, not when one box loses focus.
            Validating += ConfirmPasswordsValidating;
            RecursiveAddEvents(Controls);

            //Admin
            tb_Admin_Username.Validating += UserIdentValidating;
            // Both the username and the password of the admin and user get UserIdentValidating.
            // The password boxes also get PasswordStrengthCheck. All handlers on the event run and
            // share one e.Cancel.
            tb_Admin_Password.Validating += UserIdentValidating;
            tb_Admin_Password.Enter += UnifiedTextboxEnter;
            tb_Admin_Password.Validating += PasswordStrengthCheck;

            //Extended Admins

            var i = 0;
            // Only the username box of each triple (index 3j) gets the Enter handler. All three
            // boxes get the extended validator, which never rejects input.
            for (var j = 0; j < 5; ++j)
            {
                UnifiedTextboxes[i].Validating += UserIdentValidating_Extendet;
                UnifiedTextboxes[i].Enter += UnifiedTextboxEnter;
                ++i;
                UnifiedTextboxes[i].Validating += UserIdentValidating_Extendet;
                ++i;
                UnifiedTextboxes[i].Validating += UserIdentValidating_Extendet;
                ++i;
            }

            // User
            tb_User_Username.Validating += UserIdentValidating;
            tb_User_Password.Validating += UserIdentValidating;
            tb_User_Password.Validating += PasswordStrengthCheck;
            tb_User_Password.Enter += UnifiedTextboxEnter;

            comboBox_password_encryption_mode.SelectedIndexChanged +=
                ComboBoxPasswordEncryptionModeSelectedIndexChanged;
            comboBox_password_strength_checker.SelectedIndexChanged +=
                ComboBoxPasswordStrengthCheckerCheckedChanged;
        }

        /// <summary>
        /// Resets the box background to white when it gains focus.
        /// </summary>
        private static void UnifiedTextboxEnter(object sender, EventArgs e)
        {
            ((UnifiedTextbox)sender).BackColor = Color.White;
        }

        private void InitMaster()
        {
            // Master state is loaded only in the Master editor. Other editor types skip it.
            if (EditorType != Editor.EditorTypeValues.Master) return;

            RecursiveInitMaster(Controls, accountsMaster);
        }

        #endregion Init

        /// <summary>
        /// The Reset path copies cfg's checker value into the run-time data and the combo, then
        /// unlocks the combo. The override path forces the checker on and locks it. Setting
        /// SelectedValue raises SelectedIndexChanged if the selection changes, which updates the
        /// length controls through ComboBoxPasswordStrengthCheckerCheckedChanged.
        /// </summary>
        public void SetComboBoxPasswordStrengthChecker()
        {
            if (OverrideComboBoxPasswordStrengthCheckerReset)
            {
                SetPasswordStrengthCheckerCfgRunTimeData(cfg.cfg_Ext.password_strength_checker == 1, true);
                comboBox_password_strength_checker.Enabled = true;
                OverrideComboBoxPasswordStrengthCheckerReset = false;
                return;
            }

            if (OverrideComboBoxPasswordStrengthChecker)
            {
                SetPasswordStrengthCheckerCfgRunTimeData(true, true);
                comboBox_password_strength_checker.Enabled = false;
            }
        }

        /// <summary>
        /// Both paths detach the SelectedIndexChanged handler while the list is rebuilt and
        /// reselected. Without this, the rebuild would fire ResetAdminAndUserPasswords and set the
        /// mode-changed flag.
        /// </summary>
        public void SetComboBoxPasswordEncryptionMode()
        {
            if (OverrideComboBoxPasswordEncryptionModeReset)
            {
                comboBox_password_encryption_mode.SelectedIndexChanged -=
                    ComboBoxPasswordEncryptionModeSelectedIndexChanged;
                SetPasswordEncryptionModeValues(false);
                editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode =
                    cfg.cfg_Ext.password_encryption_mode;
                comboBox_password_encryption_mode.SelectedIndexChanged +=
                    ComboBoxPasswordEncryptionModeSelectedIndexChanged;

                comboBox_password_encryption_mode.Enabled = true;
                OverrideComboBoxPasswordEncryptionModeReset = false;
                return;
            }

            // Under override the list is restricted, and any stored mode other than MD5, SHA1 or
            // SHA256 is replaced by SHA256. For example, with stored 0 the combo and run-time data
            // become 4 and the combo is disabled. With stored 1 it stays MD5 and remains enabled,
            // so the user can still switch to SHA256.
            if (OverrideComboBoxPasswordEncryptionMode)
            {
                // prevent that security limitations write back to cfg
                var securityEncryptionMode = cfg.cfg_Ext.password_encryption_mode;

                comboBox_password_encryption_mode.SelectedIndexChanged -=
                    ComboBoxPasswordEncryptionModeSelectedIndexChanged;
                SetPasswordEncryptionModeValues(true);

                if (securityEncryptionMode == 1 || securityEncryptionMode == 3 ||
                    securityEncryptionMode == 4)
                {
                    editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode =
                        securityEncryptionMode;
                }
                else
                {
                    // The value is boxed as a byte because the handlers unbox SelectedValue with
                    // (byte), and unboxing a boxed int as byte would throw.
                    comboBox_password_encryption_mode.SelectedValue = (byte)4;
                    editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode = 4;
                }

                comboBox_password_encryption_mode.SelectedIndexChanged +=
                    ComboBoxPasswordEncryptionModeSelectedIndexChanged;

                // Once the mode is SHA256 the combo is locked. Because it is disabled, SaveValues
                // does not copy the forced mode into cfg unless the checker condition there holds.
                comboBox_password_encryption_mode.Enabled =
                    editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode != 4;
            }
        }

        /// <summary>
        /// For MD5, SHA1 or SHA256 an empty password skips the check, matching the label hint that
        /// an empty box keeps the existing hash. Otherwise the check runs only while the run-time
        /// checker setting is 1.
        /// </summary>
        private void PasswordStrengthCheck(object sender, CancelEventArgs e)
        {
            if ((byte)comboBox_password_encryption_mode.SelectedValue == 1 && ((UnifiedTextbox)sender).Text.Length == 0)
            {
                return;
            }

            if ((byte)comboBox_password_encryption_mode.SelectedValue == 3 && ((UnifiedTextbox)sender).Text.Length == 0)
            {
                return;
            }

            if ((byte)comboBox_password_encryption_mode.SelectedValue == 4 && ((UnifiedTextbox)sender).Text.Length == 0)
            {
                return;
            }

            if (PasswordStrengthCheckerValueEnable())
            {
                if (!CheckSetPasswordStrength((Control) sender))
                {
                    e.Cancel = true;
                    bEditorValuesValid = false;
                }
            }
        }

        /// <summary>
        /// Runs Checks.PasswordStrength with the minimum length from the number box and the counts
        /// 1, 1, 1, 1. If it fails, a PasswordConfirm dialog asks for a compliant password. On OK
        /// that password is written into both the box and its confirm box, so the later confirm
        /// comparison matches. Any control other than tb_Admin_Password is treated as the user
        /// pair.
        /// </summary>
        public bool CheckSetPasswordStrength(Control UnifiedTextbox)
        {
            //Check password strength
            if (!Checks.PasswordStrength(UnifiedTextbox.Text, byte.Parse(nb_password_length_strength_checker.Text), 1, 1, 1,
                1))
            {
                var userAdmin = (UnifiedTextbox == tb_Admin_Password) ? "Admin" : "User";
                var UnifiedTextboxConfirm = (UnifiedTextbox == tb_Admin_Password)
                    ? tb_Confirm_Admin_Password
                    : tb_Confirm_User_Password;

                var frmPasswordConfirm = new PasswordConfirm();
                frmPasswordConfirm.PasswordLengthStrengthChecker = byte.Parse(nb_password_length_strength_checker.Text);
                frmPasswordConfirm.CheckStrengthPassword = true;
                frmPasswordConfirm.Message = string.Format(ResourcesMessageBox.mbtErrorPasswordStrength, userAdmin);
                if (frmPasswordConfirm.ShowDialog() == DialogResult.OK)
                {
                    UnifiedTextbox.Text = frmPasswordConfirm.Password;
                    UnifiedTextboxConfirm.Text = frmPasswordConfirm.Password;
                    return true;
                }

                // Returning false after a cancelled dialog makes PasswordStrengthCheck cancel
                // validation and keep focus in the box.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the run-time copy, which the checker combo and the override flag update before
        /// anything is saved to cfg.
        /// </summary>
        public bool PasswordStrengthCheckerValueEnable()
        {
            return (editorForm.CfgRunTimeData.cfg_Ext.password_strength_checker == 1);
        }

        private void ComboBoxPasswordStrengthCheckerCheckedChanged(object sender, EventArgs e)
        {
            // Unboxes the selection as byte, which requires a selection that holds a byte value.
            editorForm.CfgRunTimeData.cfg_Ext.password_strength_checker = (byte)comboBox_password_strength_checker.SelectedValue;
            nb_password_length_strength_checker.Enabled = PasswordStrengthCheckerValueEnable();
            label_password_length_strength_checker.Enabled = PasswordStrengthCheckerValueEnable();
            label_password_length_strength_checker2.Enabled = PasswordStrengthCheckerValueEnable();
            // Writes the value back normalized: any selected value other than 1 becomes 0. Passing
            // false avoids setting SelectedValue again from inside its own change handler.
            SetPasswordStrengthCheckerCfgRunTimeData(PasswordStrengthCheckerValueEnable(), false);
        }

        private void SetPasswordStrengthCheckerCfgRunTimeData(bool isChecked, bool withGUI)
        {
            editorForm.CfgRunTimeData.cfg_Ext.password_strength_checker = (byte)(isChecked == true ? 1 : 0);
            // Setting SelectedValue here raises SelectedIndexChanged when the index changes, which
            // runs ComboBoxPasswordStrengthCheckerCheckedChanged.
            if (withGUI) comboBox_password_strength_checker.SelectedValue = isChecked == true ? (byte)1 : (byte)0;
        }

        private void ComboBoxPasswordEncryptionModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_password_encryption_mode.SelectedValue != null)
            {
                editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode =
                    (byte)comboBox_password_encryption_mode.SelectedValue;
            }

            // Every mode except Standard, including DES key (2), resets the passwords, because the
            // entered plain texts no longer fit the chosen mode.
            if (editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode != 0)
            {
                ResetAdminAndUserPasswords();
            }

            if (editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode == 1 ||
                editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode == 3 ||
                editorForm.CfgRunTimeData.cfg_Ext.password_encryption_mode == 4)
            {
                // The flag is not cleared when switching back to Standard. It stays set until the
                // next load.
                _passwordEncryptionModeHasChanged = true;
            }
        }

        /// <summary>
        /// Sets the admin and user passwords and their confirm boxes to the standard password.
        /// Extended admin passwords become empty while usernames are kept. The run-time config is
        /// updated, then SaveValues copies the boxes into cfg.
        /// </summary>
        public void ResetAdminAndUserPasswords()
        {
            tb_Admin_Password.Text = Resources.StandardPassword;
            tb_Confirm_Admin_Password.Text = Resources.StandardPassword;
            tb_User_Password.Text = Resources.StandardPassword;
            tb_Confirm_User_Password.Text = Resources.StandardPassword;
            tb_User_password_hash.Visible = false;
            label_user_hash_char.Visible = false;
            label_User_password_hash.Visible = false;

            var i = 0;
            for (var j = 0; j < 5; ++j)
            {
                // Incrementing before each write skips index 3j (the username) and clears 3j+1 and
                // 3j+2, the password and confirm boxes of each admin.
                ++i;
                UnifiedTextboxes[i].Text = string.Empty;
                ++i;
                UnifiedTextboxes[i].Text = string.Empty;
                ++i;
            }

            // The byte width comes from the existing array length, so a fixed-size field keeps its
            // size.
            editorForm.CfgRunTimeData.cfg_All.AdminIdent.Password = Converter.String2Byte(Resources.StandardPassword,
                editorForm.CfgRunTimeData.cfg_All.AdminIdent.Password.Length);
            editorForm.CfgRunTimeData.cfg_All.UserIdent.Password = Converter.String2Byte(Resources.StandardPassword,
                editorForm.CfgRunTimeData.cfg_All.UserIdent.Password.Length);

            // ExtendedAdmin Password
            if (Checks.IsInBit(editorForm.CfgRunTimeData.cfg_Cap.Global_Cap_10, 2))
            {
                for (var l = 0; l < 5; ++l)
                {
                    var extIdent = editorForm.CfgRunTimeData.cfg_Ext.admin_ext_ident[l];

                    // Extended passwords are stored in 15-byte fields, the same width SaveValues
                    // uses. The entry is read, changed and stored back into the array.
                    extIdent.Password = Converter.String2Byte(string.Empty, 15);
                    editorForm.CfgRunTimeData.cfg_Ext.admin_ext_ident[l] = extIdent;
                }
            }

            MessageBoxes.ShowInfo(ResourcesMessageBox.mbtPasswortResetDefaultValues);
            // Called immediately so cfg holds the reset passwords without waiting for the editor
            // to save.
            SaveValues();
        }

        private void SaveMasterValues()
        {
            // Control values are collected into accountsMaster first, then persisted by
            // Save_Values.
            RecursiveSaveMasterValues(Controls, accountsMaster);
            accountsMaster.Save_Values();
        }

        public override void SaveValues()
        {
            // Each field is written into a byte array as wide as the one already in cfg, so the
            // stored width never changes.
            cfg.cfg_All.AdminIdent.Username = Converter.String2Byte(tb_Admin_Username.Text,
                cfg.cfg_All.AdminIdent.Username.Length);
            cfg.cfg_All.AdminIdent.Password = Converter.String2Byte(tb_Admin_Password.Text,
                cfg.cfg_All.AdminIdent.Password.Length);
            cfg.cfg_All.UserIdent.Username =
                Converter.String2Byte(tb_User_Username.Text, cfg.cfg_All.UserIdent.Username.Length);
            cfg.cfg_All.UserIdent.Password =
                Converter.String2Byte(tb_User_Password.Text, cfg.cfg_All.UserIdent.Password.Length);

            //Global_Cap_10 if has Extended Accounts
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 2))
            {
                // Uses only the username (i) and password (i+1) of each triple. The confirm box at
                // i+2 is not stored.
                var i = 0;
                for (var j = 0; j < 5; ++j)
                {
                    var extIdent = cfg.cfg_Ext.admin_ext_ident[j];
                    extIdent.Username = Converter.String2Byte(UnifiedTextboxes[i].Text, 15);
                    extIdent.Password = Converter.String2Byte(UnifiedTextboxes[i + 1].Text, 15);
                    cfg.cfg_Ext.admin_ext_ident[j] = extIdent;

                    i += 3;
                }
            }

            //CAP_ADMIN_ACCESS_RIGHTS
            if ((comboBox_admin_1_access_rights.SelectedValue != null) &&
                Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, 16))
            {
                cfg.cfg_Ext.account_access_rights[1] = (byte)comboBox_admin_1_access_rights.SelectedValue;
            }

            if (comboBox_password_encryption_mode.SelectedValue != null)
            {
                // The mode is saved only if the combo is shown and enabled, or if the checker
                // combo is enabled and the checker is on. Under the encryption override with
                // SHA256 locked and the checker combo also locked, neither condition holds, so cfg
                // keeps its old mode.
                if ((comboBox_password_encryption_mode.Visible && comboBox_password_encryption_mode.Enabled) ||
                    (comboBox_password_strength_checker.Enabled && PasswordStrengthCheckerValueEnable()))
                {
                    cfg.cfg_Ext.password_encryption_mode =
                        (byte)comboBox_password_encryption_mode.SelectedValue;
                }
            }

            // A checker value forced by the override comes with a disabled combo and is therefore
            // not saved to cfg.
            if (comboBox_password_strength_checker.SelectedValue != null &&
                comboBox_password_strength_checker.Enabled)
            {
                cfg.cfg_Ext.password_strength_checker = (byte)comboBox_password_strength_checker.SelectedValue;
            }

            if (nb_password_length_strength_checker.Enabled)
            {
                // The number box is limited to 8 to 14 by InitRules, so the parse gives a byte in
                // that range.
                cfg.cfg_Ext.password_length_strength_checker = byte.Parse(nb_password_length_strength_checker.Text);
            }


            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }

        // Verifing Events
        private void UserIdentValidating(object sender, CancelEventArgs e)
        {
            // Until the user changes the mode in this session, empty text is accepted under MD5,
            // SHA1 or SHA256 for any box this handler covers, usernames included.
            if (_passwordEncryptionModeHasChanged == false)
            {
                if ((byte)comboBox_password_encryption_mode.SelectedValue == 1 && ((UnifiedTextbox)sender).Text.Length == 0)
                {
                    return;
                }

                if ((byte)comboBox_password_encryption_mode.SelectedValue == 3 && ((UnifiedTextbox)sender).TextLength == 0)
                {
                    return;
                }

                if ((byte)comboBox_password_encryption_mode.SelectedValue == 4 && ((UnifiedTextbox)sender).TextLength == 0)
                {
                    return;
                }
            }

            // Empty text is rejected with one of two messages: the mode-changed error if the mode
            // was changed, otherwise the empty-field error. The field title comes from the
            // control's Name, and an unknown name leaves the title empty.
            if (((UnifiedTextbox)sender).Text == string.Empty)
            {
                var title = string.Empty;

                if (((UnifiedTextbox)sender).Name == "tb_Admin_Username")
                {
                    title = "Admin Name";
                }
                else if (((UnifiedTextbox)sender).Name == "tb_User_Username")
                {
                    title = "User Name";
                }
                else if (((UnifiedTextbox)sender).Name == "tb_Admin_Password")
                {
                    title = "Admin Password";
                }
                else if (((UnifiedTextbox)sender).Name == "tb_User_Password")
                {
                    title = "User Password";
                }

                if (_passwordEncryptionModeHasChanged)
                {
                    MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorPasswordEncryptionModeHasChanged));
                }
                else
                {
                    MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorEmptyUserField, title));
                }

                e.Cancel = true;
                bEditorValuesValid = false;
                return;
            }
            // bEditorValuesValid is shared with the other validators, so whichever runs last
            // decides its value.
            bEditorValuesValid = true;
        }

        /// <summary>
        /// Extended admin fields are never rejected here, so empty names and passwords pass; the
        /// label says empty keeps the existing password hash.
        /// </summary>
        private void UserIdentValidating_Extendet(object sender, CancelEventArgs e)
        {
            bEditorValuesValid = true;
        }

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
        /// Compares each password with its confirm box after trimming both, so "abc " and "abc"
        /// count as equal. It stops at the first mismatch, checking the admin, then the user, then
        /// the extended admins, and focuses the offending password box.
        /// </summary>
        public bool ConfirmPasswordsValidating()
        {
            //Check Admin
            if (!tb_Admin_Password.Text.Trim().Equals(tb_Confirm_Admin_Password.Text.Trim()))
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticAdmin);
                tb_Admin_Password.SelectAll();
                tb_Admin_Password.Focus();
                return false;
            }

            //Check User
            if (!tb_User_Password.Text.Trim().Equals(tb_Confirm_User_Password.Text.Trim()))
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticUser);
                tb_User_Password.SelectAll();
                tb_User_Password.Focus();
                return false;
            }

            //Check Extended Admins
            var i = 1;
            for (var j = 0; j < 5; ++j)
            {
                if (!UnifiedTextboxes[i].Text.Trim().Equals(UnifiedTextboxes[i + 1].Text.Trim()))
                {
                    MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticUser);
                    UnifiedTextboxes[i].SelectAll();
                    UnifiedTextboxes[i].Focus();
                    return false;
                }
                i += 3;
            }

            return true;
        }

        /// <summary>
        /// Shows the extended admin hint labels. MD5 selects the leave-empty wording for the admin
        /// and user length hints, and any other mode selects the plain 1 to 14 wording.
        /// </summary>
        private void ChangeLabelByEncryptionMode(bool isMD5Selected)
        {
            label_extended_admin_chars_1.Visible = true;
            label_extended_admin_chars_2.Visible = true;

            if (isMD5Selected)
            {
                label_admin_password_char.Text = ResourcesGlobal.Text_1_14CharsLeaveEmpty;
                label_user_password_char.Text = ResourcesGlobal.Text_1_14CharsLeaveEmpty;
            }
            else
            {
                label_admin_password_char.Text = ResourcesGlobal.Text_1_14Chars;
                label_user_password_char.Text = ResourcesGlobal.Text_1_14Chars;
            }
        }

        /// <summary>
        /// Visible is set from the capability and MD5 test and then to false, so the hash length
        /// label ends up hidden and the hash box disabled.
        /// </summary>
        private void ChangePasswordGUI(bool isMD5Selected)
        {
            var capisMD5 = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 32) & isMD5Selected;

            label_user_hash_char.Visible = capisMD5;
            label_user_hash_char.Visible = false;
            tb_User_password_hash.Enabled = false;
        }

        private void GroupBox1Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(Pens.Gray, 1, tb_Admin_Password.Location.Y - 11, ((GroupBox)sender).Width - 2,
                tb_Admin_Password.Location.Y - 11);
        }

        /// <summary>
        /// Draws the same separator above the user password box.
        /// </summary>
        private void GroupBox2Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(Pens.Gray, 1, tb_User_Password.Location.Y - 11, ((GroupBox)sender).Width - 2,
                tb_User_Password.Location.Y - 11);
        }

        /// <summary>
        /// Any checked password master checkbox forces the encryption mode master checkbox on. This
        /// method never unchecks it.
        /// </summary>
        private void SetMasterCheckboxes()
        {   
            if (master_accounts_Admin_Password.Checked || master_accounts_User_Password.Checked ||
                    master_accounts_Admin_1_Password.Checked || master_accounts_Admin_2_Password.Checked ||
                    master_accounts_Admin_3_Password.Checked || master_accounts_Admin_4_Password.Checked ||
                    master_accounts_Admin_5_Password.Checked)
                    {

                 master_accounts_password_encryption_mode.Checked = true;
             } 
        }

        private void MasterAccountsPasswordCheckedChanged(object sender, EventArgs e)
        {
            SetMasterCheckboxes();
        }

        /// <summary>
        /// Unchecking the encryption mode master while a password master is checked brings up a
        /// warning whose default button is Cancel. Choosing Cancel checks it again, which re-runs
        /// this handler, but the condition is then false.
        /// </summary>
        private void master_accounts_password_encryption_mode_CheckedChanged(object sender, EventArgs e)
        {

            if ((master_accounts_Admin_Password.Checked || master_accounts_User_Password.Checked ||
                 master_accounts_Admin_1_Password.Checked || master_accounts_Admin_2_Password.Checked ||
                 master_accounts_Admin_3_Password.Checked || master_accounts_Admin_4_Password.Checked ||
                 master_accounts_Admin_5_Password.Checked) && (!master_accounts_password_encryption_mode.Checked))
                {

                if (MessageBox.Show(ResourcesMessageBox.mbtWarningMasterPasswordChecked,
                        ResourcesMessageBox.mbTitelWarning,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                    master_accounts_password_encryption_mode.Checked = true;
                }

            }


        }
    }
}
