/*
 * A modal authentication dialog that collects the current admin name and password, optionally a
 * new name and password, and whether to skip reading the config back after a write. The caller
 * sets Message, OkButtonText, the credential properties and optionally DeviceWriteData, shows the
 * dialog, then reads the properties back. BtOkClick runs after the OK button has set the result to
 * OK, and may override it: None keeps the dialog open, and No closes it as a rejected attempt.
 * FormClosing refuses to close while the result is None, and the ChangeAfterWrite checkbox
 * controls whether the "New" group can be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Controller;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.common
{
	/// <summary>
	/// Description of WriteDeviceUserLogin2Fields.
	/// </summary>
	public partial class UserLogin2Fields : TopMostForm
	{
        public UserLogin2Fields()
		{
            // The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

            // Appends the tool name to the designer title, so "Authentication" becomes "
            // Authentication - " followed by the tool name.
            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);
            Icon = Resources.StandardIcon;

            // The designer disables the "New" group, so this handler is the only thing that makes
            // the new name and password fields editable.
            cb_ChangeAfterWrite.CheckedChanged += CheckedChanged;

            // Starts at None so that FormClosing blocks any close that did not come from a button
            // or from validation.
            DialogResult = DialogResult.None;

            TopLevel = true;
		}

        /// <summary>
        /// Sealing the override means the constructor's assignment to Text cannot dispatch into a
        /// derived class's override.
        /// </summary>
        public override sealed string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public string Message
        {
            get { return label_msg.Text; }
            set { label_msg.Text = value; }
        }

        public string OkButtonText
        {
            get { return BtOk.Text; }
            set { BtOk.Text = value; }
        }

        public string Username
		{
            get { return tb_username.Text; }
            set { tb_username.Text = value; }
		}

        public string Password
		{
            get { return tb_password.Text; }
            set { tb_password.Text = value; }
		}

        public string NewUsername
        {
            get { return tb_new_username.Text; }
            set { tb_new_username.Text = value; }
        }

        public string NewPassword
        {
            get { return tb_new_password.Text; }
            set { tb_new_password.Text = value; }
        }

        public bool ChangeAfterWrite
		{
            get { return cb_ChangeAfterWrite.Checked; }
            set { cb_ChangeAfterWrite.Checked = value; }            
		}

        /// <summary>
        /// The setter does nothing while SuppressGetAndCheckAfterWrite is true, so callers cannot
        /// uncheck the box while it is locked.
        /// </summary>
        public bool NoGetAndCheckAfterWrite
        {
            get { return cb_NoGetAndCheckAfterWrite.Checked; }
            set
            {
                if (!_suppressGetAndCheckAfterWrite)
                {
                    cb_NoGetAndCheckAfterWrite.Checked = value;
                }
            }            
        }

        private bool _suppressGetAndCheckAfterWrite = false;
        /// <summary>
        /// True checks the box and locks it against the NoGetAndCheckAfterWrite setter. False
        /// unchecks the box and unlocks it. The lock applies only to that property, not to the user
        /// clicking the checkbox.
        /// </summary>
        public bool SuppressGetAndCheckAfterWrite
        {
            get { return _suppressGetAndCheckAfterWrite; }
            set
            {
                _suppressGetAndCheckAfterWrite = value;
                cb_NoGetAndCheckAfterWrite.Checked = value;
            }
        }

        public DeviceWriteData DeviceWriteData { get; set; }

		void UserLoginLoad(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Casts sender unconditionally, so this handler must only be attached to CheckBox events.
        /// </summary>
        void CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox) sender;
            groupBoxNew.Enabled = checkBox.Checked;
        }

        void UserLogin2FieldsFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling while the result is None keeps the dialog open until a button or
            // validation assigns a real result.
            if (DialogResult == DialogResult.None) // set in BtOkClick or initialized in ctor
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The OK button has already set the result to OK before this handler runs, so returning
        /// without changes accepts the dialog.
        /// </summary>
        void BtOkClick(object sender, EventArgs e)
        {
            if (cb_ChangeAfterWrite.Checked)
            {
                if (tb_new_username.Text == string.Empty || tb_new_password.Text == string.Empty)
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtEnterNewAdminNamePwd);
                    // Resetting the result to None keeps the dialog open so the user can fill in
                    // both new fields.
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Strength checks run only when write data is supplied and UseData is set; otherwise
            // OK is accepted as is.
            if ((DeviceWriteData != null) && (DeviceWriteData.UseData))
            {
                if (DeviceWriteData.StrengthChecker)
                {
                    // Each non-empty config password must pass PasswordStrength with MinLength,
                    // and if one password is set the other must be set too. For example, with an
                    // admin password that passes and an empty user password, the code reaches the
                    // "define secure password" error.
                    if ((DeviceWriteData.AdminPassword != string.Empty) || (DeviceWriteData.UserPassword != string.Empty))
                    {
                        // there is a Admin or User password in the write config fields
                        if (DeviceWriteData.AdminPassword != string.Empty)
                        {
                            // but these may not fit in short device, so check whether Admin password is strong enough
                            if (!Checks.PasswordStrength(DeviceWriteData.AdminPassword, (int)DeviceWriteData.MinLength, 1, 1, 1, 1))
                            {
                                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorConfigAdminPasswordInsecure);
                                // Closes the dialog with No instead of OK and records in
                                // DeviceWriteData which field failed the check.
                                DialogResult = DialogResult.No;
                                DeviceWriteData.StrengthCheckerFieldFailed = DeviceWriteData.StrengthCheckerFieldFailed_Values.AdminPassword;
                                return;
                            }
                            // but then we MUST have a secure user password too
                            if (DeviceWriteData.UserPassword == string.Empty)
                            {
                                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorDefineSecurePassword);
                                DialogResult = DialogResult.No;
                                return;
                            }
                        }
                        if (DeviceWriteData.UserPassword != string.Empty)
                        {
                            // but these may not fit in short device, so check whether User password is strong enough
                            if (!Checks.PasswordStrength(DeviceWriteData.UserPassword, (int)DeviceWriteData.MinLength, 1, 1, 1, 1))
                            {
                                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorConfigUserPasswordInsecure);
                                DialogResult = DialogResult.No;
                                DeviceWriteData.StrengthCheckerFieldFailed = DeviceWriteData.StrengthCheckerFieldFailed_Values.UserPassword;
                                return;
                            }
                            // but then we MUST have a secure admin password too
                            if (DeviceWriteData.AdminPassword == string.Empty)
                            {
                                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorDefineSecurePassword);
                                DialogResult = DialogResult.No;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // When neither config password is set, the current password typed into
                        // this dialog is checked against the same rule instead.
                        if (!Checks.PasswordStrength(tb_password.Text, (int)DeviceWriteData.MinLength, 1, 1, 1, 1))
                        {    
                            MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorDefineSecurePassword);
                            DialogResult = DialogResult.No;
                            return;
                        }
                    }
                }
            }
        }                                  
	}
}
