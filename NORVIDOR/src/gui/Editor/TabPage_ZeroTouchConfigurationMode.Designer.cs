namespace NORVIDOR.gui.Editor
{
    partial class TabPage_ZeroTouchConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAutoProvisioning = new System.Windows.Forms.GroupBox();
            this.label_SwitchIsInDHCP_Mode = new System.Windows.Forms.Label();
            this.comboBox_ZeroTouchConfigurationMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ipAddressControl_ZeroTouch_IpAddr = new System.Windows.Forms.TextBox();
            this.btn_edit_ZeroTouch_IpAddr = new System.Windows.Forms.Button();
            this.master_ip_setup_ZeroTouch_IpAddr = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_ip_setup_ZeroTouch_Mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxAutoProvisioning.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAutoProvisioning
            // 
            this.groupBoxAutoProvisioning.Controls.Add(this.label_SwitchIsInDHCP_Mode);
            this.groupBoxAutoProvisioning.Controls.Add(this.comboBox_ZeroTouchConfigurationMode);
            this.groupBoxAutoProvisioning.Controls.Add(this.label1);
            this.groupBoxAutoProvisioning.Controls.Add(this.ipAddressControl_ZeroTouch_IpAddr);
            this.groupBoxAutoProvisioning.Controls.Add(this.btn_edit_ZeroTouch_IpAddr);
            this.groupBoxAutoProvisioning.Controls.Add(this.master_ip_setup_ZeroTouch_IpAddr);
            this.groupBoxAutoProvisioning.Controls.Add(this.master_ip_setup_ZeroTouch_Mode);
            this.groupBoxAutoProvisioning.Controls.Add(this.label8);
            this.groupBoxAutoProvisioning.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAutoProvisioning.Name = "groupBoxAutoProvisioning";
            this.groupBoxAutoProvisioning.Size = new System.Drawing.Size(607, 116);
            this.groupBoxAutoProvisioning.TabIndex = 4;
            this.groupBoxAutoProvisioning.TabStop = false;
            this.groupBoxAutoProvisioning.Text = "Zero Touch Configuration";
            // 
            // label_SwitchIsInDHCP_Mode
            // 
            this.label_SwitchIsInDHCP_Mode.ForeColor = System.Drawing.Color.Red;
            this.label_SwitchIsInDHCP_Mode.Location = new System.Drawing.Point(269, 73);
            this.label_SwitchIsInDHCP_Mode.Name = "label_SwitchIsInDHCP_Mode";
            this.label_SwitchIsInDHCP_Mode.Size = new System.Drawing.Size(315, 32);
            this.label_SwitchIsInDHCP_Mode.TabIndex = 154;
            this.label_SwitchIsInDHCP_Mode.Text = _switchIsInDHCPMode;
            this.label_SwitchIsInDHCP_Mode.Visible = false;
            // 
            // comboBox_ZeroTouchConfigurationMode
            // 
            this.comboBox_ZeroTouchConfigurationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ZeroTouchConfigurationMode.FormattingEnabled = true;
            this.comboBox_ZeroTouchConfigurationMode.Location = new System.Drawing.Point(272, 22);
            this.comboBox_ZeroTouchConfigurationMode.Name = "comboBox_ZeroTouchConfigurationMode";
            this.comboBox_ZeroTouchConfigurationMode.Size = new System.Drawing.Size(231, 21);
            this.comboBox_ZeroTouchConfigurationMode.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 23);
            this.label1.TabIndex = 153;
            this.label1.Text = "Zero Touch Configuration Mode:";
            // 
            // ipAddressControl_ZeroTouch_IpAddr
            // 
            this.ipAddressControl_ZeroTouch_IpAddr.Location = new System.Drawing.Point(272, 50);
            this.ipAddressControl_ZeroTouch_IpAddr.MaxLength = 14;
            this.ipAddressControl_ZeroTouch_IpAddr.Name = "ipAddressControl_ZeroTouch_IpAddr";
            this.ipAddressControl_ZeroTouch_IpAddr.ReadOnly = true;
            this.ipAddressControl_ZeroTouch_IpAddr.Size = new System.Drawing.Size(231, 20);
            this.ipAddressControl_ZeroTouch_IpAddr.TabIndex = 30;
            // 
            // btn_edit_ZeroTouch_IpAddr
            // 
            this.btn_edit_ZeroTouch_IpAddr.Location = new System.Drawing.Point(509, 48);
            this.btn_edit_ZeroTouch_IpAddr.Name = "btn_edit_ZeroTouch_IpAddr";
            this.btn_edit_ZeroTouch_IpAddr.Size = new System.Drawing.Size(75, 23);
            this.btn_edit_ZeroTouch_IpAddr.TabIndex = 40;
            this.btn_edit_ZeroTouch_IpAddr.Text = "Edit";
            this.btn_edit_ZeroTouch_IpAddr.Click += new System.EventHandler(this.btn_edit_ZeroTouch_IpAddr_Click);
            // 
            // master_ip_setup_ZeroTouch_IpAddr
            // 
            this.master_ip_setup_ZeroTouch_IpAddr.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_ZeroTouch_IpAddr.Enabled = false;
            this.master_ip_setup_ZeroTouch_IpAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_ip_setup_ZeroTouch_IpAddr.Location = new System.Drawing.Point(17, 47);
            this.master_ip_setup_ZeroTouch_IpAddr.Name = "master_ip_setup_ZeroTouch_IpAddr";
            this.master_ip_setup_ZeroTouch_IpAddr.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ZeroTouch_IpAddr.TabIndex = 20;
            this.master_ip_setup_ZeroTouch_IpAddr.UseVisualStyleBackColor = false;
            this.master_ip_setup_ZeroTouch_IpAddr.Visible = false;
            // 
            // master_ip_setup_ZeroTouch_Mode
            // 
            this.master_ip_setup_ZeroTouch_Mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_ip_setup_ZeroTouch_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_ip_setup_ZeroTouch_Mode.Location = new System.Drawing.Point(17, 19);
            this.master_ip_setup_ZeroTouch_Mode.Name = "master_ip_setup_ZeroTouch_Mode";
            this.master_ip_setup_ZeroTouch_Mode.Size = new System.Drawing.Size(16, 24);
            this.master_ip_setup_ZeroTouch_Mode.TabIndex = 0;
            this.master_ip_setup_ZeroTouch_Mode.UseVisualStyleBackColor = false;
            this.master_ip_setup_ZeroTouch_Mode.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(48, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(218, 23);
            this.label8.TabIndex = 41;
            this.label8.Text = "Controller IP Address:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_ZeroTouchConfiguration
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxAutoProvisioning);
            this.Name = "TabPage_ZeroTouchConfiguration";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(633, 608);
            this.groupBoxAutoProvisioning.ResumeLayout(false);
            this.groupBoxAutoProvisioning.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAutoProvisioning;
        private common.MasterCheckBox master_ip_setup_ZeroTouch_IpAddr;
        private common.MasterCheckBox master_ip_setup_ZeroTouch_Mode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ipAddressControl_ZeroTouch_IpAddr;
        private System.Windows.Forms.Button btn_edit_ZeroTouch_IpAddr;
        private System.Windows.Forms.ComboBox comboBox_ZeroTouchConfigurationMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_SwitchIsInDHCP_Mode;
    }
}
