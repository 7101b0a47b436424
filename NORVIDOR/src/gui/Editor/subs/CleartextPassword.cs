/*
 * Dialog that collects a cleartext password, which the caller reads from ClearTextPassword after
 * OK. If the caller runs UseStrengthPassword first, OK checks the password's strength and keeps
 * the dialog open until the check passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.gui.common;

using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs {
    public class CleartextPassword : Form {
        // for optional checking of password strength
        private bool checkPasswordStrength;
        private byte MinLength;
        private string Who;

        private IContainer components;
        private Panel panel1;
        private Label label_password_strength_checker;
        private Button btn_Cancel;
        private Button btn_OK;
        private Label label2;
        private UnifiedTextbox tb_ClearTextPassword;
        private Label label1;

        // give back password to caller
        public string ClearTextPassword {
            get {
                return this.tb_ClearTextPassword.Text;
            }
        }

        // activate password strengh checking
        public void UseStrengthPassword(string labelText, byte minLength, string who) {
            // Must be called before the dialog is shown so that the label and flag are in place
            // when OK is pressed.
            this.checkPasswordStrength = true;
            this.label_password_strength_checker.Text = labelText;
            this.label_password_strength_checker.Visible = true;
            this.MinLength = minLength;
            this.Who = who;
            // For example, minLength 8 gives "(8...14 chars)". The upper bound of 14 matches the
            // textbox MaxLength.
            this.label2.Text = string.Format("({0}...14 chars)", minLength);
        }

        public CleartextPassword() {
            InitializeComponent();

            this.label_password_strength_checker.Visible = false;
            // Fills the {0} placeholder in the designer text with the allowed special characters,
            // once and before any strength label text replaces it.
            this.label_password_strength_checker.Text = string.Format(this.label_password_strength_checker.Text, ResourcesGlobal.Text_Allowed_Chars);
        }

        /// <summary>
        /// btn_OK has no DialogResult of its own, so setting it here is the only way OK closes the
        /// form.
        /// </summary>
        void BtnOkClick(object sender, EventArgs e) {
            if(this.checkPasswordStrength) { // if activated, perform strength check and show OK only if strength is ok
                if(!Checks.PasswordStrength(this.tb_ClearTextPassword.Text, (int)this.MinLength, 1, 1, 1, 1)) {
                    // Who is inserted into the warning. DialogResult stays unset, so the dialog
                    // remains open for another try.
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorPasswordStrength, this.Who));
                    return;
                }
                this.DialogResult = DialogResult.OK;
            } else {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.panel1 = new Panel();
            this.label_password_strength_checker = new Label();
            this.btn_Cancel = new Button();
            this.btn_OK = new Button();
            this.label2 = new Label();
            this.tb_ClearTextPassword = new UnifiedTextbox(this.components);
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label_password_strength_checker);
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.btn_OK);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tb_ClearTextPassword);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(548, 120);
            this.panel1.TabIndex = 45;
            //
            // label_password_strength_checker
            //
            this.label_password_strength_checker.Location = new Point(124, 36);
            this.label_password_strength_checker.Name = "label_password_strength_checker";
            this.label_password_strength_checker.Size = new Size(407, 49);
            this.label_password_strength_checker.TabIndex = 50;
            this.label_password_strength_checker.Text = "Passwort strength checker requirements:\r\n8...14 characters with at least 1 lower letter (a-z), 1 upper letter (A-Z), \r\n1 digit (0-9) and 1 special character ({0})";
            this.label_password_strength_checker.Visible = false;
            //
            // btn_Cancel
            //
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(277, 87);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.TabIndex = 48;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            //
            // btn_OK
            //
            this.btn_OK.Location = new Point(196, 87);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 23);
            this.btn_OK.TabIndex = 49;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.BtnOkClick);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(412, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "(1...14 chars)";
            //
            // tb_ClearTextPassword
            //
            this.tb_ClearTextPassword.HEXonly = false;
            this.tb_ClearTextPassword.IsEmptyAllowed = false;
            this.tb_ClearTextPassword.IsPassword = false;
            this.tb_ClearTextPassword.IsSpaceAllowed = false;
            this.tb_ClearTextPassword.Location = new Point(124, 11);
            this.tb_ClearTextPassword.MaxLength = 14;
            this.tb_ClearTextPassword.Name = "tb_ClearTextPassword";
            this.tb_ClearTextPassword.ShowToolTip = false;
            this.tb_ClearTextPassword.Size = new Size(282, 20);
            this.tb_ClearTextPassword.TabIndex = 46;
            this.tb_ClearTextPassword.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_ClearTextPassword.ValidateOnTextChanged = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Cleartext Password:";
            //
            // CleartextPassword
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(548, 120);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CleartextPassword";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cleartext Password";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
