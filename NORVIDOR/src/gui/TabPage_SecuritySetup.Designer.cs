namespace NORVIDOR.gui
{
    namespace Editor
    {
        partial class TabPage_SecuritySetup
        {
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

            #region Vom Komponenten-Designer generierter Code

            /// <summary> 
            /// Erforderliche Methode für die Designerunterstützung.
            /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
            /// </summary>
            private void InitializeComponent()
            {
                this.groupBox4 = new System.Windows.Forms.GroupBox();
                this.nb_loop_error_re_enable_time = new NORVIDOR.gui.common.NumberBox();
                this.label_loop_error_re_enable_time = new System.Windows.Forms.Label();
                this.master_SecuritySetup_loop_error_re_enable_time = new NORVIDOR.gui.common.MasterCheckBox();
                this.label_loop_error_re_enable_time2 = new System.Windows.Forms.Label();
                this.nb_portsec_error_re_enable_time = new NORVIDOR.gui.common.NumberBox();
                this.label_portsec_error_re_enable_time = new System.Windows.Forms.Label();
                this.master_SecuritySetup_portsec_error_re_enable_time = new NORVIDOR.gui.common.MasterCheckBox();
                this.label_portsec_error_re_enable_time2 = new System.Windows.Forms.Label();
                this.comboBox_voice_vlan_authentication_mode = new System.Windows.Forms.ComboBox();
                this.label_voice_vlan_authentication_mode = new System.Windows.Forms.Label();
                this.master_SecuritySetup_voice_vlan_authentication_mode = new NORVIDOR.gui.common.MasterCheckBox();
                this.comboBox_Port_Security_Failure_Action = new System.Windows.Forms.ComboBox();
                this.label_Port_Security_Failure_Action = new System.Windows.Forms.Label();
                this.master_SecuritySetup_Port_Security_Failure_Action = new NORVIDOR.gui.common.MasterCheckBox();
                this.nb_auto_allow_ageing_time = new NORVIDOR.gui.common.NumberBox();
                this.label_auto_allow_ageing_time = new System.Windows.Forms.Label();
                this.label2_auto_allow_ageing_time = new System.Windows.Forms.Label();
                this.master_SecuritySetup_auto_allow_ageing_time = new NORVIDOR.gui.common.MasterCheckBox();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3 = new System.Windows.Forms.Label();
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time = new NORVIDOR.gui.common.NumberBox();
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time = new System.Windows.Forms.Label();
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time = new NORVIDOR.gui.common.MasterCheckBox();
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.nb_ageing_time_PC_IP_Phone_time = new NORVIDOR.gui.common.NumberBox();
                this.label1 = new System.Windows.Forms.Label();
                this.master_SecuritySetup_PC_behind_IP_Phones_time = new NORVIDOR.gui.common.MasterCheckBox();
                this.label2 = new System.Windows.Forms.Label();
                this.label_label_auto_allow_ageing_time_info = new System.Windows.Forms.Label();
                this.groupBox4.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();

                // groupBox4
                this.groupBox4.Controls.Add(this.nb_loop_error_re_enable_time);
                this.groupBox4.Controls.Add(this.label_loop_error_re_enable_time);
                this.groupBox4.Controls.Add(this.master_SecuritySetup_loop_error_re_enable_time);
                this.groupBox4.Controls.Add(this.label_loop_error_re_enable_time2);
                this.groupBox4.Controls.Add(this.nb_portsec_error_re_enable_time);
                this.groupBox4.Controls.Add(this.label_portsec_error_re_enable_time);
                this.groupBox4.Controls.Add(this.master_SecuritySetup_portsec_error_re_enable_time);
                this.groupBox4.Controls.Add(this.label_portsec_error_re_enable_time2);
                this.groupBox4.Controls.Add(this.comboBox_voice_vlan_authentication_mode);
                this.groupBox4.Controls.Add(this.label_voice_vlan_authentication_mode);
                this.groupBox4.Controls.Add(this.master_SecuritySetup_voice_vlan_authentication_mode);
                this.groupBox4.Controls.Add(this.comboBox_Port_Security_Failure_Action);
                this.groupBox4.Controls.Add(this.label_Port_Security_Failure_Action);
                this.groupBox4.Controls.Add(this.master_SecuritySetup_Port_Security_Failure_Action);
                this.groupBox4.Location = new System.Drawing.Point(8, 8);
                this.groupBox4.Name = "groupBox4";
                this.groupBox4.Size = new System.Drawing.Size(758, 153);
                this.groupBox4.TabIndex = 0;
                this.groupBox4.TabStop = false;
                this.groupBox4.Text = "Portsecurity Global Setup";

                // nb_loop_error_re_enable_time
                this.nb_loop_error_re_enable_time.Location = new System.Drawing.Point(378, 82);
                this.nb_loop_error_re_enable_time.MaxValue = 0;
                this.nb_loop_error_re_enable_time.MinValue = 0;
                this.nb_loop_error_re_enable_time.Name = "nb_loop_error_re_enable_time";
                this.nb_loop_error_re_enable_time.Size = new System.Drawing.Size(49, 20);
                this.nb_loop_error_re_enable_time.TabIndex = 5;

                // label_loop_error_re_enable_time
                this.label_loop_error_re_enable_time.Location = new System.Drawing.Point(38, 80);
                this.label_loop_error_re_enable_time.Name = "label_loop_error_re_enable_time";
                this.label_loop_error_re_enable_time.Size = new System.Drawing.Size(284, 23);
                this.label_loop_error_re_enable_time.TabIndex = 47;
                this.label_loop_error_re_enable_time.Text = "Re-enable time for Loop-Disabled ports (seconds):";
                this.label_loop_error_re_enable_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_loop_error_re_enable_time
                this.master_SecuritySetup_loop_error_re_enable_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_loop_error_re_enable_time.Location = new System.Drawing.Point(12, 79);
                this.master_SecuritySetup_loop_error_re_enable_time.Name = "master_SecuritySetup_loop_error_re_enable_time";
                this.master_SecuritySetup_loop_error_re_enable_time.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_loop_error_re_enable_time.TabIndex = 4;
                this.master_SecuritySetup_loop_error_re_enable_time.Visible = false;

                // label_loop_error_re_enable_time2
                this.label_loop_error_re_enable_time2.Location = new System.Drawing.Point(433, 81);
                this.label_loop_error_re_enable_time2.Name = "label_loop_error_re_enable_time2";
                this.label_loop_error_re_enable_time2.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.label_loop_error_re_enable_time2.Size = new System.Drawing.Size(232, 23);
                this.label_loop_error_re_enable_time2.TabIndex = 46;
                this.label_loop_error_re_enable_time2.Text = "(1…{1}, {0} disables re-enable function) [{0}]";
                this.label_loop_error_re_enable_time2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // nb_portsec_error_re_enable_time
                this.nb_portsec_error_re_enable_time.Location = new System.Drawing.Point(378, 56);
                this.nb_portsec_error_re_enable_time.MaxValue = 0;
                this.nb_portsec_error_re_enable_time.MinValue = 0;
                this.nb_portsec_error_re_enable_time.Name = "nb_portsec_error_re_enable_time";
                this.nb_portsec_error_re_enable_time.Size = new System.Drawing.Size(49, 20);
                this.nb_portsec_error_re_enable_time.TabIndex = 3;

                // label_portsec_error_re_enable_time
                this.label_portsec_error_re_enable_time.Location = new System.Drawing.Point(38, 54);
                this.label_portsec_error_re_enable_time.Name = "label_portsec_error_re_enable_time";
                this.label_portsec_error_re_enable_time.Size = new System.Drawing.Size(277, 23);
                this.label_portsec_error_re_enable_time.TabIndex = 43;
                this.label_portsec_error_re_enable_time.Text = "Re-enable time for Security-Disabled ports (seconds):";
                this.label_portsec_error_re_enable_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_portsec_error_re_enable_time
                this.master_SecuritySetup_portsec_error_re_enable_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_portsec_error_re_enable_time.Location = new System.Drawing.Point(12, 53);
                this.master_SecuritySetup_portsec_error_re_enable_time.Name = "master_SecuritySetup_portsec_error_re_enable_time";
                this.master_SecuritySetup_portsec_error_re_enable_time.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_portsec_error_re_enable_time.TabIndex = 2;
                this.master_SecuritySetup_portsec_error_re_enable_time.Visible = false;

                // label_portsec_error_re_enable_time2
                this.label_portsec_error_re_enable_time2.Location = new System.Drawing.Point(433, 55);
                this.label_portsec_error_re_enable_time2.Name = "label_portsec_error_re_enable_time2";
                this.label_portsec_error_re_enable_time2.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.label_portsec_error_re_enable_time2.Size = new System.Drawing.Size(232, 23);
                this.label_portsec_error_re_enable_time2.TabIndex = 42;
                this.label_portsec_error_re_enable_time2.Text = "(1…{1}, {0} disables re-enable function) [{0}]";
                this.label_portsec_error_re_enable_time2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // comboBox_voice_vlan_authentication_mode
                this.comboBox_voice_vlan_authentication_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox_voice_vlan_authentication_mode.Location = new System.Drawing.Point(378, 108);
                this.comboBox_voice_vlan_authentication_mode.Name = "comboBox_voice_vlan_authentication_mode";
                this.comboBox_voice_vlan_authentication_mode.Size = new System.Drawing.Size(287, 21);
                this.comboBox_voice_vlan_authentication_mode.TabIndex = 7;

                // label_voice_vlan_authentication_mode
                this.label_voice_vlan_authentication_mode.Location = new System.Drawing.Point(38, 106);
                this.label_voice_vlan_authentication_mode.Name = "label_voice_vlan_authentication_mode";
                this.label_voice_vlan_authentication_mode.Size = new System.Drawing.Size(178, 23);
                this.label_voice_vlan_authentication_mode.TabIndex = 39;
                this.label_voice_vlan_authentication_mode.Text = "Voice VLAN Authentication Mode:";
                this.label_voice_vlan_authentication_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


                // master_SecuritySetup_voice_vlan_authentication_mode
                this.master_SecuritySetup_voice_vlan_authentication_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_voice_vlan_authentication_mode.Location = new System.Drawing.Point(12, 105);
                this.master_SecuritySetup_voice_vlan_authentication_mode.Name = "master_SecuritySetup_voice_vlan_authentication_mode";
                this.master_SecuritySetup_voice_vlan_authentication_mode.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_voice_vlan_authentication_mode.TabIndex = 6;
                this.master_SecuritySetup_voice_vlan_authentication_mode.Visible = false;

                // comboBox_Port_Security_Failure_Action
                this.comboBox_Port_Security_Failure_Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox_Port_Security_Failure_Action.Location = new System.Drawing.Point(378, 28);
                this.comboBox_Port_Security_Failure_Action.Name = "comboBox_Port_Security_Failure_Action";
                this.comboBox_Port_Security_Failure_Action.Size = new System.Drawing.Size(287, 21);
                this.comboBox_Port_Security_Failure_Action.TabIndex = 1;

                // label_Port_Security_Failure_Action
                this.label_Port_Security_Failure_Action.Location = new System.Drawing.Point(38, 26);
                this.label_Port_Security_Failure_Action.Name = "label_Port_Security_Failure_Action";
                this.label_Port_Security_Failure_Action.Size = new System.Drawing.Size(144, 23);
                this.label_Port_Security_Failure_Action.TabIndex = 28;
                this.label_Port_Security_Failure_Action.Text = "Portsecurity Failure Action:";
                this.label_Port_Security_Failure_Action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_Port_Security_Failure_Action
                this.master_SecuritySetup_Port_Security_Failure_Action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_Port_Security_Failure_Action.Location = new System.Drawing.Point(12, 25);
                this.master_SecuritySetup_Port_Security_Failure_Action.Name = "master_SecuritySetup_Port_Security_Failure_Action";
                this.master_SecuritySetup_Port_Security_Failure_Action.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_Port_Security_Failure_Action.TabIndex = 0;
                this.master_SecuritySetup_Port_Security_Failure_Action.Visible = false;

                // nb_auto_allow_ageing_time
                this.nb_auto_allow_ageing_time.Location = new System.Drawing.Point(348, 17);
                this.nb_auto_allow_ageing_time.MaxValue = 0;
                this.nb_auto_allow_ageing_time.MinValue = 0;
                this.nb_auto_allow_ageing_time.Name = "nb_auto_allow_ageing_time";
                this.nb_auto_allow_ageing_time.Size = new System.Drawing.Size(40, 20);
                this.nb_auto_allow_ageing_time.TabIndex = 20;
                this.nb_auto_allow_ageing_time.Validating += new System.ComponentModel.CancelEventHandler(this.NbAutoAllowAgeingTimeValidating);

                // label_auto_allow_ageing_time
                this.label_auto_allow_ageing_time.Location = new System.Drawing.Point(38, 16);
                this.label_auto_allow_ageing_time.Name = "label_auto_allow_ageing_time";
                this.label_auto_allow_ageing_time.Size = new System.Drawing.Size(237, 23);
                this.label_auto_allow_ageing_time.TabIndex = 38;
                this.label_auto_allow_ageing_time.Text = "Portsecurity ageing time (minutes):";
                this.label_auto_allow_ageing_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // label2_auto_allow_ageing_time
                this.label2_auto_allow_ageing_time.Location = new System.Drawing.Point(403, 16);
                this.label2_auto_allow_ageing_time.Name = "label2_auto_allow_ageing_time";
                this.label2_auto_allow_ageing_time.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.label2_auto_allow_ageing_time.Size = new System.Drawing.Size(188, 23);
                this.label2_auto_allow_ageing_time.TabIndex = 33;
                this.label2_auto_allow_ageing_time.Text = "(0…255) (Set to 0 to disable ageing)";
                this.label2_auto_allow_ageing_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_auto_allow_ageing_time
                this.master_SecuritySetup_auto_allow_ageing_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_auto_allow_ageing_time.Location = new System.Drawing.Point(12, 15);
                this.master_SecuritySetup_auto_allow_ageing_time.Name = "master_SecuritySetup_auto_allow_ageing_time";
                this.master_SecuritySetup_auto_allow_ageing_time.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_auto_allow_ageing_time.TabIndex = 15;
                this.master_SecuritySetup_auto_allow_ageing_time.Visible = false;

                // groupBox1
                this.groupBox1.Controls.Add(this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3);
                this.groupBox1.Controls.Add(this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time);
                this.groupBox1.Controls.Add(this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time);
                this.groupBox1.Controls.Add(this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time);
                this.groupBox1.Controls.Add(this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2);
                this.groupBox1.Controls.Add(this.label3);
                this.groupBox1.Controls.Add(this.nb_ageing_time_PC_IP_Phone_time);
                this.groupBox1.Controls.Add(this.label1);
                this.groupBox1.Controls.Add(this.master_SecuritySetup_PC_behind_IP_Phones_time);
                this.groupBox1.Controls.Add(this.label2);
                this.groupBox1.Controls.Add(this.label_label_auto_allow_ageing_time_info);
                this.groupBox1.Controls.Add(this.nb_auto_allow_ageing_time);
                this.groupBox1.Controls.Add(this.label_auto_allow_ageing_time);
                this.groupBox1.Controls.Add(this.master_SecuritySetup_auto_allow_ageing_time);
                this.groupBox1.Controls.Add(this.label2_auto_allow_ageing_time);
                this.groupBox1.Location = new System.Drawing.Point(8, 167);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(758, 259);
                this.groupBox1.TabIndex = 1;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "Portsecurity Address Ageing Setup";

                // label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Enabled = false;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Location = new System.Drawing.Point(403, 196);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Name = "label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3";
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Size = new System.Drawing.Size(333, 62);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.TabIndex = 49;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3.Text = "Valid for the following security modes:\r\n- Auto allow one/two/three MAC Addresses" +
                    "\r\n- IEEE802.1X PC+Voice allow two MAC Addresses\r\n- IEEE802.1X Multi-User three MA" +
                    "C Addresses";

                // nb_SecuritySetup_Allowed_MACs_Overflow_Address_time
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = false;
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Location = new System.Drawing.Point(348, 174);
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.MaxValue = 255;
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.MinValue = 0;
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Name = "nb_SecuritySetup_Allowed_MACs_Overflow_Address_time";
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.Size = new System.Drawing.Size(40, 20);
                this.nb_SecuritySetup_Allowed_MACs_Overflow_Address_time.TabIndex = 40;

                // label_SecuritySetup_Allowed_MACs_Overflow_Address_time
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = false;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Location = new System.Drawing.Point(34, 173);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Name = "label_SecuritySetup_Allowed_MACs_Overflow_Address_time";
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Size = new System.Drawing.Size(301, 36);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.TabIndex = 47;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.Text = "Portsecurity ageing time for Allowed MACs Overflow Address (minutes):";
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_Allowed_MACs_Overflow_Address_time
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Enabled = false;
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Location = new System.Drawing.Point(12, 172);
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Name = "master_SecuritySetup_Allowed_MACs_Overflow_Address_time";
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.TabIndex = 35;
                this.master_SecuritySetup_Allowed_MACs_Overflow_Address_time.Visible = false;

                // label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Enabled = false;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Location = new System.Drawing.Point(403, 173);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Name = "label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2";
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Size = new System.Drawing.Size(333, 23);
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.TabIndex = 46;
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.Text = "(0…255) (Set to 0 to disable)";
                this.label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // label3
                this.label3.Enabled = false;
                this.label3.Location = new System.Drawing.Point(403, 135);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(333, 38);
                this.label3.TabIndex = 44;
                this.label3.Text = "Valid for the following security mode:\r\n- IEEE802.1X PC+Voice allow two MAC Addres" +
                    "ses";

                // nb_ageing_time_PC_IP_Phone_time
                this.nb_ageing_time_PC_IP_Phone_time.Enabled = false;
                this.nb_ageing_time_PC_IP_Phone_time.Location = new System.Drawing.Point(348, 113);
                this.nb_ageing_time_PC_IP_Phone_time.MaxValue = 0;
                this.nb_ageing_time_PC_IP_Phone_time.MinValue = 0;
                this.nb_ageing_time_PC_IP_Phone_time.Name = "nb_ageing_time_PC_IP_Phone_time";
                this.nb_ageing_time_PC_IP_Phone_time.Size = new System.Drawing.Size(40, 20);
                this.nb_ageing_time_PC_IP_Phone_time.TabIndex = 30;
                this.nb_ageing_time_PC_IP_Phone_time.Validating += new System.ComponentModel.CancelEventHandler(this.pc_behind_phone_ageing_TimeValidating);

                // label1
                this.label1.Enabled = false;
                this.label1.Location = new System.Drawing.Point(34, 112);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(301, 23);
                this.label1.TabIndex = 42;
                this.label1.Text = "Portsecurity ageing time for PC behind IP-Phone (minutes):";
                this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // master_SecuritySetup_PC_behind_IP_Phones_time
                this.master_SecuritySetup_PC_behind_IP_Phones_time.Enabled = false;
                this.master_SecuritySetup_PC_behind_IP_Phones_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.master_SecuritySetup_PC_behind_IP_Phones_time.Location = new System.Drawing.Point(12, 111);
                this.master_SecuritySetup_PC_behind_IP_Phones_time.Name = "master_SecuritySetup_PC_behind_IP_Phones_time";
                this.master_SecuritySetup_PC_behind_IP_Phones_time.Size = new System.Drawing.Size(16, 24);
                this.master_SecuritySetup_PC_behind_IP_Phones_time.TabIndex = 25;
                this.master_SecuritySetup_PC_behind_IP_Phones_time.Visible = false;

                // label2
                this.label2.Enabled = false;
                this.label2.Location = new System.Drawing.Point(403, 112);
                this.label2.Name = "label2";
                this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.label2.Size = new System.Drawing.Size(333, 23);
                this.label2.TabIndex = 41;
                this.label2.Text = "(0…255) (Set to 0 to use \'Portsecurity ageing time\' setting above)";
                this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // label_label_auto_allow_ageing_time_info
                this.label_label_auto_allow_ageing_time_info.Location = new System.Drawing.Point(403, 39);
                this.label_label_auto_allow_ageing_time_info.Name = "label_label_auto_allow_ageing_time_info";
                this.label_label_auto_allow_ageing_time_info.Size = new System.Drawing.Size(333, 73);
                this.label_label_auto_allow_ageing_time_info.TabIndex = 2;
                this.label_label_auto_allow_ageing_time_info.Text = "Valid for the following security modes:\r\n- Disabled\r\n- Auto allow one/two/three MA" +
                    "C Addresses\r\n- IEEE802.1X PC+Voice allow two MAC Addresses\r\n- IEEE802.1X Multi-Us" +
                    "er three MAC Addresses"; 
                this.AutoSize = true;
                this.Controls.Add(this.groupBox1);
                this.Controls.Add(this.groupBox4);
                this.Name = "TabPage_SecuritySetup";
                this.Padding = new System.Windows.Forms.Padding(5);
                this.Size = new System.Drawing.Size(778, 608);
                this.groupBox4.ResumeLayout(false);
                this.groupBox4.PerformLayout();
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion

            private System.Windows.Forms.GroupBox groupBox4;
            private System.Windows.Forms.ComboBox comboBox_Port_Security_Failure_Action;
            private System.Windows.Forms.Label label_Port_Security_Failure_Action;
            private common.MasterCheckBox master_SecuritySetup_Port_Security_Failure_Action;
            private System.Windows.Forms.Label label_auto_allow_ageing_time;
            private common.MasterCheckBox master_SecuritySetup_auto_allow_ageing_time;
            private common.NumberBox nb_auto_allow_ageing_time;
            private System.Windows.Forms.Label label2_auto_allow_ageing_time;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.ComboBox comboBox_voice_vlan_authentication_mode;
            private System.Windows.Forms.Label label_voice_vlan_authentication_mode;
            private common.MasterCheckBox master_SecuritySetup_voice_vlan_authentication_mode;
            private System.Windows.Forms.Label label_label_auto_allow_ageing_time_info;
            private common.NumberBox nb_loop_error_re_enable_time;
            private System.Windows.Forms.Label label_loop_error_re_enable_time;
            private common.MasterCheckBox master_SecuritySetup_loop_error_re_enable_time;
            private System.Windows.Forms.Label label_loop_error_re_enable_time2;
            private common.NumberBox nb_portsec_error_re_enable_time;
            private System.Windows.Forms.Label label_portsec_error_re_enable_time;
            private common.MasterCheckBox master_SecuritySetup_portsec_error_re_enable_time;
            private System.Windows.Forms.Label label_portsec_error_re_enable_time2;
            private System.Windows.Forms.Label label3;
            private common.NumberBox nb_ageing_time_PC_IP_Phone_time;
            private System.Windows.Forms.Label label1;
            private common.MasterCheckBox master_SecuritySetup_PC_behind_IP_Phones_time;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label_SecuritySetup_Allowed_MACs_Overflow_Address_time_3;
            private common.NumberBox nb_SecuritySetup_Allowed_MACs_Overflow_Address_time;
            private System.Windows.Forms.Label label_SecuritySetup_Allowed_MACs_Overflow_Address_time;
            private common.MasterCheckBox master_SecuritySetup_Allowed_MACs_Overflow_Address_time;
            private System.Windows.Forms.Label label_SecuritySetup_Allowed_MACs_Overflow_Address_time_2;
        }
    }
}
