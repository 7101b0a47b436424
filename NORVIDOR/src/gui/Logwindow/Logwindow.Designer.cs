namespace NORVIDOR.gui.Logwindow
{
    partial class Logwindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows-Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logwindow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cb_autoClose = new System.Windows.Forms.CheckBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.richTextBox_logMessages = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.cb_autoClose);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.richTextBox_logMessages);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 344);
            this.panel1.TabIndex = 9;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Location = new System.Drawing.Point(290, 291);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // cb_autoClose
            // 
            this.cb_autoClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cb_autoClose.Checked = true;
            this.cb_autoClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_autoClose.Location = new System.Drawing.Point(474, 273);
            this.cb_autoClose.Name = "cb_autoClose";
            this.cb_autoClose.Size = new System.Drawing.Size(244, 64);
            this.cb_autoClose.TabIndex = 11;
            this.cb_autoClose.Text = "Close this dialog box automatically if action has finished without any warning or" +
    " failure";
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Enabled = false;
            this.btn_Close.Location = new System.Drawing.Point(377, 291);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 10;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // richTextBox_logMessages
            // 
            this.richTextBox_logMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_logMessages.DetectUrls = false;
            this.richTextBox_logMessages.Location = new System.Drawing.Point(8, 8);
            this.richTextBox_logMessages.Name = "richTextBox_logMessages";
            this.richTextBox_logMessages.ReadOnly = true;
            this.richTextBox_logMessages.Size = new System.Drawing.Size(727, 259);
            this.richTextBox_logMessages.TabIndex = 9;
            this.richTextBox_logMessages.Text = "";
            this.richTextBox_logMessages.WordWrap = false;
            // 
            // Logwindow
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(742, 344);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(758, 380);
            this.Name = "Logwindow";
            this.Text = "Log Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Logwindow_FormClosing);
            this.Load += new System.EventHandler(this.Logwindow_Load);
            this.LocationChanged += new System.EventHandler(this.Logwindow_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Logwindow_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.CheckBox cb_autoClose;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.RichTextBox richTextBox_logMessages;
    }
}
