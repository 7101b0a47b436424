namespace NORVIDOR.gui.Editor
{
    partial class TabPage_IndustrialAlarms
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
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label_alarm_2_name2 = new System.Windows.Forms.Label();
            this.tb_alarm_2_name = new System.Windows.Forms.TextBox();
            this.label_alarm_2_name = new System.Windows.Forms.Label();
            this.label_alarm_1_name2 = new System.Windows.Forms.Label();
            this.tb_alarm_1_name = new System.Windows.Forms.TextBox();
            this.label_alarm_1_name = new System.Windows.Forms.Label();
            this.label_alarm_2_remote_alarm_group_2 = new System.Windows.Forms.Label();
            this.nb_industrial_alarm_2_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.label_alarm_2_remote_alarm_group = new System.Windows.Forms.Label();
            this.label_alarm_1_remote_alarm_group_2 = new System.Windows.Forms.Label();
            this.master_industrialalarms_Industrial_Alarm_1_Setup = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_Industrial_Alarm_1_Setup = new System.Windows.Forms.Label();
            this.nb_industrial_alarm_1_remote_alarm_group = new NORVIDOR.gui.common.NumberBox();
            this.master_industrialalarms_Industrial_Alarm_2_Setup = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_alarm_1_remote_alarm_group = new System.Windows.Forms.Label();
            this.comboBox_Industrial_Alarm_1_Setup = new System.Windows.Forms.ComboBox();
            this.comboBox_Industrial_Alarm_2_Setup = new System.Windows.Forms.ComboBox();
            this.label_Industrial_Alarm_2_Setup = new System.Windows.Forms.Label();
            this.groupBoxLinkDownAlarms = new System.Windows.Forms.GroupBox();
            this.gridLinkDownAlarms = new NORVIDOR.gui.common.FWFGrid();
            this.label_industrial_group = new System.Windows.Forms.Label();
            this.label_industrial_destination_group = new System.Windows.Forms.Label();
            this.label_remote_alarm_group = new System.Windows.Forms.Label();
            this.nb_radius_request_timeout = new NORVIDOR.gui.common.NumberBox();
            this.label_input_remote_alarm_group = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            this.groupBoxLinkDownAlarms.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label_alarm_2_name2);
            this.groupBox6.Controls.Add(this.tb_alarm_2_name);
            this.groupBox6.Controls.Add(this.label_alarm_2_name);
            this.groupBox6.Controls.Add(this.label_alarm_1_name2);
            this.groupBox6.Controls.Add(this.tb_alarm_1_name);
            this.groupBox6.Controls.Add(this.label_alarm_1_name);
            this.groupBox6.Controls.Add(this.label_alarm_2_remote_alarm_group_2);
            this.groupBox6.Controls.Add(this.nb_industrial_alarm_2_remote_alarm_group);
            this.groupBox6.Controls.Add(this.label_alarm_2_remote_alarm_group);
            this.groupBox6.Controls.Add(this.label_alarm_1_remote_alarm_group_2);
            this.groupBox6.Controls.Add(this.master_industrialalarms_Industrial_Alarm_1_Setup);
            this.groupBox6.Controls.Add(this.label_Industrial_Alarm_1_Setup);
            this.groupBox6.Controls.Add(this.nb_industrial_alarm_1_remote_alarm_group);
            this.groupBox6.Controls.Add(this.master_industrialalarms_Industrial_Alarm_2_Setup);
            this.groupBox6.Controls.Add(this.label_alarm_1_remote_alarm_group);
            this.groupBox6.Controls.Add(this.comboBox_Industrial_Alarm_1_Setup);
            this.groupBox6.Controls.Add(this.comboBox_Industrial_Alarm_2_Setup);
            this.groupBox6.Controls.Add(this.label_Industrial_Alarm_2_Setup);
            this.groupBox6.Location = new System.Drawing.Point(8, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(722, 178);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Alarm Outputs Setup";
            // 
            // label_alarm_2_name2
            // 
            this.label_alarm_2_name2.Location = new System.Drawing.Point(475, 95);
            this.label_alarm_2_name2.Name = "label_alarm_2_name2";
            this.label_alarm_2_name2.Size = new System.Drawing.Size(100, 23);
            this.label_alarm_2_name2.TabIndex = 77;
            this.label_alarm_2_name2.Text = "(0...{0} chars)";
            this.label_alarm_2_name2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_alarm_2_name
            // 
            this.tb_alarm_2_name.Location = new System.Drawing.Point(194, 97);
            this.tb_alarm_2_name.Name = "tb_alarm_2_name";
            this.tb_alarm_2_name.Size = new System.Drawing.Size(262, 20);
            this.tb_alarm_2_name.TabIndex = 5;
            // 
            // label_alarm_2_name
            // 
            this.label_alarm_2_name.Location = new System.Drawing.Point(43, 98);
            this.label_alarm_2_name.Name = "label_alarm_2_name";
            this.label_alarm_2_name.Size = new System.Drawing.Size(124, 17);
            this.label_alarm_2_name.TabIndex = 75;
            this.label_alarm_2_name.Text = "Alarm Ouput M2 Name:";
            this.label_alarm_2_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_alarm_1_name2
            // 
            this.label_alarm_1_name2.Location = new System.Drawing.Point(475, 17);
            this.label_alarm_1_name2.Name = "label_alarm_1_name2";
            this.label_alarm_1_name2.Size = new System.Drawing.Size(100, 23);
            this.label_alarm_1_name2.TabIndex = 74;
            this.label_alarm_1_name2.Text = "(0...{0} chars)";
            this.label_alarm_1_name2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_alarm_1_name
            // 
            this.tb_alarm_1_name.Location = new System.Drawing.Point(194, 18);
            this.tb_alarm_1_name.Name = "tb_alarm_1_name";
            this.tb_alarm_1_name.Size = new System.Drawing.Size(262, 20);
            this.tb_alarm_1_name.TabIndex = 1;
            // 
            // label_alarm_1_name
            // 
            this.label_alarm_1_name.Location = new System.Drawing.Point(43, 19);
            this.label_alarm_1_name.Name = "label_alarm_1_name";
            this.label_alarm_1_name.Size = new System.Drawing.Size(124, 17);
            this.label_alarm_1_name.TabIndex = 72;
            this.label_alarm_1_name.Text = "Alarm Ouput M1 Name:";
            this.label_alarm_1_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_alarm_2_remote_alarm_group_2
            // 
            this.label_alarm_2_remote_alarm_group_2.Location = new System.Drawing.Point(270, 148);
            this.label_alarm_2_remote_alarm_group_2.Name = "label_alarm_2_remote_alarm_group_2";
            this.label_alarm_2_remote_alarm_group_2.Size = new System.Drawing.Size(100, 23);
            this.label_alarm_2_remote_alarm_group_2.TabIndex = 71;
            this.label_alarm_2_remote_alarm_group_2.Text = "(0...255)";
            this.label_alarm_2_remote_alarm_group_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_industrial_alarm_2_remote_alarm_group
            // 
            this.nb_industrial_alarm_2_remote_alarm_group.Location = new System.Drawing.Point(196, 150);
            this.nb_industrial_alarm_2_remote_alarm_group.MaxValue = 0;
            this.nb_industrial_alarm_2_remote_alarm_group.MinValue = 0;
            this.nb_industrial_alarm_2_remote_alarm_group.Name = "nb_industrial_alarm_2_remote_alarm_group";
            this.nb_industrial_alarm_2_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_industrial_alarm_2_remote_alarm_group.TabIndex = 7;
            // 
            // label_alarm_2_remote_alarm_group
            // 
            this.label_alarm_2_remote_alarm_group.Location = new System.Drawing.Point(43, 148);
            this.label_alarm_2_remote_alarm_group.Name = "label_alarm_2_remote_alarm_group";
            this.label_alarm_2_remote_alarm_group.Size = new System.Drawing.Size(144, 23);
            this.label_alarm_2_remote_alarm_group.TabIndex = 70;
            this.label_alarm_2_remote_alarm_group.Text = "Remote Alarm Group M2:";
            this.label_alarm_2_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_alarm_1_remote_alarm_group_2
            // 
            this.label_alarm_1_remote_alarm_group_2.Location = new System.Drawing.Point(270, 69);
            this.label_alarm_1_remote_alarm_group_2.Name = "label_alarm_1_remote_alarm_group_2";
            this.label_alarm_1_remote_alarm_group_2.Size = new System.Drawing.Size(100, 23);
            this.label_alarm_1_remote_alarm_group_2.TabIndex = 67;
            this.label_alarm_1_remote_alarm_group_2.Text = "(0...255)";
            this.label_alarm_1_remote_alarm_group_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_industrialalarms_Industrial_Alarm_1_Setup
            // 
            this.master_industrialalarms_Industrial_Alarm_1_Setup.AccessibleDescription = "";
            this.master_industrialalarms_Industrial_Alarm_1_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_Industrial_Alarm_1_Setup.Location = new System.Drawing.Point(12, 15);
            this.master_industrialalarms_Industrial_Alarm_1_Setup.Name = "master_industrialalarms_Industrial_Alarm_1_Setup";
            this.master_industrialalarms_Industrial_Alarm_1_Setup.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_Industrial_Alarm_1_Setup.TabIndex = 0;
            this.master_industrialalarms_Industrial_Alarm_1_Setup.Visible = false;
            // 
            // label_Industrial_Alarm_1_Setup
            // 
            this.label_Industrial_Alarm_1_Setup.Location = new System.Drawing.Point(43, 45);
            this.label_Industrial_Alarm_1_Setup.Name = "label_Industrial_Alarm_1_Setup";
            this.label_Industrial_Alarm_1_Setup.Size = new System.Drawing.Size(124, 17);
            this.label_Industrial_Alarm_1_Setup.TabIndex = 40;
            this.label_Industrial_Alarm_1_Setup.Text = "Alarm Output M1 Mode:";
            this.label_Industrial_Alarm_1_Setup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_industrial_alarm_1_remote_alarm_group
            // 
            this.nb_industrial_alarm_1_remote_alarm_group.Location = new System.Drawing.Point(194, 71);
            this.nb_industrial_alarm_1_remote_alarm_group.MaxValue = 0;
            this.nb_industrial_alarm_1_remote_alarm_group.MinValue = 0;
            this.nb_industrial_alarm_1_remote_alarm_group.Name = "nb_industrial_alarm_1_remote_alarm_group";
            this.nb_industrial_alarm_1_remote_alarm_group.Size = new System.Drawing.Size(56, 20);
            this.nb_industrial_alarm_1_remote_alarm_group.TabIndex = 3;
            // 
            // master_industrialalarms_Industrial_Alarm_2_Setup
            // 
            this.master_industrialalarms_Industrial_Alarm_2_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_industrialalarms_Industrial_Alarm_2_Setup.Location = new System.Drawing.Point(12, 94);
            this.master_industrialalarms_Industrial_Alarm_2_Setup.Name = "master_industrialalarms_Industrial_Alarm_2_Setup";
            this.master_industrialalarms_Industrial_Alarm_2_Setup.Size = new System.Drawing.Size(16, 24);
            this.master_industrialalarms_Industrial_Alarm_2_Setup.TabIndex = 4;
            this.master_industrialalarms_Industrial_Alarm_2_Setup.Visible = false;
            // 
            // label_alarm_1_remote_alarm_group
            // 
            this.label_alarm_1_remote_alarm_group.Location = new System.Drawing.Point(43, 69);
            this.label_alarm_1_remote_alarm_group.Name = "label_alarm_1_remote_alarm_group";
            this.label_alarm_1_remote_alarm_group.Size = new System.Drawing.Size(144, 22);
            this.label_alarm_1_remote_alarm_group.TabIndex = 66;
            this.label_alarm_1_remote_alarm_group.Text = "Remote Alarm Group M1:";
            this.label_alarm_1_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Industrial_Alarm_1_Setup
            // 
            this.comboBox_Industrial_Alarm_1_Setup.DropDownHeight = 206;
            this.comboBox_Industrial_Alarm_1_Setup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Industrial_Alarm_1_Setup.IntegralHeight = false;
            this.comboBox_Industrial_Alarm_1_Setup.Location = new System.Drawing.Point(194, 44);
            this.comboBox_Industrial_Alarm_1_Setup.Name = "comboBox_Industrial_Alarm_1_Setup";
            this.comboBox_Industrial_Alarm_1_Setup.Size = new System.Drawing.Size(510, 21);
            this.comboBox_Industrial_Alarm_1_Setup.TabIndex = 2;
            // 
            // comboBox_Industrial_Alarm_2_Setup
            // 
            this.comboBox_Industrial_Alarm_2_Setup.DropDownHeight = 206;
            this.comboBox_Industrial_Alarm_2_Setup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Industrial_Alarm_2_Setup.IntegralHeight = false;
            this.comboBox_Industrial_Alarm_2_Setup.Location = new System.Drawing.Point(195, 123);
            this.comboBox_Industrial_Alarm_2_Setup.Name = "comboBox_Industrial_Alarm_2_Setup";
            this.comboBox_Industrial_Alarm_2_Setup.Size = new System.Drawing.Size(511, 21);
            this.comboBox_Industrial_Alarm_2_Setup.TabIndex = 6;
            // 
            // label_Industrial_Alarm_2_Setup
            // 
            this.label_Industrial_Alarm_2_Setup.Location = new System.Drawing.Point(43, 124);
            this.label_Industrial_Alarm_2_Setup.Name = "label_Industrial_Alarm_2_Setup";
            this.label_Industrial_Alarm_2_Setup.Size = new System.Drawing.Size(124, 17);
            this.label_Industrial_Alarm_2_Setup.TabIndex = 42;
            this.label_Industrial_Alarm_2_Setup.Text = "Alarm Output M2 Mode:";
            this.label_Industrial_Alarm_2_Setup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxLinkDownAlarms
            // 
            this.groupBoxLinkDownAlarms.Controls.Add(this.gridLinkDownAlarms);
            this.groupBoxLinkDownAlarms.Location = new System.Drawing.Point(8, 192);
            this.groupBoxLinkDownAlarms.Name = "groupBoxLinkDownAlarms";
            this.groupBoxLinkDownAlarms.Size = new System.Drawing.Size(722, 330);
            this.groupBoxLinkDownAlarms.TabIndex = 7;
            this.groupBoxLinkDownAlarms.TabStop = false;
            this.groupBoxLinkDownAlarms.Text = "Industrial Link Down Alarms (Settings only active if \'Alarm Output M1\' or \'Alarm Ou" +
    "tput M2\' above are set to \'Link Down\')";
            // 
            // gridLinkDownAlarms
            // 
            this.gridLinkDownAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLinkDownAlarms.DefaultEditCell = false;
            this.gridLinkDownAlarms.Location = new System.Drawing.Point(6, 19);
            this.gridLinkDownAlarms.Name = "gridLinkDownAlarms";
            this.gridLinkDownAlarms.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridLinkDownAlarms.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridLinkDownAlarms.Size = new System.Drawing.Size(710, 305);
            this.gridLinkDownAlarms.SortedColumnName = "";
            this.gridLinkDownAlarms.TabIndex = 66;
            this.gridLinkDownAlarms.TabStop = true;
            this.gridLinkDownAlarms.ToolTipText = "";
            // 
            // label_industrial_group
            // 
            this.label_industrial_group.Location = new System.Drawing.Point(44, 48);
            this.label_industrial_group.Name = "label_industrial_group";
            this.label_industrial_group.Size = new System.Drawing.Size(144, 23);
            this.label_industrial_group.TabIndex = 62;
            this.label_industrial_group.Text = "Remote Alarm Group:";
            this.label_industrial_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_industrial_destination_group
            // 
            this.label_industrial_destination_group.Location = new System.Drawing.Point(44, 48);
            this.label_industrial_destination_group.Name = "label_industrial_destination_group";
            this.label_industrial_destination_group.Size = new System.Drawing.Size(144, 23);
            this.label_industrial_destination_group.TabIndex = 62;
            this.label_industrial_destination_group.Text = "Remote Alarm Group:";
            this.label_industrial_destination_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_remote_alarm_group
            // 
            this.label_remote_alarm_group.Location = new System.Drawing.Point(44, 48);
            this.label_remote_alarm_group.Name = "label_remote_alarm_group";
            this.label_remote_alarm_group.Size = new System.Drawing.Size(144, 23);
            this.label_remote_alarm_group.TabIndex = 62;
            this.label_remote_alarm_group.Text = "Remote Alarm Group:";
            this.label_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_request_timeout
            // 
            this.nb_radius_request_timeout.Location = new System.Drawing.Point(194, 49);
            this.nb_radius_request_timeout.MaxValue = 0;
            this.nb_radius_request_timeout.MinValue = 0;
            this.nb_radius_request_timeout.Name = "nb_radius_request_timeout";
            this.nb_radius_request_timeout.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_request_timeout.TabIndex = 1;
            // 
            // label_input_remote_alarm_group
            // 
            this.label_input_remote_alarm_group.Location = new System.Drawing.Point(44, 48);
            this.label_input_remote_alarm_group.Name = "label_input_remote_alarm_group";
            this.label_input_remote_alarm_group.Size = new System.Drawing.Size(144, 23);
            this.label_input_remote_alarm_group.TabIndex = 62;
            this.label_input_remote_alarm_group.Text = "Remote Alarm Group:";
            this.label_input_remote_alarm_group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_IndustrialAlarms
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxLinkDownAlarms);
            this.Controls.Add(this.groupBox6);
            this.Name = "TabPage_IndustrialAlarms";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(752, 608);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBoxLinkDownAlarms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox6;
        private common.MasterCheckBox master_industrialalarms_Industrial_Alarm_1_Setup;
        private System.Windows.Forms.Label label_Industrial_Alarm_1_Setup;
        private common.MasterCheckBox master_industrialalarms_Industrial_Alarm_2_Setup;
        private System.Windows.Forms.ComboBox comboBox_Industrial_Alarm_1_Setup;
        private System.Windows.Forms.ComboBox comboBox_Industrial_Alarm_2_Setup;
        private System.Windows.Forms.Label label_Industrial_Alarm_2_Setup;
        private System.Windows.Forms.GroupBox groupBoxLinkDownAlarms;
        private common.FWFGrid gridLinkDownAlarms;
        private System.Windows.Forms.Label label_alarm_2_remote_alarm_group_2;
        private common.NumberBox nb_industrial_alarm_2_remote_alarm_group;
        private System.Windows.Forms.Label label_alarm_2_remote_alarm_group;
        private System.Windows.Forms.Label label_alarm_1_remote_alarm_group_2;
        private common.NumberBox nb_industrial_alarm_1_remote_alarm_group;
        private System.Windows.Forms.Label label_alarm_1_remote_alarm_group;
        private System.Windows.Forms.Label label_industrial_group;
        private System.Windows.Forms.Label label_industrial_destination_group;
        private System.Windows.Forms.Label label_remote_alarm_group;
        private common.NumberBox nb_radius_request_timeout;
        private System.Windows.Forms.Label label_input_remote_alarm_group;
        private System.Windows.Forms.Label label_alarm_1_name2;
        private System.Windows.Forms.TextBox tb_alarm_1_name;
        private System.Windows.Forms.Label label_alarm_1_name;
        private System.Windows.Forms.Label label_alarm_2_name2;
        private System.Windows.Forms.TextBox tb_alarm_2_name;
        private System.Windows.Forms.Label label_alarm_2_name;
    }
}
