namespace NORVIDOR.gui.Editor
{
    partial class TabPage_Discovery
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2_lldp_Message_Tx_Holdtime_Multiplier = new System.Windows.Forms.Label();
            this.label2_lldp_Message_Tx_Interval = new System.Windows.Forms.Label();
            this.nb_lldp_Message_Tx_Holdtime_Multiplier = new NORVIDOR.gui.common.NumberBox();
            this.label_lldp_Message_Tx_Holdtime_Multiplier = new System.Windows.Forms.Label();
            this.nb_lldp_Message_Tx_Interval = new NORVIDOR.gui.common.NumberBox();
            this.label_lldp_Message_Tx_Interval = new System.Windows.Forms.Label();
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_lldp_mode = new System.Windows.Forms.Label();
            this.master_discovery_lldp_Message_Tx_Interval = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_lldp_mode = new System.Windows.Forms.ComboBox();
            this.master_discovery_lldp_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nb_cdp_Message_Tx_Interval = new NORVIDOR.gui.common.NumberBox();
            this.label2_cdp_Message_Tx_Holdtime = new System.Windows.Forms.Label();
            this.label_cdp_mode = new System.Windows.Forms.Label();
            this.label2_cdp_Message_Tx_Interval = new System.Windows.Forms.Label();
            this.comboBox_cdp_mode = new System.Windows.Forms.ComboBox();
            this.nb_cdp_Message_Tx_Holdtime = new NORVIDOR.gui.common.NumberBox();
            this.master_discovery_cdp_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_cdp_Message_Tx_Holdtime = new System.Windows.Forms.Label();
            this.label_cdp_Message_Tx_Interval = new System.Windows.Forms.Label();
            this.master_discovery_cdp_Message_Tx_Interval = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_discovery_cdp_Message_Tx_Holdtime = new NORVIDOR.gui.common.MasterCheckBox();
            this.btn_ShowNeighbors = new System.Windows.Forms.Button();
            this.gb_lldp_med = new System.Windows.Forms.GroupBox();
            this.master_802_priority = new NORVIDOR.gui.common.MasterCheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox_Prio_Dot1q = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nb_dscp_value = new NORVIDOR.gui.common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.master_dscp_priority = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.master_802_priority_sig = new NORVIDOR.gui.common.MasterCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Prio_Dot1q_sig = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nb_dscp_value_sig = new NORVIDOR.gui.common.NumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.master_dscp_priority_sig = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.master_lldp_med_location_building = new NORVIDOR.gui.common.MasterCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_lldp_med_location_building = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.master_lldp_med_location_unit = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_lldp_med_location_unit = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.master_lldp_med_location_place_type = new NORVIDOR.gui.common.MasterCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_lldp_med_location_place_type = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_lldp_med.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2_lldp_Message_Tx_Holdtime_Multiplier);
            this.groupBox1.Controls.Add(this.label2_lldp_Message_Tx_Interval);
            this.groupBox1.Controls.Add(this.nb_lldp_Message_Tx_Holdtime_Multiplier);
            this.groupBox1.Controls.Add(this.label_lldp_Message_Tx_Holdtime_Multiplier);
            this.groupBox1.Controls.Add(this.nb_lldp_Message_Tx_Interval);
            this.groupBox1.Controls.Add(this.label_lldp_Message_Tx_Interval);
            this.groupBox1.Controls.Add(this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier);
            this.groupBox1.Controls.Add(this.label_lldp_mode);
            this.groupBox1.Controls.Add(this.master_discovery_lldp_Message_Tx_Interval);
            this.groupBox1.Controls.Add(this.comboBox_lldp_mode);
            this.groupBox1.Controls.Add(this.master_discovery_lldp_mode);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(772, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Link-Layer-Discovery-Protocol Setup (IEEE802.1AB)";
            // 
            // label2_lldp_Message_Tx_Holdtime_Multiplier
            // 
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.AutoSize = true;
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.Location = new System.Drawing.Point(299, 80);
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.Name = "label2_lldp_Message_Tx_Holdtime_Multiplier";
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.Size = new System.Drawing.Size(98, 13);
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.TabIndex = 48;
            this.label2_lldp_Message_Tx_Holdtime_Multiplier.Text = "(2…10) [Default = 4]";
            // 
            // label2_lldp_Message_Tx_Interval
            // 
            this.label2_lldp_Message_Tx_Interval.AutoSize = true;
            this.label2_lldp_Message_Tx_Interval.Location = new System.Drawing.Point(299, 52);
            this.label2_lldp_Message_Tx_Interval.Name = "label2_lldp_Message_Tx_Interval";
            this.label2_lldp_Message_Tx_Interval.Size = new System.Drawing.Size(122, 13);
            this.label2_lldp_Message_Tx_Interval.TabIndex = 48;
            this.label2_lldp_Message_Tx_Interval.Text = "(5…32768) [Default = 30]";
            // 
            // nb_lldp_Message_Tx_Holdtime_Multiplier
            // 
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.Location = new System.Drawing.Point(204, 76);
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.MaxValue = 0;
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.MinValue = 0;
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.Name = "nb_lldp_Message_Tx_Holdtime_Multiplier";
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.Size = new System.Drawing.Size(81, 20);
            this.nb_lldp_Message_Tx_Holdtime_Multiplier.TabIndex = 2;
            // 
            // label_lldp_Message_Tx_Holdtime_Multiplier
            // 
            this.label_lldp_Message_Tx_Holdtime_Multiplier.Location = new System.Drawing.Point(39, 75);
            this.label_lldp_Message_Tx_Holdtime_Multiplier.Name = "label_lldp_Message_Tx_Holdtime_Multiplier";
            this.label_lldp_Message_Tx_Holdtime_Multiplier.Size = new System.Drawing.Size(159, 23);
            this.label_lldp_Message_Tx_Holdtime_Multiplier.TabIndex = 46;
            this.label_lldp_Message_Tx_Holdtime_Multiplier.Text = "TX Holdtime Multiplier:";
            this.label_lldp_Message_Tx_Holdtime_Multiplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_lldp_Message_Tx_Interval
            // 
            this.nb_lldp_Message_Tx_Interval.Location = new System.Drawing.Point(204, 48);
            this.nb_lldp_Message_Tx_Interval.MaxValue = 0;
            this.nb_lldp_Message_Tx_Interval.MinValue = 0;
            this.nb_lldp_Message_Tx_Interval.Name = "nb_lldp_Message_Tx_Interval";
            this.nb_lldp_Message_Tx_Interval.Size = new System.Drawing.Size(81, 20);
            this.nb_lldp_Message_Tx_Interval.TabIndex = 1;
            // 
            // label_lldp_Message_Tx_Interval
            // 
            this.label_lldp_Message_Tx_Interval.Location = new System.Drawing.Point(39, 47);
            this.label_lldp_Message_Tx_Interval.Name = "label_lldp_Message_Tx_Interval";
            this.label_lldp_Message_Tx_Interval.Size = new System.Drawing.Size(177, 23);
            this.label_lldp_Message_Tx_Interval.TabIndex = 46;
            this.label_lldp_Message_Tx_Interval.Text = "TX Message Interval (seconds):";
            this.label_lldp_Message_Tx_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_discovery_lldp_Message_Tx_Holdtime_Multiplier
            // 
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.Location = new System.Drawing.Point(7, 74);
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.Name = "master_discovery_lldp_Message_Tx_Holdtime_Multiplier";
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.TabIndex = 47;
            this.master_discovery_lldp_Message_Tx_Holdtime_Multiplier.Visible = false;
            // 
            // label_lldp_mode
            // 
            this.label_lldp_mode.Location = new System.Drawing.Point(39, 18);
            this.label_lldp_mode.Name = "label_lldp_mode";
            this.label_lldp_mode.Size = new System.Drawing.Size(100, 23);
            this.label_lldp_mode.TabIndex = 46;
            this.label_lldp_mode.Text = "LLDP Mode:";
            this.label_lldp_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_discovery_lldp_Message_Tx_Interval
            // 
            this.master_discovery_lldp_Message_Tx_Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_lldp_Message_Tx_Interval.Location = new System.Drawing.Point(7, 46);
            this.master_discovery_lldp_Message_Tx_Interval.Name = "master_discovery_lldp_Message_Tx_Interval";
            this.master_discovery_lldp_Message_Tx_Interval.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_lldp_Message_Tx_Interval.TabIndex = 47;
            this.master_discovery_lldp_Message_Tx_Interval.Visible = false;
            // 
            // comboBox_lldp_mode
            // 
            this.comboBox_lldp_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lldp_mode.Location = new System.Drawing.Point(204, 19);
            this.comboBox_lldp_mode.Name = "comboBox_lldp_mode";
            this.comboBox_lldp_mode.Size = new System.Drawing.Size(214, 21);
            this.comboBox_lldp_mode.TabIndex = 0;
            // 
            // master_discovery_lldp_mode
            // 
            this.master_discovery_lldp_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_lldp_mode.Location = new System.Drawing.Point(7, 17);
            this.master_discovery_lldp_mode.Name = "master_discovery_lldp_mode";
            this.master_discovery_lldp_mode.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_lldp_mode.TabIndex = 47;
            this.master_discovery_lldp_mode.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nb_cdp_Message_Tx_Interval);
            this.groupBox2.Controls.Add(this.label2_cdp_Message_Tx_Holdtime);
            this.groupBox2.Controls.Add(this.label_cdp_mode);
            this.groupBox2.Controls.Add(this.label2_cdp_Message_Tx_Interval);
            this.groupBox2.Controls.Add(this.comboBox_cdp_mode);
            this.groupBox2.Controls.Add(this.nb_cdp_Message_Tx_Holdtime);
            this.groupBox2.Controls.Add(this.master_discovery_cdp_mode);
            this.groupBox2.Controls.Add(this.label_cdp_Message_Tx_Holdtime);
            this.groupBox2.Controls.Add(this.label_cdp_Message_Tx_Interval);
            this.groupBox2.Controls.Add(this.master_discovery_cdp_Message_Tx_Interval);
            this.groupBox2.Controls.Add(this.master_discovery_cdp_Message_Tx_Holdtime);
            this.groupBox2.Location = new System.Drawing.Point(8, 402);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(772, 122);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cisco-Discovery-Protocol Setup";
            // 
            // nb_cdp_Message_Tx_Interval
            // 
            this.nb_cdp_Message_Tx_Interval.Location = new System.Drawing.Point(204, 57);
            this.nb_cdp_Message_Tx_Interval.MaxValue = 0;
            this.nb_cdp_Message_Tx_Interval.MinValue = 0;
            this.nb_cdp_Message_Tx_Interval.Name = "nb_cdp_Message_Tx_Interval";
            this.nb_cdp_Message_Tx_Interval.Size = new System.Drawing.Size(81, 20);
            this.nb_cdp_Message_Tx_Interval.TabIndex = 1;
            // 
            // label2_cdp_Message_Tx_Holdtime
            // 
            this.label2_cdp_Message_Tx_Holdtime.AutoSize = true;
            this.label2_cdp_Message_Tx_Holdtime.Location = new System.Drawing.Point(299, 91);
            this.label2_cdp_Message_Tx_Holdtime.Name = "label2_cdp_Message_Tx_Holdtime";
            this.label2_cdp_Message_Tx_Holdtime.Size = new System.Drawing.Size(122, 13);
            this.label2_cdp_Message_Tx_Holdtime.TabIndex = 48;
            this.label2_cdp_Message_Tx_Holdtime.Text = "(10…255) [Default = 180]";
            // 
            // label_cdp_mode
            // 
            this.label_cdp_mode.Location = new System.Drawing.Point(39, 25);
            this.label_cdp_mode.Name = "label_cdp_mode";
            this.label_cdp_mode.Size = new System.Drawing.Size(100, 23);
            this.label_cdp_mode.TabIndex = 46;
            this.label_cdp_mode.Text = "CDP Mode:";
            this.label_cdp_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2_cdp_Message_Tx_Interval
            // 
            this.label2_cdp_Message_Tx_Interval.AutoSize = true;
            this.label2_cdp_Message_Tx_Interval.Location = new System.Drawing.Point(299, 61);
            this.label2_cdp_Message_Tx_Interval.Name = "label2_cdp_Message_Tx_Interval";
            this.label2_cdp_Message_Tx_Interval.Size = new System.Drawing.Size(110, 13);
            this.label2_cdp_Message_Tx_Interval.TabIndex = 48;
            this.label2_cdp_Message_Tx_Interval.Text = "(5…255) [Default = 60]";
            // 
            // comboBox_cdp_mode
            // 
            this.comboBox_cdp_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cdp_mode.Location = new System.Drawing.Point(204, 26);
            this.comboBox_cdp_mode.Name = "comboBox_cdp_mode";
            this.comboBox_cdp_mode.Size = new System.Drawing.Size(214, 21);
            this.comboBox_cdp_mode.TabIndex = 0;
            // 
            // nb_cdp_Message_Tx_Holdtime
            // 
            this.nb_cdp_Message_Tx_Holdtime.Location = new System.Drawing.Point(204, 87);
            this.nb_cdp_Message_Tx_Holdtime.MaxValue = 0;
            this.nb_cdp_Message_Tx_Holdtime.MinValue = 0;
            this.nb_cdp_Message_Tx_Holdtime.Name = "nb_cdp_Message_Tx_Holdtime";
            this.nb_cdp_Message_Tx_Holdtime.Size = new System.Drawing.Size(81, 20);
            this.nb_cdp_Message_Tx_Holdtime.TabIndex = 2;
            // 
            // master_discovery_cdp_mode
            // 
            this.master_discovery_cdp_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_cdp_mode.Location = new System.Drawing.Point(7, 24);
            this.master_discovery_cdp_mode.Name = "master_discovery_cdp_mode";
            this.master_discovery_cdp_mode.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_cdp_mode.TabIndex = 47;
            this.master_discovery_cdp_mode.Visible = false;
            // 
            // label_cdp_Message_Tx_Holdtime
            // 
            this.label_cdp_Message_Tx_Holdtime.Location = new System.Drawing.Point(39, 86);
            this.label_cdp_Message_Tx_Holdtime.Name = "label_cdp_Message_Tx_Holdtime";
            this.label_cdp_Message_Tx_Holdtime.Size = new System.Drawing.Size(159, 23);
            this.label_cdp_Message_Tx_Holdtime.TabIndex = 46;
            this.label_cdp_Message_Tx_Holdtime.Text = "TX Holdtime (seconds):";
            this.label_cdp_Message_Tx_Holdtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_cdp_Message_Tx_Interval
            // 
            this.label_cdp_Message_Tx_Interval.Location = new System.Drawing.Point(39, 56);
            this.label_cdp_Message_Tx_Interval.Name = "label_cdp_Message_Tx_Interval";
            this.label_cdp_Message_Tx_Interval.Size = new System.Drawing.Size(191, 23);
            this.label_cdp_Message_Tx_Interval.TabIndex = 46;
            this.label_cdp_Message_Tx_Interval.Text = "TX Message Interval (seconds):";
            this.label_cdp_Message_Tx_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_discovery_cdp_Message_Tx_Interval
            // 
            this.master_discovery_cdp_Message_Tx_Interval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_cdp_Message_Tx_Interval.Location = new System.Drawing.Point(7, 55);
            this.master_discovery_cdp_Message_Tx_Interval.Name = "master_discovery_cdp_Message_Tx_Interval";
            this.master_discovery_cdp_Message_Tx_Interval.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_cdp_Message_Tx_Interval.TabIndex = 47;
            this.master_discovery_cdp_Message_Tx_Interval.Visible = false;
            // 
            // master_discovery_cdp_Message_Tx_Holdtime
            // 
            this.master_discovery_cdp_Message_Tx_Holdtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_discovery_cdp_Message_Tx_Holdtime.Location = new System.Drawing.Point(7, 85);
            this.master_discovery_cdp_Message_Tx_Holdtime.Name = "master_discovery_cdp_Message_Tx_Holdtime";
            this.master_discovery_cdp_Message_Tx_Holdtime.Size = new System.Drawing.Size(16, 24);
            this.master_discovery_cdp_Message_Tx_Holdtime.TabIndex = 47;
            this.master_discovery_cdp_Message_Tx_Holdtime.Visible = false;
            // 
            // btn_ShowNeighbors
            // 
            this.btn_ShowNeighbors.Location = new System.Drawing.Point(50, 530);
            this.btn_ShowNeighbors.Name = "btn_ShowNeighbors";
            this.btn_ShowNeighbors.Size = new System.Drawing.Size(112, 23);
            this.btn_ShowNeighbors.TabIndex = 2;
            this.btn_ShowNeighbors.Text = "Show Neighbors";
            this.btn_ShowNeighbors.UseVisualStyleBackColor = true;
            this.btn_ShowNeighbors.Click += new System.EventHandler(this.btn_btn_ShowNeighbors_Click);
            // 
            // gb_lldp_med
            // 
            this.gb_lldp_med.Controls.Add(this.master_802_priority);
            this.gb_lldp_med.Controls.Add(this.label15);
            this.gb_lldp_med.Controls.Add(this.comboBox_Prio_Dot1q);
            this.gb_lldp_med.Controls.Add(this.label2);
            this.gb_lldp_med.Controls.Add(this.nb_dscp_value);
            this.gb_lldp_med.Controls.Add(this.label4);
            this.gb_lldp_med.Controls.Add(this.master_dscp_priority);
            this.gb_lldp_med.Location = new System.Drawing.Point(8, 123);
            this.gb_lldp_med.Name = "gb_lldp_med";
            this.gb_lldp_med.Size = new System.Drawing.Size(772, 76);
            this.gb_lldp_med.TabIndex = 3;
            this.gb_lldp_med.TabStop = false;
            this.gb_lldp_med.Text = "LLDP MED - Network Policy - Voice (TIA-1057)";
            // 
            // master_802_priority
            // 
            this.master_802_priority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_priority.Location = new System.Drawing.Point(7, 16);
            this.master_802_priority.Name = "master_802_priority";
            this.master_802_priority.Size = new System.Drawing.Size(16, 24);
            this.master_802_priority.TabIndex = 51;
            this.master_802_priority.Visible = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(39, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(143, 23);
            this.label15.TabIndex = 50;
            this.label15.Text = "Layer 2 priority value:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Prio_Dot1q
            // 
            this.comboBox_Prio_Dot1q.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Prio_Dot1q.Items.AddRange(new object[] {
            "0:best-effort",
            "1:background",
            "2:reserved",
            "3:excellent-effort",
            "4:controlled-load",
            "5:video",
            "6:voice",
            "7:network-control"});
            this.comboBox_Prio_Dot1q.Location = new System.Drawing.Point(205, 16);
            this.comboBox_Prio_Dot1q.Name = "comboBox_Prio_Dot1q";
            this.comboBox_Prio_Dot1q.Size = new System.Drawing.Size(224, 21);
            this.comboBox_Prio_Dot1q.TabIndex = 49;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(299, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "(0…63) [Default = 0]";
            // 
            // nb_dscp_value
            // 
            this.nb_dscp_value.Location = new System.Drawing.Point(204, 43);
            this.nb_dscp_value.MaxValue = 0;
            this.nb_dscp_value.MinValue = 0;
            this.nb_dscp_value.Name = "nb_dscp_value";
            this.nb_dscp_value.Size = new System.Drawing.Size(81, 20);
            this.nb_dscp_value.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(39, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 23);
            this.label4.TabIndex = 46;
            this.label4.Text = "Layer 3 DSCP value:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_dscp_priority
            // 
            this.master_dscp_priority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dscp_priority.Location = new System.Drawing.Point(7, 41);
            this.master_dscp_priority.Name = "master_dscp_priority";
            this.master_dscp_priority.Size = new System.Drawing.Size(16, 24);
            this.master_dscp_priority.TabIndex = 47;
            this.master_dscp_priority.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.master_802_priority_sig);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.comboBox_Prio_Dot1q_sig);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.nb_dscp_value_sig);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.master_dscp_priority_sig);
            this.groupBox3.Location = new System.Drawing.Point(8, 205);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(772, 75);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LLDP MED - Network Policy - Voice Signaling (TIA-1057)";
            // 
            // master_802_priority_sig
            // 
            this.master_802_priority_sig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_802_priority_sig.Location = new System.Drawing.Point(7, 16);
            this.master_802_priority_sig.Name = "master_802_priority_sig";
            this.master_802_priority_sig.Size = new System.Drawing.Size(16, 24);
            this.master_802_priority_sig.TabIndex = 51;
            this.master_802_priority_sig.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(39, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 23);
            this.label1.TabIndex = 50;
            this.label1.Text = "Layer 2 priority value:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Prio_Dot1q_sig
            // 
            this.comboBox_Prio_Dot1q_sig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Prio_Dot1q_sig.Items.AddRange(new object[] {
            "0:best-effort",
            "1:background",
            "2:reserved",
            "3:excellent-effort",
            "4:controlled-load",
            "5:video",
            "6:voice",
            "7:network-control"});
            this.comboBox_Prio_Dot1q_sig.Location = new System.Drawing.Point(205, 16);
            this.comboBox_Prio_Dot1q_sig.Name = "comboBox_Prio_Dot1q_sig";
            this.comboBox_Prio_Dot1q_sig.Size = new System.Drawing.Size(224, 21);
            this.comboBox_Prio_Dot1q_sig.TabIndex = 49;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(299, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "(0…63) [Default = 0]";
            // 
            // nb_dscp_value_sig
            // 
            this.nb_dscp_value_sig.Location = new System.Drawing.Point(204, 43);
            this.nb_dscp_value_sig.MaxValue = 0;
            this.nb_dscp_value_sig.MinValue = 0;
            this.nb_dscp_value_sig.Name = "nb_dscp_value_sig";
            this.nb_dscp_value_sig.Size = new System.Drawing.Size(81, 20);
            this.nb_dscp_value_sig.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(39, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 23);
            this.label5.TabIndex = 46;
            this.label5.Text = "Layer 3 DSCP value:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_dscp_priority_sig
            // 
            this.master_dscp_priority_sig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_dscp_priority_sig.Location = new System.Drawing.Point(7, 41);
            this.master_dscp_priority_sig.Name = "master_dscp_priority_sig";
            this.master_dscp_priority_sig.Size = new System.Drawing.Size(16, 24);
            this.master_dscp_priority_sig.TabIndex = 47;
            this.master_dscp_priority_sig.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.master_lldp_med_location_building);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.tb_lldp_med_location_building);
            this.groupBox4.Controls.Add(this.master_lldp_med_location_unit);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.tb_lldp_med_location_unit);
            this.groupBox4.Controls.Add(this.master_lldp_med_location_place_type);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.tb_lldp_med_location_place_type);
            this.groupBox4.Location = new System.Drawing.Point(8, 286);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(772, 110);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "LLDP MED - Location Identification - Civic Address LCI (TIA-1057)";
            // 
            // master_lldp_med_location_building
            // 
            this.master_lldp_med_location_building.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_lldp_med_location_building.Location = new System.Drawing.Point(7, 27);
            this.master_lldp_med_location_building.Name = "master_lldp_med_location_building";
            this.master_lldp_med_location_building.Size = new System.Drawing.Size(16, 24);
            this.master_lldp_med_location_building.TabIndex = 47;
            this.master_lldp_med_location_building.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(39, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 23);
            this.label6.TabIndex = 50;
            this.label6.Text = "Building (25):";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_lldp_med_location_building
            // 
            this.tb_lldp_med_location_building.HEXonly = false;
            this.tb_lldp_med_location_building.IsEmptyAllowed = true;
            this.tb_lldp_med_location_building.IsPassword = false;
            this.tb_lldp_med_location_building.IsSpaceAllowed = true;
            this.tb_lldp_med_location_building.Location = new System.Drawing.Point(204, 28);
            this.tb_lldp_med_location_building.Name = "tb_lldp_med_location_building";
            this.tb_lldp_med_location_building.ShowToolTip = false;
            this.tb_lldp_med_location_building.Size = new System.Drawing.Size(464, 20);
            this.tb_lldp_med_location_building.TabIndex = 1;
            this.tb_lldp_med_location_building.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_lldp_med_location_building.ValidateOnTextChanged = false;
            // 
            // master_lldp_med_location_unit
            // 
            this.master_lldp_med_location_unit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_lldp_med_location_unit.Location = new System.Drawing.Point(7, 52);
            this.master_lldp_med_location_unit.Name = "master_lldp_med_location_unit";
            this.master_lldp_med_location_unit.Size = new System.Drawing.Size(16, 24);
            this.master_lldp_med_location_unit.TabIndex = 47;
            this.master_lldp_med_location_unit.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(682, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 48;
            this.label7.Text = "(max 50 chars)";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(39, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(159, 23);
            this.label8.TabIndex = 46;
            this.label8.Text = "Unit (26):";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_lldp_med_location_unit
            // 
            this.tb_lldp_med_location_unit.HEXonly = false;
            this.tb_lldp_med_location_unit.IsEmptyAllowed = true;
            this.tb_lldp_med_location_unit.IsPassword = false;
            this.tb_lldp_med_location_unit.IsSpaceAllowed = true;
            this.tb_lldp_med_location_unit.Location = new System.Drawing.Point(204, 54);
            this.tb_lldp_med_location_unit.Name = "tb_lldp_med_location_unit";
            this.tb_lldp_med_location_unit.ShowToolTip = false;
            this.tb_lldp_med_location_unit.Size = new System.Drawing.Size(464, 20);
            this.tb_lldp_med_location_unit.TabIndex = 1;
            this.tb_lldp_med_location_unit.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_lldp_med_location_unit.ValidateOnTextChanged = false;
            // 
            // master_lldp_med_location_place_type
            // 
            this.master_lldp_med_location_place_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_lldp_med_location_place_type.Location = new System.Drawing.Point(7, 77);
            this.master_lldp_med_location_place_type.Name = "master_lldp_med_location_place_type";
            this.master_lldp_med_location_place_type.Size = new System.Drawing.Size(16, 24);
            this.master_lldp_med_location_place_type.TabIndex = 47;
            this.master_lldp_med_location_place_type.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(40, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 23);
            this.label9.TabIndex = 46;
            this.label9.Text = "Place Type (29):";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(682, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "(max 50 chars)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(683, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 48;
            this.label11.Text = "(max 50 chars)";
            // 
            // tb_lldp_med_location_place_type
            // 
            this.tb_lldp_med_location_place_type.HEXonly = false;
            this.tb_lldp_med_location_place_type.IsEmptyAllowed = true;
            this.tb_lldp_med_location_place_type.IsPassword = false;
            this.tb_lldp_med_location_place_type.IsSpaceAllowed = true;
            this.tb_lldp_med_location_place_type.Location = new System.Drawing.Point(205, 80);
            this.tb_lldp_med_location_place_type.Name = "tb_lldp_med_location_place_type";
            this.tb_lldp_med_location_place_type.ShowToolTip = false;
            this.tb_lldp_med_location_place_type.Size = new System.Drawing.Size(464, 20);
            this.tb_lldp_med_location_place_type.TabIndex = 1;
            this.tb_lldp_med_location_place_type.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_lldp_med_location_place_type.ValidateOnTextChanged = false;
            // 
            // TabPage_Discovery
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gb_lldp_med);
            this.Controls.Add(this.btn_ShowNeighbors);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "TabPage_Discovery";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(788, 608);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_lldp_med.ResumeLayout(false);
            this.gb_lldp_med.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_lldp_mode;
        private System.Windows.Forms.ComboBox comboBox_lldp_mode;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_lldp_mode;
        private System.Windows.Forms.Label label2_lldp_Message_Tx_Interval;
        private NORVIDOR.gui.common.NumberBox nb_lldp_Message_Tx_Interval;
        private System.Windows.Forms.Label label_lldp_Message_Tx_Interval;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_lldp_Message_Tx_Interval;
        private System.Windows.Forms.Label label2_lldp_Message_Tx_Holdtime_Multiplier;
        private NORVIDOR.gui.common.NumberBox nb_lldp_Message_Tx_Holdtime_Multiplier;
        private System.Windows.Forms.Label label_lldp_Message_Tx_Holdtime_Multiplier;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_lldp_Message_Tx_Holdtime_Multiplier;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_cdp_mode;
        private System.Windows.Forms.ComboBox comboBox_cdp_mode;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_cdp_mode;
        private System.Windows.Forms.Label label2_cdp_Message_Tx_Holdtime;
        private System.Windows.Forms.Label label2_cdp_Message_Tx_Interval;
        private NORVIDOR.gui.common.NumberBox nb_cdp_Message_Tx_Holdtime;
        private System.Windows.Forms.Label label_cdp_Message_Tx_Holdtime;
        private System.Windows.Forms.Label label_cdp_Message_Tx_Interval;
        private NORVIDOR.gui.common.NumberBox nb_cdp_Message_Tx_Interval;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_cdp_Message_Tx_Interval;
        private NORVIDOR.gui.common.MasterCheckBox master_discovery_cdp_Message_Tx_Holdtime;
        private System.Windows.Forms.Button btn_ShowNeighbors;
        private System.Windows.Forms.GroupBox gb_lldp_med;
        private System.Windows.Forms.Label label2;
        private NORVIDOR.gui.common.NumberBox nb_dscp_value;
        private System.Windows.Forms.Label label4;
        private NORVIDOR.gui.common.MasterCheckBox master_dscp_priority;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox_Prio_Dot1q;
        private NORVIDOR.gui.common.MasterCheckBox master_802_priority;
        private System.Windows.Forms.GroupBox groupBox3;
        private NORVIDOR.gui.common.MasterCheckBox master_802_priority_sig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Prio_Dot1q_sig;
        private System.Windows.Forms.Label label3;
        private NORVIDOR.gui.common.NumberBox nb_dscp_value_sig;
        private System.Windows.Forms.Label label5;
        private NORVIDOR.gui.common.MasterCheckBox master_dscp_priority_sig;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private NORVIDOR.gui.common.UnifiedTextbox tb_lldp_med_location_building;
        private NORVIDOR.gui.common.UnifiedTextbox tb_lldp_med_location_unit;
        private NORVIDOR.gui.common.UnifiedTextbox tb_lldp_med_location_place_type;
        private NORVIDOR.gui.common.MasterCheckBox master_lldp_med_location_building;
        private NORVIDOR.gui.common.MasterCheckBox master_lldp_med_location_unit;
        private NORVIDOR.gui.common.MasterCheckBox master_lldp_med_location_place_type;
    }
}
