/*
 * Shows a modal dialog that asks for an admin name and password and a maximum count of
 * simultaneous devices. Both buttons end the dialog by setting DialogResult. The FormClosing
 * handler refuses to close while DialogResult is still None. Read parses the number box into
 * _max_threads, and the caller then reads Username, Password and Max_Threads.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

#endregion

namespace NORVIDOR.gui.common
{
    public class UserLoginConfigRead : TopMostForm
    {
        #region Fields

        private Button btnRead;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox3;
        private NumberBox nb_max_threads;
        private Panel panel1;
        private Label label7;
        private GroupBox groupBoxCurrent;
        private UnifiedTextbox tb_password;
        private UnifiedTextbox tb_username;
        private Label label2;
        private Label label1;
        private Label label_msg;
        /// <summary>
        /// Holds the value captured when Read is clicked; 10 matches the default shown in the
        /// number box and its label.
        /// </summary>
        private int _max_threads = 10;

        #endregion Fields

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="UserLoginConfigRead" /> class.
        /// </summary>
        public UserLoginConfigRead()
        {
            InitializeComponent();
            // The designer has already set Text to "Authentication", so the title becomes "
            // Authentication - " followed by the tool name, with a leading space.
            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);
            // Replaces the icon that the designer loaded from the form's resource file.
            Icon = Resources.StandardIcon;
            DialogResult = DialogResult.None;
            // Set here because the designer leaves both bounds at 0; the label shows the range
            // (1...100) [10].
            nb_max_threads.MinValue = 1;
            nb_max_threads.MaxValue = 100;
            // Matches the starting value of _max_threads, so pressing Read without editing the box
            // stores 10 again.
            nb_max_threads.Text = "10";
            // The dialog has no control box, so closing is blocked until a button has set
            // DialogResult; DialogResult.None keeps the form open.
            FormClosing += UserLoginConfigRead_FormClosing;
            TopLevel = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///   Gets or sets the text associated with this control.
        /// </summary>
        /// <returns> The text associated with this control. </returns>
        public sealed override string Text
        {
            // Passes straight through to Form.Text. Sealing it stops a subclass from changing what
            // the constructor's assignment does.
            get { return base.Text; }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Replaces the prompt above the account fields; the label is fixed at 302 by 32 pixels.
        /// </summary>
        public string Message
        {
            get { return label_msg.Text; }
            set { label_msg.Text = value; }
        }

        /// <summary>
        /// The setter writes only to the box; the getter returns the value stored by the last Read
        /// click, so a set value is not returned until Read is pressed.
        /// </summary>
        public int Max_Threads
        {
            get { return _max_threads; }
            set { nb_max_threads.Text = value.ToString(); }
        }

        /// <summary>
        /// Reads the textbox live, so unlike Max_Threads the value reflects any edit, even after
        /// Cancel.
        /// </summary>
        public string Username
        {
            get { return tb_username.Text; }
            set { tb_username.Text = value; }
        }

        /// <summary>
        /// The box masks input with '*' because IsPassword is set, but this getter returns the
        /// plain text.
        /// </summary>
        public string Password
        {
            get { return tb_password.Text; }
            set { tb_password.Text = value; }
        }

        #endregion Properties

        private void UserLoginConfigRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text keeps the dialog open and asks for a valid number.
            int maxThreads;
            if (!int.TryParse(nb_max_threads.Text, out maxThreads))
            {
                MessageBox.Show(this, "Please enter a valid number.", Text);
                // btnRead's own DialogResult of OK is copied to the form before Click runs, so
                // resetting it to None here is what keeps the dialog open.
                DialogResult = DialogResult.None;
                return;
            }
            _max_threads = maxThreads;
            // Setting DialogResult closes the modal dialog and passes FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves _max_threads at the value stored by the last successful Read.
            DialogResult = DialogResult.Cancel;
        }

        #region Methods

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLoginConfigRead));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nb_max_threads = new NORVIDOR.gui.common.NumberBox();
            this.groupBoxCurrent = new System.Windows.Forms.GroupBox();
            this.tb_password = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.tb_username = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxCurrent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBoxCurrent);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 215);
            this.panel1.TabIndex = 0;
            // 
            // btnRead
            // 
            this.btnRead.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRead.Location = new System.Drawing.Point(57, 185);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(104, 23);
            this.btnRead.TabIndex = 14;
            this.btnRead.Text = "Start Reading";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.nb_max_threads);
            this.groupBox3.Location = new System.Drawing.Point(17, 130);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(314, 49);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Maximum number of simultaneous devices";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(99, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 23);
            this.label7.TabIndex = 14;
            this.label7.Text = "(1...100) [10]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_max_threads
            // 
            this.nb_max_threads.Location = new System.Drawing.Point(7, 19);
            this.nb_max_threads.MaxValue = 0;
            this.nb_max_threads.MinValue = 0;
            this.nb_max_threads.Name = "nb_max_threads";
            this.nb_max_threads.Size = new System.Drawing.Size(81, 20);
            this.nb_max_threads.TabIndex = 2;
            // 
            // groupBoxCurrent
            // 
            this.groupBoxCurrent.Controls.Add(this.tb_password);
            this.groupBoxCurrent.Controls.Add(this.tb_username);
            this.groupBoxCurrent.Controls.Add(this.label2);
            this.groupBoxCurrent.Controls.Add(this.label1);
            this.groupBoxCurrent.Location = new System.Drawing.Point(17, 42);
            this.groupBoxCurrent.Name = "groupBoxCurrent";
            this.groupBoxCurrent.Size = new System.Drawing.Size(314, 82);
            this.groupBoxCurrent.TabIndex = 11;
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
            this.label_msg.Location = new System.Drawing.Point(14, 7);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(302, 32);
            this.label_msg.TabIndex = 12;
            this.label_msg.Text = "Please enter Name and Password for Admin Account.";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserLoginConfigRead
            // 
            this.AcceptButton = this.btnRead;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(345, 215);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserLoginConfigRead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authentication";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxCurrent.ResumeLayout(false);
            this.groupBoxCurrent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Methods
    }
}
