/*
 * Modal, top-most dialog that asks for a password twice and closes only with Cancel or with OK on
 * matching entries. It starts with DialogResult None, and the closing handler refuses to close
 * while the result is still None. The OK button sets OK, and BtOkClick sets it back to None on a
 * mismatch, which keeps the dialog open. Enabling CheckStrengthPassword adds a strength check when
 * focus leaves the first box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using NORVIDOR.gui.common;
using RalreTra.Controller;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;


namespace NORVIDOR.gui.common
{
	#region class PasswordConfirm

	public class PasswordConfirm : TopMostForm
	{
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Label LabelMsg;
		private Button BtnCancel;
		private Button BtOk;
		private UnifiedTextbox TbConfirmPassword;
		private UnifiedTextbox TbPassword;
		private Label LabelConfirmPassword;
		private Label LabelPassword;

		#region Constructor

		public PasswordConfirm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

            // Must follow InitializeComponent: base.Text is then the designer title "Password",
            // which gives " Password - " followed by the tool name.
            this.Text = string.Format(" {0} - {1}", base.Text, Resources.ToolName);
            this.Icon = Resources.StandardIcon;
			this.TbPassword.MaxLength =14;
			this.TbConfirmPassword.MaxLength = 14;
			this.DialogResult = DialogResult.None; // muss hier gesetzt werden, da sonst standardmässig DialogResult.OK kommt

            this.TopLevel = true;
		}

		#endregion

		#region Events

		#region PasswordConfirmFormClosing
		
		void PasswordConfirmFormClosing(object sender, FormClosingEventArgs e)
		{
			// Blocks any close attempt until a button has set a result; BtnCancel sets Cancel
			// through its DialogResult, and BtOk sets OK before BtOkClick runs.
			if(DialogResult == DialogResult.None)
			{
				e.Cancel =true;
			}
		}
		
		#endregion
		
		#region BtOkClick
		
		void BtOkClick(object sender, EventArgs e)
		{
			// Ordinal string comparison; on a mismatch the OK result set by the button is
			// withdrawn, so the closing handler keeps the form open and focus returns to the
			// confirm box.
			if(TbPassword.Text != TbConfirmPassword.Text)
			{
				DialogResult = DialogResult.None;
				MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorPasswordNotIdentic);
				TbConfirmPassword.SelectAll();
				TbConfirmPassword.Focus();
			}
		}

		#endregion
		
		#endregion

		#region Properties

		/// <summary>
		/// Public wrapper, damit die Property des Parent mit Control.Text überdeckt wird
		/// </summary>
		public override sealed string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		private bool checkStrengthPassword;
		public bool CheckStrengthPassword
		{
		    get { return checkStrengthPassword; ;}
		    set 
		    {
		        checkStrengthPassword = value;
						
				// Each assignment of true adds one subscription and each false removes one, so the
				// check runs once for every true assignment not yet undone.
				if(checkStrengthPassword)
					this.TbPassword.Validating += new System.ComponentModel.CancelEventHandler(PasswordStrengthCheck);
				else
					this.TbPassword.Validating -= new System.ComponentModel.CancelEventHandler(PasswordStrengthCheck);
		    }
		}

		private byte passwordLengthStrengthChecker = 8;
		public byte PasswordLengthStrengthChecker
		{
			get { return passwordLengthStrengthChecker; }
			set { passwordLengthStrengthChecker = value; }
		}
		
        public string Message
        {
            get { return LabelMsg.Text; }
            set { LabelMsg.Text = value; }
        }
        public string OkButtonText
        {
            get { return BtOk.Text; }
            set { BtOk.Text = value; }
        }
        public string PasswordLabel
        {
            set { LabelPassword.Text = value; }
        }
        public string Password
        {
            get { return TbPassword.Text; }
            set { TbPassword.Text = value; }
        }
        public string ConfirmPasswordLabel
        {
            set { LabelConfirmPassword.Text = value; }
        }
        public string ConfirmPassword
        {
            get { return TbConfirmPassword.Text; }
            set { TbConfirmPassword.Text = value; }
        }

		#endregion
		
		
		#region methods
	
		private void PasswordStrengthCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting e.Cancel keeps focus in the password box until the check passes; Cancel
            // still works because BtnCancel has CausesValidation set to false.
            if (Checks.PasswordStrength(((TextBox)sender).Text, PasswordLengthStrengthChecker, 1, 1, 1, 1) == false)
            {
                e.Cancel = true;
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorPasswordStrength1);
                ((TextBox)sender).SelectAll();
                ((TextBox)sender).Focus();
            }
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
		/// AcceptButton makes Enter run BtOkClick and CancelButton makes Escape close with Cancel;
		/// the FormClosing subscription made here is what enforces the DialogResult gate.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordConfirm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.LabelMsg = new System.Windows.Forms.Label();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtOk = new System.Windows.Forms.Button();
			this.TbConfirmPassword = new UnifiedTextbox(this.components);
			this.TbPassword = new UnifiedTextbox(this.components);
			this.LabelConfirmPassword = new System.Windows.Forms.Label();
			this.LabelPassword = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.LabelMsg);
			this.panel1.Controls.Add(this.BtnCancel);
			this.panel1.Controls.Add(this.BtOk);
			this.panel1.Controls.Add(this.TbConfirmPassword);
			this.panel1.Controls.Add(this.TbPassword);
			this.panel1.Controls.Add(this.LabelConfirmPassword);
			this.panel1.Controls.Add(this.LabelPassword);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(292, 154);
			this.panel1.TabIndex = 5;
			// 
			// LabelMsg
			// 
			this.LabelMsg.Location = new System.Drawing.Point(10, 10);
			this.LabelMsg.Name = "LabelMsg";
			this.LabelMsg.Size = new System.Drawing.Size(272, 32);
			this.LabelMsg.TabIndex = 11;
			this.LabelMsg.Text = "Please enter password:";
			this.LabelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BtnCancel
			// 
			this.BtnCancel.CausesValidation = false;
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(155, 122);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(104, 23);
			this.BtnCancel.TabIndex = 10;
			this.BtnCancel.Text = "Cancel";
			// 
			// BtOk
			// 
			this.BtOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtOk.Location = new System.Drawing.Point(34, 122);
			this.BtOk.Name = "BtOk";
			this.BtOk.Size = new System.Drawing.Size(104, 23);
			this.BtOk.TabIndex = 9;
			this.BtOk.Text = "Ok";
			this.BtOk.Click += new System.EventHandler(this.BtOkClick);
			// 
			// TbConfirmPassword
			// 
			this.TbConfirmPassword.HEXonly = false;
			this.TbConfirmPassword.IsEmptyAllowed = true;
			this.TbConfirmPassword.IsPassword = true;
			this.TbConfirmPassword.IsSpaceAllowed = false;
			this.TbConfirmPassword.Location = new System.Drawing.Point(126, 82);
			this.TbConfirmPassword.Name = "TbConfirmPassword";
			this.TbConfirmPassword.PasswordChar = '*';
			this.TbConfirmPassword.ShowToolTip = false;
			this.TbConfirmPassword.Size = new System.Drawing.Size(128, 20);
			this.TbConfirmPassword.TabIndex = 7;
			this.TbConfirmPassword.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.TbConfirmPassword.ValidateOnTextChanged = false;
			// 
			// TbPassword
			// 
			this.TbPassword.HEXonly = false;
			this.TbPassword.IsEmptyAllowed = true;
			this.TbPassword.IsPassword = true;
			this.TbPassword.IsSpaceAllowed = false;
			this.TbPassword.Location = new System.Drawing.Point(126, 50);
			this.TbPassword.Name = "TbPassword";
			this.TbPassword.PasswordChar = '*';
			this.TbPassword.ShowToolTip = false;
			this.TbPassword.Size = new System.Drawing.Size(128, 20);
			this.TbPassword.TabIndex = 5;
			this.TbPassword.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.TbPassword.ValidateOnTextChanged = false;
			// 
			// LabelConfirmPassword
			// 
			this.LabelConfirmPassword.Location = new System.Drawing.Point(28, 82);
			this.LabelConfirmPassword.Name = "LabelConfirmPassword";
			this.LabelConfirmPassword.Size = new System.Drawing.Size(102, 23);
			this.LabelConfirmPassword.TabIndex = 8;
			this.LabelConfirmPassword.Text = "Confirm password:";
			this.LabelConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelPassword
			// 
			this.LabelPassword.Location = new System.Drawing.Point(28, 50);
			this.LabelPassword.Name = "LabelPassword";
			this.LabelPassword.Size = new System.Drawing.Size(102, 23);
			this.LabelPassword.TabIndex = 6;
			this.LabelPassword.Text = "Password:";
			this.LabelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PasswordConfirm
			// 
			this.AcceptButton = this.BtOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(292, 154);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PasswordConfirm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordConfirmFormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}

	#endregion
	
}
