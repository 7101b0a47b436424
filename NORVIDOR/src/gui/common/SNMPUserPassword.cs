/*
 * Shows an edit form for one SNMPv3 account and hands the result back through the user,
 * auth_password and privacy_password properties, which the caller reads after the form closes. The
 * constructor keeps the current values, and InitRules loads them into the text boxes and hides the
 * privacy controls when privacy is false. Save checks the entries before it writes all three
 * properties. Delete sets both passwords to "" and Cancel sets them to null, so the caller can
 * tell the outcomes apart by these values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
	public class SNMPUserPassword : Form
	{
		private string current_auth_password;

		private string current_privacy_password;

		private string current_user;

		private bool privacy;

		private IContainer components;

		private Panel panel1;

		private Label lb_snmp_priv_password;

		private Label lb_confirm_privacy_password;

		private Label lb_privacy_password;

		private UnifiedTextbox tb_snmp_confirm_privacy_password;

		private UnifiedTextbox tb_snmp_privacy_password;

		private Label label12;

		private Label lb_snmp_username;

		private UnifiedTextbox tb_snmp_user;

		private Label lb_snmp_auth_password;

		private Label lb_confirm_password;

		private Label lb_password;

		private Button bt_cancel;

		private Button bt_apply_password;

		private Button bt_delete_password;

		private UnifiedTextbox tb_snmp_confirm_auth_password;

		private UnifiedTextbox tb_snmp_auth_password;

		public string user { get; set; }

		public string auth_password { get; set; }

		public string privacy_password { get; set; }

		public SNMPUserPassword(string current_auth_password, string current_privacy_password, string currentuser, bool privacy)
		{
			InitializeComponent();
			this.current_auth_password = current_auth_password;
			this.current_privacy_password = current_privacy_password;
			this.current_user = currentuser;
			this.privacy = privacy;
			base.Text = string.Format("Edit SNMPv3 account", base.Text, Resources.ToolName);
			// The label templates hold {0} and {1} placeholders, so with 8 and 32 the text becomes
			// "(8...32 chars, ...)"; these bounds match MaxLength in InitRules and the minimum
			// checked on save.
			lb_snmp_auth_password.Text = string.Format(lb_snmp_auth_password.Text, 8, 32);
			lb_snmp_priv_password.Text = string.Format(lb_snmp_priv_password.Text, 8, 32);
			lb_snmp_username.Text = string.Format(lb_snmp_username.Text, 32);
			InitRules();
		}

		private void InitRules()
		{
			tb_snmp_auth_password.MaxLength = 32;
			tb_snmp_confirm_auth_password.MaxLength = 32;
			tb_snmp_privacy_password.MaxLength = 32;
			tb_snmp_confirm_privacy_password.MaxLength = 32;
			tb_snmp_user.MaxLength = 32;
			tb_snmp_auth_password.Text = current_auth_password;
			tb_snmp_confirm_auth_password.Text = current_auth_password;
			tb_snmp_privacy_password.Text = current_privacy_password;
			tb_snmp_confirm_privacy_password.Text = current_privacy_password;
			tb_snmp_user.Text = current_user;
			// The hidden privacy boxes are still filled with current_privacy_password, so saving
			// still compares them and returns that value.
			if (!privacy)
			{
				lb_confirm_privacy_password.Visible = false;
				lb_privacy_password.Visible = false;
				lb_snmp_priv_password.Visible = false;
				tb_snmp_privacy_password.Visible = false;
				tb_snmp_confirm_privacy_password.Visible = false;
			}
		}

		private void bt_apply_password_Click(object sender, EventArgs e)
		{
			// Both match checks run before the length checks. A length of 0 is accepted, so an
			// empty password skips the 8-character minimum, while "abc" (3 characters) is
			// rejected.
			if (tb_snmp_auth_password.Text != tb_snmp_confirm_auth_password.Text)
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticAuth);
				return;
			}
			if (tb_snmp_privacy_password.Text != tb_snmp_confirm_privacy_password.Text)
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorPasswordNotIdenticEncr);
				return;
			}
			if (tb_snmp_auth_password.TextLength != 0 && tb_snmp_auth_password.TextLength < 8)
			{
				MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueMinCharAuth, 8));
				return;
			}
			if (tb_snmp_privacy_password.TextLength != 0 && tb_snmp_privacy_password.TextLength < 8)
			{
				MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueMinCharPrivacy, 8));
				return;
			}
			// The properties are written only after every check has passed, so a rejected entry
			// leaves them unchanged and keeps the form open.
			auth_password = tb_snmp_auth_password.Text;
			privacy_password = tb_snmp_privacy_password.Text;
			user = tb_snmp_user.Text;
			Close();
		}

		private void bt_delete_password_Click(object sender, EventArgs e)
		{
			// Choosing Cancel in the warning keeps the form open. On OK, only the passwords are
			// cleared, and user keeps whatever value it already had.
			if (MessageBox.Show(ResourcesMessageBox.mbtWarningDeleteSNMP, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)
			{
				auth_password = "";
				privacy_password = "";
				Close();
			}
		}

		/// <summary>
		/// Because this button is also the form's CancelButton, pressing Escape runs this handler
		/// as well.
		/// </summary>
		private void bt_cancel_Click(object sender, EventArgs e)
		{
			auth_password = null;
			privacy_password = null;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is set to the save button, so pressing Enter goes through the same
		/// validation in bt_apply_password_Click.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SNMPUserPassword));
			panel1 = new Panel();
			lb_snmp_priv_password = new Label();
			lb_confirm_privacy_password = new Label();
			lb_privacy_password = new Label();
			tb_snmp_confirm_privacy_password = new UnifiedTextbox(components);
			tb_snmp_privacy_password = new UnifiedTextbox(components);
			label12 = new Label();
			lb_snmp_username = new Label();
			tb_snmp_user = new UnifiedTextbox(components);
			lb_snmp_auth_password = new Label();
			lb_confirm_password = new Label();
			lb_password = new Label();
			bt_cancel = new Button();
			bt_apply_password = new Button();
			bt_delete_password = new Button();
			tb_snmp_confirm_auth_password = new UnifiedTextbox(components);
			tb_snmp_auth_password = new UnifiedTextbox(components);
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(lb_snmp_priv_password);
			panel1.Controls.Add(lb_confirm_privacy_password);
			panel1.Controls.Add(lb_privacy_password);
			panel1.Controls.Add(tb_snmp_confirm_privacy_password);
			panel1.Controls.Add(tb_snmp_privacy_password);
			panel1.Controls.Add(label12);
			panel1.Controls.Add(lb_snmp_username);
			panel1.Controls.Add(tb_snmp_user);
			panel1.Controls.Add(lb_snmp_auth_password);
			panel1.Controls.Add(lb_confirm_password);
			panel1.Controls.Add(lb_password);
			panel1.Controls.Add(bt_cancel);
			panel1.Controls.Add(bt_apply_password);
			panel1.Controls.Add(bt_delete_password);
			panel1.Controls.Add(tb_snmp_confirm_auth_password);
			panel1.Controls.Add(tb_snmp_auth_password);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(687, 181);
			panel1.TabIndex = 62;
			// 
			// lb_snmp_priv_password
			// 
			lb_snmp_priv_password.Location = new Point(392, 91);
			lb_snmp_priv_password.Name = "lb_snmp_priv_password";
			lb_snmp_priv_password.RightToLeft = RightToLeft.No;
			lb_snmp_priv_password.Size = new Size(285, 23);
			lb_snmp_priv_password.TabIndex = 77;
			lb_snmp_priv_password.Text = "({0}...{1} chars, leavy empty to use Auth. password)";
			lb_snmp_priv_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lb_confirm_privacy_password
			// 
			lb_confirm_privacy_password.Location = new Point(9, 116);
			lb_confirm_privacy_password.Name = "lb_confirm_privacy_password";
			lb_confirm_privacy_password.Size = new Size(143, 23);
			lb_confirm_privacy_password.TabIndex = 76;
			lb_confirm_privacy_password.Text = "Confirm Privacy Password:";
			lb_confirm_privacy_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lb_privacy_password
			// 
			lb_privacy_password.Location = new Point(9, 90);
			lb_privacy_password.Name = "lb_privacy_password";
			lb_privacy_password.Size = new Size(104, 23);
			lb_privacy_password.TabIndex = 75;
			lb_privacy_password.Text = "Privacy Password:";
			lb_privacy_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tb_snmp_confirm_privacy_password
			// 
			tb_snmp_confirm_privacy_password.HEXonly = false;
			tb_snmp_confirm_privacy_password.IsEmptyAllowed = true;
			tb_snmp_confirm_privacy_password.IsPassword = true;
			tb_snmp_confirm_privacy_password.IsSpaceAllowed = false;
			tb_snmp_confirm_privacy_password.Location = new Point(153, 117);
			tb_snmp_confirm_privacy_password.Name = "tb_snmp_confirm_privacy_password";
			tb_snmp_confirm_privacy_password.PasswordChar = '*';
			tb_snmp_confirm_privacy_password.ShowToolTip = false;
			tb_snmp_confirm_privacy_password.Size = new Size(233, 20);
			tb_snmp_confirm_privacy_password.TabIndex = 66;
			tb_snmp_confirm_privacy_password.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_snmp_confirm_privacy_password.ValidateOnTextChanged = false;
			// 
			// tb_snmp_privacy_password
			// 
			tb_snmp_privacy_password.HEXonly = false;
			tb_snmp_privacy_password.IsEmptyAllowed = true;
			tb_snmp_privacy_password.IsPassword = true;
			tb_snmp_privacy_password.IsSpaceAllowed = false;
			tb_snmp_privacy_password.Location = new Point(153, 91);
			tb_snmp_privacy_password.Name = "tb_snmp_privacy_password";
			tb_snmp_privacy_password.PasswordChar = '*';
			tb_snmp_privacy_password.ShowToolTip = false;
			tb_snmp_privacy_password.Size = new Size(233, 20);
			tb_snmp_privacy_password.TabIndex = 65;
			tb_snmp_privacy_password.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_snmp_privacy_password.ValidateOnTextChanged = false;
			// 
			// label12
			// 
			label12.Location = new Point(11, 10);
			label12.Name = "label12";
			label12.Size = new Size(77, 23);
			label12.TabIndex = 73;
			label12.Text = "Username:";
			label12.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lb_snmp_username
			// 
			lb_snmp_username.Location = new Point(392, 11);
			lb_snmp_username.Name = "lb_snmp_username";
			lb_snmp_username.RightToLeft = RightToLeft.No;
			lb_snmp_username.Size = new Size(285, 23);
			lb_snmp_username.TabIndex = 74;
			lb_snmp_username.Text = "(max {0} chars, empty username will disable account)";
			lb_snmp_username.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tb_snmp_user
			// 
			tb_snmp_user.HEXonly = false;
			tb_snmp_user.IsEmptyAllowed = true;
			tb_snmp_user.IsPassword = false;
			tb_snmp_user.IsSpaceAllowed = false;
			tb_snmp_user.Location = new Point(153, 13);
			tb_snmp_user.Name = "tb_snmp_user";
			tb_snmp_user.ShowToolTip = false;
			tb_snmp_user.Size = new Size(233, 20);
			tb_snmp_user.TabIndex = 62;
			tb_snmp_user.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_snmp_user.ValidateOnTextChanged = false;
			// 
			// lb_snmp_auth_password
			// 
			lb_snmp_auth_password.Location = new Point(392, 39);
			lb_snmp_auth_password.Name = "lb_snmp_auth_password";
			lb_snmp_auth_password.RightToLeft = RightToLeft.No;
			lb_snmp_auth_password.Size = new Size(285, 23);
			lb_snmp_auth_password.TabIndex = 72;
			lb_snmp_auth_password.Text = "({0}...{1} chars, empty password will disable account)";
			lb_snmp_auth_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lb_confirm_password
			// 
			lb_confirm_password.Location = new Point(9, 64);
			lb_confirm_password.Name = "lb_confirm_password";
			lb_confirm_password.Size = new Size(132, 23);
			lb_confirm_password.TabIndex = 71;
			lb_confirm_password.Text = "Confirm Auth. Password:";
			lb_confirm_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lb_password
			// 
			lb_password.Location = new Point(9, 38);
			lb_password.Name = "lb_password";
			lb_password.Size = new Size(89, 23);
			lb_password.TabIndex = 70;
			lb_password.Text = "Auth. Password:";
			lb_password.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// bt_cancel
			// 
			bt_cancel.DialogResult = DialogResult.Cancel;
			bt_cancel.Location = new Point(297, 147);
			bt_cancel.Name = "bt_cancel";
			bt_cancel.Size = new Size(113, 23);
			bt_cancel.TabIndex = 68;
			bt_cancel.Text = "Cancel";
			bt_cancel.UseVisualStyleBackColor = true;
			bt_cancel.Click += new EventHandler(bt_cancel_Click);
			// 
			// bt_apply_password
			// 
			bt_apply_password.Location = new Point(93, 147);
			bt_apply_password.Name = "bt_apply_password";
			bt_apply_password.Size = new Size(113, 23);
			bt_apply_password.TabIndex = 67;
			bt_apply_password.Text = "Save Account";
			bt_apply_password.UseVisualStyleBackColor = true;
			bt_apply_password.Click += new EventHandler(bt_apply_password_Click);
			// 
			// bt_delete_password
			// 
			bt_delete_password.Location = new Point(501, 147);
			bt_delete_password.Name = "bt_delete_password";
			bt_delete_password.Size = new Size(113, 23);
			bt_delete_password.TabIndex = 69;
			bt_delete_password.Text = "Delete Account";
			bt_delete_password.UseVisualStyleBackColor = true;
			bt_delete_password.Click += new EventHandler(bt_delete_password_Click);
			// 
			// tb_snmp_confirm_auth_password
			// 
			tb_snmp_confirm_auth_password.HEXonly = false;
			tb_snmp_confirm_auth_password.IsEmptyAllowed = true;
			tb_snmp_confirm_auth_password.IsPassword = true;
			tb_snmp_confirm_auth_password.IsSpaceAllowed = false;
			tb_snmp_confirm_auth_password.Location = new Point(153, 65);
			tb_snmp_confirm_auth_password.Name = "tb_snmp_confirm_auth_password";
			tb_snmp_confirm_auth_password.PasswordChar = '*';
			tb_snmp_confirm_auth_password.ShowToolTip = false;
			tb_snmp_confirm_auth_password.Size = new Size(233, 20);
			tb_snmp_confirm_auth_password.TabIndex = 64;
			tb_snmp_confirm_auth_password.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_snmp_confirm_auth_password.ValidateOnTextChanged = false;
			// 
			// tb_snmp_auth_password
			// 
			tb_snmp_auth_password.HEXonly = false;
			tb_snmp_auth_password.IsEmptyAllowed = true;
			tb_snmp_auth_password.IsPassword = true;
			tb_snmp_auth_password.IsSpaceAllowed = false;
			tb_snmp_auth_password.Location = new Point(153, 39);
			tb_snmp_auth_password.Name = "tb_snmp_auth_password";
			tb_snmp_auth_password.PasswordChar = '*';
			tb_snmp_auth_password.ShowToolTip = false;
			tb_snmp_auth_password.Size = new Size(233, 20);
			tb_snmp_auth_password.TabIndex = 63;
			tb_snmp_auth_password.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			tb_snmp_auth_password.ValidateOnTextChanged = false;
			// 
			// SNMPUserPassword
			// 
			AcceptButton = bt_apply_password;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = bt_cancel;
			ClientSize = new Size(687, 181);
			Controls.Add(panel1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "SNMPUserPassword";
			Text = "Form1";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
