namespace NORVIDOR.gui.Editor
{
    partial class TabPage_DHCPRelayAgent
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_dhcp_relay_filter = new System.Windows.Forms.CheckBox();
            this.master_dhcp_relay_filter = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_dhcp_relay_circuit_id_user_addon = new System.Windows.Forms.Label();
            this.tb_dhcp_relay_circuit_id_user_addon = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_dhcp_relay_circuit_id_user = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_circuit_id_vlanid = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_circuit_id_mac = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_circuit_id_no = new System.Windows.Forms.CheckBox();
            this.master_dhcp_relay_circuit_id = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_dhcp_relay_remote_id_user_addon = new System.Windows.Forms.Label();
            this.tb_dhcp_relay_remote_id_user_addon = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_dhcp_relay_remote_id_user = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_remote_id_vlanid = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_remote_id_mac = new System.Windows.Forms.CheckBox();
            this.cb_dhcp_relay_remote_id_no = new System.Windows.Forms.CheckBox();
            this.master_dhcp_relay_remote_id = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_dhcp_relay_global_enabled = new System.Windows.Forms.CheckBox();
            this.master_dhcp_relay_global_enabled = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridDhcpRelayPortTable = new NORVIDOR.gui.common.FWFGrid();
            this.master_mstp_mstp_config_table = new NORVIDOR.gui.common.MasterCheckBox();
            this.btnShowState = new System.Windows.Forms.Button();
            this.label_errorstate = new System.Windows.Forms.Label();
            this.label_errorstate2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblDHCP_Reenable_Comment = new System.Windows.Forms.Label();
            this.lblReenableDHCPSnooping = new System.Windows.Forms.Label();
            this.master_dhcp_snoop_re_enable_time = new NORVIDOR.gui.common.MasterCheckBox();
            this.nb_DCHP_Reenable_seconds = new NORVIDOR.gui.common.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_dhcp_snooping = new System.Windows.Forms.CheckBox();
            this.master_dhcp_snooping = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_filter);
            this.groupBox1.Controls.Add(this.master_dhcp_relay_filter);
            this.groupBox1.Controls.Add(this.label_dhcp_relay_circuit_id_user_addon);
            this.groupBox1.Controls.Add(this.tb_dhcp_relay_circuit_id_user_addon);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_circuit_id_user);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_circuit_id_vlanid);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_circuit_id_mac);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_circuit_id_no);
            this.groupBox1.Controls.Add(this.master_dhcp_relay_circuit_id);
            this.groupBox1.Controls.Add(this.label_dhcp_relay_remote_id_user_addon);
            this.groupBox1.Controls.Add(this.tb_dhcp_relay_remote_id_user_addon);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_remote_id_user);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_remote_id_vlanid);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_remote_id_mac);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_remote_id_no);
            this.groupBox1.Controls.Add(this.master_dhcp_relay_remote_id);
            this.groupBox1.Controls.Add(this.cb_dhcp_relay_global_enabled);
            this.groupBox1.Controls.Add(this.master_dhcp_relay_global_enabled);
            this.groupBox1.Location = new System.Drawing.Point(8, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(736, 280);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DHCP Relay Agent - Global Setup";
            // 
            // cb_dhcp_relay_filter
            // 
            this.cb_dhcp_relay_filter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_dhcp_relay_filter.Location = new System.Drawing.Point(43, 46);
            this.cb_dhcp_relay_filter.Name = "cb_dhcp_relay_filter";
            this.cb_dhcp_relay_filter.Size = new System.Drawing.Size(205, 20);
            this.cb_dhcp_relay_filter.TabIndex = 3;
            this.cb_dhcp_relay_filter.Text = "Filter original Client DHCP request:";
            this.cb_dhcp_relay_filter.UseVisualStyleBackColor = true;
            // 
            // master_dhcp_relay_filter
            // 
            this.master_dhcp_relay_filter.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_relay_filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_relay_filter.Location = new System.Drawing.Point(6, 42);
            this.master_dhcp_relay_filter.Name = "master_dhcp_relay_filter";
            this.master_dhcp_relay_filter.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_relay_filter.TabIndex = 2;
            this.master_dhcp_relay_filter.UseVisualStyleBackColor = false;
            this.master_dhcp_relay_filter.Visible = false;
            // 
            // label_dhcp_relay_circuit_id_user_addon
            // 
            this.label_dhcp_relay_circuit_id_user_addon.AutoSize = true;
            this.label_dhcp_relay_circuit_id_user_addon.Location = new System.Drawing.Point(464, 252);
            this.label_dhcp_relay_circuit_id_user_addon.Name = "label_dhcp_relay_circuit_id_user_addon";
            this.label_dhcp_relay_circuit_id_user_addon.Size = new System.Drawing.Size(71, 13);
            this.label_dhcp_relay_circuit_id_user_addon.TabIndex = 14;
            this.label_dhcp_relay_circuit_id_user_addon.Text = "(0...{0} chars)";
            // 
            // tb_dhcp_relay_circuit_id_user_addon
            // 
            this.tb_dhcp_relay_circuit_id_user_addon.Location = new System.Drawing.Point(234, 248);
            this.tb_dhcp_relay_circuit_id_user_addon.Name = "tb_dhcp_relay_circuit_id_user_addon";
            this.tb_dhcp_relay_circuit_id_user_addon.Size = new System.Drawing.Size(224, 20);
            this.tb_dhcp_relay_circuit_id_user_addon.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 183);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Circuit ID:";
            // 
            // cb_dhcp_relay_circuit_id_user
            // 
            this.cb_dhcp_relay_circuit_id_user.AutoSize = true;
            this.cb_dhcp_relay_circuit_id_user.Location = new System.Drawing.Point(122, 250);
            this.cb_dhcp_relay_circuit_id_user.Name = "cb_dhcp_relay_circuit_id_user";
            this.cb_dhcp_relay_circuit_id_user.Size = new System.Drawing.Size(86, 17);
            this.cb_dhcp_relay_circuit_id_user.TabIndex = 14;
            this.cb_dhcp_relay_circuit_id_user.Text = "User defined";
            this.cb_dhcp_relay_circuit_id_user.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_circuit_id_vlanid
            // 
            this.cb_dhcp_relay_circuit_id_vlanid.AutoSize = true;
            this.cb_dhcp_relay_circuit_id_vlanid.Location = new System.Drawing.Point(122, 227);
            this.cb_dhcp_relay_circuit_id_vlanid.Name = "cb_dhcp_relay_circuit_id_vlanid";
            this.cb_dhcp_relay_circuit_id_vlanid.Size = new System.Drawing.Size(68, 17);
            this.cb_dhcp_relay_circuit_id_vlanid.TabIndex = 13;
            this.cb_dhcp_relay_circuit_id_vlanid.Text = "VLAN-ID";
            this.cb_dhcp_relay_circuit_id_vlanid.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_circuit_id_mac
            // 
            this.cb_dhcp_relay_circuit_id_mac.AutoSize = true;
            this.cb_dhcp_relay_circuit_id_mac.Location = new System.Drawing.Point(122, 204);
            this.cb_dhcp_relay_circuit_id_mac.Name = "cb_dhcp_relay_circuit_id_mac";
            this.cb_dhcp_relay_circuit_id_mac.Size = new System.Drawing.Size(74, 17);
            this.cb_dhcp_relay_circuit_id_mac.TabIndex = 12;
            this.cb_dhcp_relay_circuit_id_mac.Text = "Host MAC";
            this.cb_dhcp_relay_circuit_id_mac.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_circuit_id_no
            // 
            this.cb_dhcp_relay_circuit_id_no.AutoSize = true;
            this.cb_dhcp_relay_circuit_id_no.Location = new System.Drawing.Point(122, 181);
            this.cb_dhcp_relay_circuit_id_no.Name = "cb_dhcp_relay_circuit_id_no";
            this.cb_dhcp_relay_circuit_id_no.Size = new System.Drawing.Size(62, 17);
            this.cb_dhcp_relay_circuit_id_no.TabIndex = 11;
            this.cb_dhcp_relay_circuit_id_no.Text = "Port No";
            this.cb_dhcp_relay_circuit_id_no.UseVisualStyleBackColor = true;
            // 
            // master_dhcp_relay_circuit_id
            // 
            this.master_dhcp_relay_circuit_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_relay_circuit_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_relay_circuit_id.Location = new System.Drawing.Point(6, 177);
            this.master_dhcp_relay_circuit_id.Name = "master_dhcp_relay_circuit_id";
            this.master_dhcp_relay_circuit_id.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_relay_circuit_id.TabIndex = 10;
            this.master_dhcp_relay_circuit_id.UseVisualStyleBackColor = false;
            this.master_dhcp_relay_circuit_id.Visible = false;
            // 
            // label_dhcp_relay_remote_id_user_addon
            // 
            this.label_dhcp_relay_remote_id_user_addon.AutoSize = true;
            this.label_dhcp_relay_remote_id_user_addon.Location = new System.Drawing.Point(464, 147);
            this.label_dhcp_relay_remote_id_user_addon.Name = "label_dhcp_relay_remote_id_user_addon";
            this.label_dhcp_relay_remote_id_user_addon.Size = new System.Drawing.Size(71, 13);
            this.label_dhcp_relay_remote_id_user_addon.TabIndex = 7;
            this.label_dhcp_relay_remote_id_user_addon.Text = "(0...{0} chars)";
            // 
            // tb_dhcp_relay_remote_id_user_addon
            // 
            this.tb_dhcp_relay_remote_id_user_addon.Location = new System.Drawing.Point(234, 143);
            this.tb_dhcp_relay_remote_id_user_addon.Name = "tb_dhcp_relay_remote_id_user_addon";
            this.tb_dhcp_relay_remote_id_user_addon.Size = new System.Drawing.Size(224, 20);
            this.tb_dhcp_relay_remote_id_user_addon.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Remote ID:";
            // 
            // cb_dhcp_relay_remote_id_user
            // 
            this.cb_dhcp_relay_remote_id_user.AutoSize = true;
            this.cb_dhcp_relay_remote_id_user.Location = new System.Drawing.Point(122, 145);
            this.cb_dhcp_relay_remote_id_user.Name = "cb_dhcp_relay_remote_id_user";
            this.cb_dhcp_relay_remote_id_user.Size = new System.Drawing.Size(86, 17);
            this.cb_dhcp_relay_remote_id_user.TabIndex = 8;
            this.cb_dhcp_relay_remote_id_user.Text = "User defined";
            this.cb_dhcp_relay_remote_id_user.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_remote_id_vlanid
            // 
            this.cb_dhcp_relay_remote_id_vlanid.AutoSize = true;
            this.cb_dhcp_relay_remote_id_vlanid.Location = new System.Drawing.Point(122, 122);
            this.cb_dhcp_relay_remote_id_vlanid.Name = "cb_dhcp_relay_remote_id_vlanid";
            this.cb_dhcp_relay_remote_id_vlanid.Size = new System.Drawing.Size(68, 17);
            this.cb_dhcp_relay_remote_id_vlanid.TabIndex = 7;
            this.cb_dhcp_relay_remote_id_vlanid.Text = "VLAN-ID";
            this.cb_dhcp_relay_remote_id_vlanid.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_remote_id_mac
            // 
            this.cb_dhcp_relay_remote_id_mac.AutoSize = true;
            this.cb_dhcp_relay_remote_id_mac.Location = new System.Drawing.Point(122, 99);
            this.cb_dhcp_relay_remote_id_mac.Name = "cb_dhcp_relay_remote_id_mac";
            this.cb_dhcp_relay_remote_id_mac.Size = new System.Drawing.Size(71, 17);
            this.cb_dhcp_relay_remote_id_mac.TabIndex = 6;
            this.cb_dhcp_relay_remote_id_mac.Text = "Port MAC";
            this.cb_dhcp_relay_remote_id_mac.UseVisualStyleBackColor = true;
            // 
            // cb_dhcp_relay_remote_id_no
            // 
            this.cb_dhcp_relay_remote_id_no.AutoSize = true;
            this.cb_dhcp_relay_remote_id_no.Location = new System.Drawing.Point(122, 76);
            this.cb_dhcp_relay_remote_id_no.Name = "cb_dhcp_relay_remote_id_no";
            this.cb_dhcp_relay_remote_id_no.Size = new System.Drawing.Size(62, 17);
            this.cb_dhcp_relay_remote_id_no.TabIndex = 5;
            this.cb_dhcp_relay_remote_id_no.Text = "Port No";
            this.cb_dhcp_relay_remote_id_no.UseVisualStyleBackColor = true;
            // 
            // master_dhcp_relay_remote_id
            // 
            this.master_dhcp_relay_remote_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_relay_remote_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_relay_remote_id.Location = new System.Drawing.Point(6, 72);
            this.master_dhcp_relay_remote_id.Name = "master_dhcp_relay_remote_id";
            this.master_dhcp_relay_remote_id.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_relay_remote_id.TabIndex = 4;
            this.master_dhcp_relay_remote_id.UseVisualStyleBackColor = false;
            this.master_dhcp_relay_remote_id.Visible = false;
            // 
            // cb_dhcp_relay_global_enabled
            // 
            this.cb_dhcp_relay_global_enabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_dhcp_relay_global_enabled.Location = new System.Drawing.Point(43, 23);
            this.cb_dhcp_relay_global_enabled.Name = "cb_dhcp_relay_global_enabled";
            this.cb_dhcp_relay_global_enabled.Size = new System.Drawing.Size(205, 17);
            this.cb_dhcp_relay_global_enabled.TabIndex = 1;
            this.cb_dhcp_relay_global_enabled.Text = "DHCP Relay Agent global enable:";
            this.cb_dhcp_relay_global_enabled.UseVisualStyleBackColor = true;
            // 
            // master_dhcp_relay_global_enabled
            // 
            this.master_dhcp_relay_global_enabled.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_relay_global_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_relay_global_enabled.Location = new System.Drawing.Point(6, 19);
            this.master_dhcp_relay_global_enabled.Name = "master_dhcp_relay_global_enabled";
            this.master_dhcp_relay_global_enabled.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_relay_global_enabled.TabIndex = 0;
            this.master_dhcp_relay_global_enabled.UseVisualStyleBackColor = false;
            this.master_dhcp_relay_global_enabled.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridDhcpRelayPortTable);
            this.groupBox2.Controls.Add(this.master_mstp_mstp_config_table);
            this.groupBox2.Location = new System.Drawing.Point(8, 393);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 237);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DHCP Relay Agent - Port Setup";
            // 
            // gridDhcpRelayPortTable
            // 
            this.gridDhcpRelayPortTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDhcpRelayPortTable.DefaultEditCell = false;
            this.gridDhcpRelayPortTable.Location = new System.Drawing.Point(33, 19);
            this.gridDhcpRelayPortTable.Name = "gridDhcpRelayPortTable";
            this.gridDhcpRelayPortTable.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridDhcpRelayPortTable.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridDhcpRelayPortTable.Size = new System.Drawing.Size(697, 212);
            this.gridDhcpRelayPortTable.SortedColumnName = "";
            this.gridDhcpRelayPortTable.TabIndex = 0;
            this.gridDhcpRelayPortTable.TabStop = true;
            this.gridDhcpRelayPortTable.ToolTipText = "";
            // 
            // master_mstp_mstp_config_table
            // 
            this.master_mstp_mstp_config_table.BackColor = System.Drawing.SystemColors.Control;
            this.master_mstp_mstp_config_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_mstp_mstp_config_table.Location = new System.Drawing.Point(6, 19);
            this.master_mstp_mstp_config_table.Name = "master_mstp_mstp_config_table";
            this.master_mstp_mstp_config_table.Size = new System.Drawing.Size(16, 24);
            this.master_mstp_mstp_config_table.TabIndex = 3;
            this.master_mstp_mstp_config_table.UseVisualStyleBackColor = false;
            this.master_mstp_mstp_config_table.Visible = false;
            // 
            // btnShowState
            // 
            this.btnShowState.Location = new System.Drawing.Point(53, 636);
            this.btnShowState.Name = "btnShowState";
            this.btnShowState.Size = new System.Drawing.Size(175, 23);
            this.btnShowState.TabIndex = 0;
            this.btnShowState.Text = "Show DHCP Relay Agent State";
            this.btnShowState.UseVisualStyleBackColor = true;
            this.btnShowState.Click += new System.EventHandler(this.BtnShowStateClick);
            // 
            // label_errorstate
            // 
            this.label_errorstate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_errorstate.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate.Location = new System.Drawing.Point(251, 641);
            this.label_errorstate.Name = "label_errorstate";
            this.label_errorstate.Size = new System.Drawing.Size(458, 13);
            this.label_errorstate.TabIndex = 2;
            this.label_errorstate.Text = "DHCP RELAY CONFIGURATION ERROR - Press state button to show details";
            this.label_errorstate.Visible = false;
            // 
            // label_errorstate2
            // 
            this.label_errorstate2.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label_errorstate2.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate2.Location = new System.Drawing.Point(234, 640);
            this.label_errorstate2.Name = "label_errorstate2";
            this.label_errorstate2.Size = new System.Drawing.Size(28, 13);
            this.label_errorstate2.TabIndex = 3;
            this.label_errorstate2.Text = "\uF0AC";
            this.label_errorstate2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblDHCP_Reenable_Comment);
            this.groupBox3.Controls.Add(this.lblReenableDHCPSnooping);
            this.groupBox3.Controls.Add(this.master_dhcp_snoop_re_enable_time);
            this.groupBox3.Controls.Add(this.nb_DCHP_Reenable_seconds);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cb_dhcp_snooping);
            this.groupBox3.Controls.Add(this.master_dhcp_snooping);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(736, 93);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "DHCP Snooping";
            // 
            // lblDHCP_Reenable_Comment
            // 
            this.lblDHCP_Reenable_Comment.Location = new System.Drawing.Point(306, 55);
            this.lblDHCP_Reenable_Comment.Name = "lblDHCP_Reenable_Comment";
            this.lblDHCP_Reenable_Comment.Size = new System.Drawing.Size(252, 17);
            this.lblDHCP_Reenable_Comment.TabIndex = 66;
            this.lblDHCP_Reenable_Comment.Text = "(1…60000, 0 disables re-enable function) [0]";
            this.lblDHCP_Reenable_Comment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReenableDHCPSnooping
            // 
            this.lblReenableDHCPSnooping.Location = new System.Drawing.Point(43, 51);
            this.lblReenableDHCPSnooping.Name = "lblReenableDHCPSnooping";
            this.lblReenableDHCPSnooping.Size = new System.Drawing.Size(177, 35);
            this.lblReenableDHCPSnooping.TabIndex = 64;
            this.lblReenableDHCPSnooping.Text = "Re-enable time for DHCP Snooping Disabled ports (seconds)";
            this.lblReenableDHCPSnooping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_dhcp_snoop_re_enable_time
            // 
            this.master_dhcp_snoop_re_enable_time.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_snoop_re_enable_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_snoop_re_enable_time.Location = new System.Drawing.Point(6, 51);
            this.master_dhcp_snoop_re_enable_time.Name = "master_dhcp_snoop_re_enable_time";
            this.master_dhcp_snoop_re_enable_time.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_snoop_re_enable_time.TabIndex = 65;
            this.master_dhcp_snoop_re_enable_time.UseVisualStyleBackColor = false;
            this.master_dhcp_snoop_re_enable_time.Visible = false;
            // 
            // nb_DCHP_Reenable_seconds
            // 
            this.nb_DCHP_Reenable_seconds.Location = new System.Drawing.Point(234, 54);
            this.nb_DCHP_Reenable_seconds.MaxValue = 0;
            this.nb_DCHP_Reenable_seconds.MinValue = 0;
            this.nb_DCHP_Reenable_seconds.Name = "nb_DCHP_Reenable_seconds";
            this.nb_DCHP_Reenable_seconds.Size = new System.Drawing.Size(66, 20);
            this.nb_DCHP_Reenable_seconds.TabIndex = 63;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(274, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(419, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "Applies only for ports with Link Type \'Userport\' or \'Userport with active Loop Pro" +
    "tection\'\r\nIf a DHCP server is detected the Port will be disabled to state \'DHCP " +
    "snooping disabled\'";
            // 
            // cb_dhcp_snooping
            // 
            this.cb_dhcp_snooping.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_dhcp_snooping.Location = new System.Drawing.Point(43, 23);
            this.cb_dhcp_snooping.Name = "cb_dhcp_snooping";
            this.cb_dhcp_snooping.Size = new System.Drawing.Size(205, 17);
            this.cb_dhcp_snooping.TabIndex = 1;
            this.cb_dhcp_snooping.Text = "DHCP Snooping enable:";
            this.cb_dhcp_snooping.UseVisualStyleBackColor = true;
            // 
            // master_dhcp_snooping
            // 
            this.master_dhcp_snooping.BackColor = System.Drawing.SystemColors.Control;
            this.master_dhcp_snooping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dhcp_snooping.Location = new System.Drawing.Point(6, 19);
            this.master_dhcp_snooping.Name = "master_dhcp_snooping";
            this.master_dhcp_snooping.Size = new System.Drawing.Size(16, 24);
            this.master_dhcp_snooping.TabIndex = 0;
            this.master_dhcp_snooping.UseVisualStyleBackColor = false;
            this.master_dhcp_snooping.Visible = false;
            // 
            // TabPage_DHCPRelayAgent
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label_errorstate);
            this.Controls.Add(this.label_errorstate2);
            this.Controls.Add(this.btnShowState);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_DHCPRelayAgent";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 667);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public enum ColumnOrder
        {
            No = 0,
            Description = 1,
            Name = 2,
            Role = 3,
            ServerIp1 = 4,
            ServerIp2 = 5,
            ServerIp3 = 6
        }
        
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_global_enabled;
        private common.MasterCheckBox master_dhcp_relay_global_enabled;
        private System.Windows.Forms.Label label_dhcp_relay_remote_id_user_addon;
        private System.Windows.Forms.TextBox tb_dhcp_relay_remote_id_user_addon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_remote_id_user;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_remote_id_mac;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_remote_id_no;
        private common.MasterCheckBox master_dhcp_relay_remote_id;
        private System.Windows.Forms.Label label_dhcp_relay_circuit_id_user_addon;
        private System.Windows.Forms.TextBox tb_dhcp_relay_circuit_id_user_addon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_circuit_id_user;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_circuit_id_mac;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_circuit_id_no;
        private common.MasterCheckBox master_dhcp_relay_circuit_id;
        private System.Windows.Forms.GroupBox groupBox2;
        private common.FWFGrid gridDhcpRelayPortTable;
        private common.MasterCheckBox master_mstp_mstp_config_table;
        private System.Windows.Forms.Button btnShowState;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_circuit_id_vlanid;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_remote_id_vlanid;
        private System.Windows.Forms.Label label_errorstate;
        private System.Windows.Forms.CheckBox cb_dhcp_relay_filter;
        private common.MasterCheckBox master_dhcp_relay_filter;
        private System.Windows.Forms.Label label_errorstate2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cb_dhcp_snooping;
        private common.MasterCheckBox master_dhcp_snooping;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDHCP_Reenable_Comment;
        private System.Windows.Forms.Label lblReenableDHCPSnooping;
        private common.MasterCheckBox master_dhcp_snoop_re_enable_time;
        private common.NumberBox nb_DCHP_Reenable_seconds;
    }
}
