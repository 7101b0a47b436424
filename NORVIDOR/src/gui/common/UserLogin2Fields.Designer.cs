namespace NORVIDOR.gui.common
{
    using System.Windows.Forms;

    partial class UserLogin2Fields
    {
        private Panel panel1;
        private GroupBox groupBoxWrite;
        private Label label_RebootAction;
        private CheckBox cb_NoGetAndCheckAfterWrite;
        private Button BtOk;
        private Button BtnCancel;
        private GroupBox groupBoxNew;
        private Label label4;
        private Label label3;
        private UnifiedTextbox tb_new_username;
        private UnifiedTextbox tb_new_password;
        private GroupBox groupBoxCurrent;
        private UnifiedTextbox tb_password;
        private UnifiedTextbox tb_username;
        private Label label2;
        private Label label1;
        private CheckBox cb_ChangeAfterWrite;
        private Label label_msg;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogin2Fields));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxWrite = new System.Windows.Forms.GroupBox();
            this.label_RebootAction = new System.Windows.Forms.Label();
            this.cb_NoGetAndCheckAfterWrite = new System.Windows.Forms.CheckBox();
            this.BtOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.groupBoxNew = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_new_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_new_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.groupBoxCurrent = new System.Windows.Forms.GroupBox();
            this.tb_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_ChangeAfterWrite = new System.Windows.Forms.CheckBox();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBoxWrite.SuspendLayout();
            this.groupBoxNew.SuspendLayout();
            this.groupBoxCurrent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxWrite);
            this.panel1.Controls.Add(this.groupBoxNew);
            this.panel1.Controls.Add(this.groupBoxCurrent);
            this.panel1.Controls.Add(this.cb_ChangeAfterWrite);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 370);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxWrite
            // 
            this.groupBoxWrite.Controls.Add(this.label_RebootAction);
            this.groupBoxWrite.Controls.Add(this.cb_NoGetAndCheckAfterWrite);
            this.groupBoxWrite.Controls.Add(this.BtOk);
            this.groupBoxWrite.Controls.Add(this.BtnCancel);
            this.groupBoxWrite.Location = new System.Drawing.Point(12, 259);
            this.groupBoxWrite.Name = "groupBoxWrite";
            this.groupBoxWrite.Size = new System.Drawing.Size(305, 99);
            this.groupBoxWrite.TabIndex = 8;
            this.groupBoxWrite.TabStop = false;
            this.groupBoxWrite.Text = "Write Config to Device";
            // 
            // label_RebootAction
            // 
            this.label_RebootAction.AutoSize = true;
            this.label_RebootAction.Location = new System.Drawing.Point(22, 44);
            this.label_RebootAction.Name = "label_RebootAction";
            this.label_RebootAction.Size = new System.Drawing.Size(179, 13);
            this.label_RebootAction.TabIndex = 3;
            this.label_RebootAction.Text = "Reboot Action is set on page \'Agent\'";
            this.label_RebootAction.Visible = false;
            // 
            // cb_NoGetAndCheckAfterWrite
            // 
            this.cb_NoGetAndCheckAfterWrite.Location = new System.Drawing.Point(6, 19);
            this.cb_NoGetAndCheckAfterWrite.Name = "cb_NoGetAndCheckAfterWrite";
            this.cb_NoGetAndCheckAfterWrite.Size = new System.Drawing.Size(287, 28);
            this.cb_NoGetAndCheckAfterWrite.TabIndex = 0;
            this.cb_NoGetAndCheckAfterWrite.Text = "Don\'t read back Config after writing Device";
            // 
            // BtOk
            // 
            this.BtOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtOk.Location = new System.Drawing.Point(39, 70);
            this.BtOk.Name = "BtOk";
            this.BtOk.Size = new System.Drawing.Size(104, 23);
            this.BtOk.TabIndex = 1;
            this.BtOk.Text = "Update Firmware";
            this.BtOk.Click += new System.EventHandler(this.BtOkClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(159, 70);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(104, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            // 
            // groupBoxNew
            // 
            this.groupBoxNew.Controls.Add(this.label4);
            this.groupBoxNew.Controls.Add(this.label3);
            this.groupBoxNew.Controls.Add(this.tb_new_username);
            this.groupBoxNew.Controls.Add(this.tb_new_password);
            this.groupBoxNew.Enabled = false;
            this.groupBoxNew.Location = new System.Drawing.Point(12, 171);
            this.groupBoxNew.Name = "groupBoxNew";
            this.groupBoxNew.Size = new System.Drawing.Size(305, 82);
            this.groupBoxNew.TabIndex = 7;
            this.groupBoxNew.TabStop = false;
            this.groupBoxNew.Text = "New";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Admin Name:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "Admin Password:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_new_username
            // 
            this.tb_new_username.HEXonly = false;
            this.tb_new_username.IsEmptyAllowed = true;
            this.tb_new_username.IsPassword = false;
            this.tb_new_username.IsSpaceAllowed = false;
            this.tb_new_username.Location = new System.Drawing.Point(145, 17);
            this.tb_new_username.Name = "tb_new_username";
            this.tb_new_username.ShowToolTip = false;
            this.tb_new_username.Size = new System.Drawing.Size(128, 20);
            this.tb_new_username.TabIndex = 0;
            this.tb_new_username.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_new_username.ValidateOnTextChanged = false;
            // 
            // tb_new_password
            // 
            this.tb_new_password.HEXonly = false;
            this.tb_new_password.IsEmptyAllowed = true;
            this.tb_new_password.IsPassword = true;
            this.tb_new_password.IsSpaceAllowed = false;
            this.tb_new_password.Location = new System.Drawing.Point(145, 49);
            this.tb_new_password.Name = "tb_new_password";
            this.tb_new_password.PasswordChar = '*';
            this.tb_new_password.ShowToolTip = false;
            this.tb_new_password.Size = new System.Drawing.Size(128, 20);
            this.tb_new_password.TabIndex = 1;
            this.tb_new_password.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_new_password.ValidateOnTextChanged = false;
            // 
            // groupBoxCurrent
            // 
            this.groupBoxCurrent.Controls.Add(this.tb_password);
            this.groupBoxCurrent.Controls.Add(this.tb_username);
            this.groupBoxCurrent.Controls.Add(this.label2);
            this.groupBoxCurrent.Controls.Add(this.label1);
            this.groupBoxCurrent.Location = new System.Drawing.Point(12, 40);
            this.groupBoxCurrent.Name = "groupBoxCurrent";
            this.groupBoxCurrent.Size = new System.Drawing.Size(305, 82);
            this.groupBoxCurrent.TabIndex = 5;
            this.groupBoxCurrent.TabStop = false;
            this.groupBoxCurrent.Text = "Current";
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
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "Admin Password:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Admin Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ChangeAfterWrite
            // 
            this.cb_ChangeAfterWrite.Location = new System.Drawing.Point(12, 128);
            this.cb_ChangeAfterWrite.Name = "cb_ChangeAfterWrite";
            this.cb_ChangeAfterWrite.Size = new System.Drawing.Size(304, 37);
            this.cb_ChangeAfterWrite.TabIndex = 6;
            this.cb_ChangeAfterWrite.Text = "Admin-Name/Password changes after writing Device";
            // 
            // label_msg
            // 
            this.label_msg.Location = new System.Drawing.Point(12, 12);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(302, 32);
            this.label_msg.TabIndex = 9;
            this.label_msg.Text = "Please enter Name and Password for Admin or User Account.";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserLogin2Fields
            // 
            this.AcceptButton = this.BtOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(328, 370);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserLogin2Fields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authentication";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLogin2FieldsFormClosing);
            this.Load += new System.EventHandler(this.UserLoginLoad);
            this.panel1.ResumeLayout(false);
            this.groupBoxWrite.ResumeLayout(false);
            this.groupBoxWrite.PerformLayout();
            this.groupBoxNew.ResumeLayout(false);
            this.groupBoxNew.PerformLayout();
            this.groupBoxCurrent.ResumeLayout(false);
            this.groupBoxCurrent.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
