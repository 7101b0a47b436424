/*
 * A modal dialog that collects an admin name and password and a reboot-skip flag, which the caller
 * reads back through properties. The constructor resets DialogResult to None after the designer
 * setup. FormClosing then cancels any close while it stays None, so only the OK and Cancel
 * buttons, or Enter and Escape through AcceptButton and CancelButton, can end the dialog. With
 * ControlBox off, there is no title-bar close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;


namespace NORVIDOR.gui.common
{
	/// <summary>
	/// Modal admin login shown before a firmware update; the caller reads Username, Password and
	/// NoGetAndCheckAfterWrite after it closes with OK.
	/// </summary>
	public class UserLoginFirmware : TopMostForm
	{
		private Panel panel1;
		private GroupBox groupBoxWrite;
		private CheckBox cb_NoGetAndCheckAfterWrite;
		private Button BtOk;
		private Button BtnCancel;
		private GroupBox groupBoxCurrent;
		private UnifiedTextbox tb_password;
		private UnifiedTextbox tb_username;
		private Label label2;
		private Label label1;
		private Label label_msg;
		private System.ComponentModel.IContainer components;
		
		public UserLoginFirmware()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// The caption set in InitializeComponent ("Authentication") is wrapped with a leading
			// space and the tool name after a dash.
			this.Text = string.Format(" {0} - {1}", base.Text, Resources.ToolName);
            this.Icon = Resources.StandardIcon;
			// Starting from None lets the FormClosing handler refuse any close that did not come
			// from the OK or Cancel button.
			this.DialogResult = DialogResult.None; // muss hier gesetzt werden, da sonst standardmässig DialogResult.OK kommt
            this.TopLevel = true;
		}
		
		/// <summary>
        /// Public wrapper, damit die Property des Parent mit Control.Text überdeckt wird
        /// </summary>
        public override sealed string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }
		
        public string Message {
            get { return label_msg.Text; }
            set { label_msg.Text = value; }
        }
        public string OkButtonText {
            get { return BtOk.Text; }
            set { BtOk.Text = value; }
        }
		/// <summary>
		/// Both boxes have IsEmptyAllowed set and no check runs on OK, so Username and Password can
		/// come back as empty strings.
		/// </summary>
		public string Username{
			get { return tb_username.Text; }
			set { tb_username.Text = value;}
		}
		public string Password{
			get { return tb_password.Text;}
			set { tb_password.Text = value;}
		}



		/// <summary>
		/// True when the user ticked the box to skip waiting for the switch reboot after writing.
		/// </summary>
		public bool NoGetAndCheckAfterWrite {
			get { return cb_NoGetAndCheckAfterWrite.Checked; }
			set { cb_NoGetAndCheckAfterWrite.Checked = value; }
		}
		/// <summary>
		/// Blocks closing while DialogResult is still None; the two buttons set OK or Cancel, so
		/// only they can end the dialog.
		/// </summary>
		void UserLoginFirmwareFormClosing(object sender, FormClosingEventArgs e)
		{
			// Escape goes through CancelButton, which sets DialogResult to Cancel before closing,
			// so it passes this check.
			if(DialogResult == DialogResult.None)
			{
				e.Cancel =true;
			}
		}		
		
		/// <summary>
		/// Empty and not wired to BtOk.Click, so OK closes at once with no input check.
		/// </summary>
		void BtOkClick(object sender, EventArgs e)
		{
		}
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		
		
		/// <summary>
		/// Layout is suspended on the form, the panel and both group boxes before the controls are
		/// added, and resumed afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLoginFirmware));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBoxWrite = new System.Windows.Forms.GroupBox();
			this.cb_NoGetAndCheckAfterWrite = new System.Windows.Forms.CheckBox();
			this.BtOk = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.groupBoxCurrent = new System.Windows.Forms.GroupBox();
			this.tb_password = new UnifiedTextbox(this.components);
			this.tb_username = new UnifiedTextbox(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_msg = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.groupBoxWrite.SuspendLayout();
			this.groupBoxCurrent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBoxWrite);
			this.panel1.Controls.Add(this.groupBoxCurrent);
			this.panel1.Controls.Add(this.label_msg);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(377, 213);
			this.panel1.TabIndex = 0;
			// 
			// groupBoxWrite
			// 
			this.groupBoxWrite.Controls.Add(this.cb_NoGetAndCheckAfterWrite);
			this.groupBoxWrite.Controls.Add(this.BtOk);
			this.groupBoxWrite.Controls.Add(this.BtnCancel);
			this.groupBoxWrite.Location = new System.Drawing.Point(15, 123);
			this.groupBoxWrite.Name = "groupBoxWrite";
			this.groupBoxWrite.Size = new System.Drawing.Size(350, 82);
			this.groupBoxWrite.TabIndex = 6;
			this.groupBoxWrite.TabStop = false;
			this.groupBoxWrite.Text = "Update Firmware";
			// 
			// cb_NoGetAndCheckAfterWrite
			// 
			this.cb_NoGetAndCheckAfterWrite.Location = new System.Drawing.Point(6, 19);
			this.cb_NoGetAndCheckAfterWrite.Name = "cb_NoGetAndCheckAfterWrite";
			this.cb_NoGetAndCheckAfterWrite.Size = new System.Drawing.Size(338, 28);
			this.cb_NoGetAndCheckAfterWrite.TabIndex = 0;
			this.cb_NoGetAndCheckAfterWrite.Text = "Don't wait for switch reboot (use only for star topologies)";
			// 
			// BtOk
			// 
			this.BtOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtOk.Location = new System.Drawing.Point(60, 53);
			this.BtOk.Name = "BtOk";
			this.BtOk.Size = new System.Drawing.Size(104, 23);
			this.BtOk.TabIndex = 1;
			this.BtOk.Text = "Start Update";
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(180, 53);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(104, 23);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			// 
			// groupBoxCurrent
			// 
			this.groupBoxCurrent.Controls.Add(this.tb_password);
			this.groupBoxCurrent.Controls.Add(this.tb_username);
			this.groupBoxCurrent.Controls.Add(this.label2);
			this.groupBoxCurrent.Controls.Add(this.label1);
			this.groupBoxCurrent.Location = new System.Drawing.Point(15, 35);
			this.groupBoxCurrent.Name = "groupBoxCurrent";
			this.groupBoxCurrent.Size = new System.Drawing.Size(350, 82);
			this.groupBoxCurrent.TabIndex = 5;
			this.groupBoxCurrent.TabStop = false;
			this.groupBoxCurrent.Text = "Admin Account";
			// 
			// tb_password
			// 
			this.tb_password.HEXonly = false;
			this.tb_password.IsEmptyAllowed = true;
			this.tb_password.IsPassword = true;
			this.tb_password.IsSpaceAllowed = false;
			this.tb_password.Location = new System.Drawing.Point(142, 49);
			this.tb_password.Name = "tb_password";
			this.tb_password.PasswordChar = '*';
			this.tb_password.ShowToolTip = false;
			this.tb_password.Size = new System.Drawing.Size(128, 20);
			this.tb_password.TabIndex = 1;
			this.tb_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_password.ValidateOnTextChanged = false;
			// 
			// tb_username
			// 
			this.tb_username.HEXonly = false;
			this.tb_username.IsEmptyAllowed = true;
			this.tb_username.IsPassword = false;
			this.tb_username.IsSpaceAllowed = false;
			this.tb_username.Location = new System.Drawing.Point(142, 17);
			this.tb_username.Name = "tb_username";
			this.tb_username.ShowToolTip = false;
			this.tb_username.Size = new System.Drawing.Size(128, 20);
			this.tb_username.TabIndex = 0;
			this.tb_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_username.ValidateOnTextChanged = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Admin Password:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Admin Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_msg
			// 
			this.label_msg.Location = new System.Drawing.Point(15, 7);
			this.label_msg.Name = "label_msg";
			this.label_msg.Size = new System.Drawing.Size(344, 32);
			this.label_msg.TabIndex = 7;
			this.label_msg.Text = "Please enter Name and Password for Admin Account.";
			this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UserLoginFirmware
			// 
			this.AcceptButton = this.BtOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(377, 213);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UserLoginFirmware";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Authentication";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLoginFirmwareFormClosing);
			this.panel1.ResumeLayout(false);
			this.groupBoxWrite.ResumeLayout(false);
			this.groupBoxCurrent.ResumeLayout(false);
			this.groupBoxCurrent.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
