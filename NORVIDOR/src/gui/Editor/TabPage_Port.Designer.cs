using System;

namespace NORVIDOR.gui.Editor {

	public partial class TabPage_Port {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label_Port_Description;
		private System.Windows.Forms.CheckBox cb_Remote_Fault_Enable;
		private System.Windows.Forms.CheckBox cb_Prio_802;
		private System.Windows.Forms.CheckBox cb_Prio_IP;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBox_Limiter_Rate_In;
		private System.Windows.Forms.ComboBox comboBox_Limiter_Rate_Out;
		private System.Windows.Forms.ComboBox comboBox_Link_Setup_AutoCrossPol;
		private System.Windows.Forms.ComboBox comboBox_Link_Setup_Port_Admin_State;
		private System.Windows.Forms.ComboBox comboBox_Link_Setup_Speed_Duplex_Mode;
		private System.Windows.Forms.ComboBox comboBox_Link_Type;
		private System.Windows.Forms.ComboBox comboBox_PoE_Setup;
		private System.Windows.Forms.ComboBox comboBox_Port_LED_Green;
		private System.Windows.Forms.ComboBox comboBox_Port_LED_Yellow;
		private System.Windows.Forms.ComboBox comboBox_Prio_Dot1q;
		private System.Windows.Forms.ComboBox comboBox_Security_Mode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label_Limiter_Rate_In;
		private System.Windows.Forms.Label label_Limiter_Rate_Out;
		private System.Windows.Forms.Label label_Link_Setup_AutoCrossPol;
		private System.Windows.Forms.Label label_Link_Setup_Speed_Duplex_Mode;
		private System.Windows.Forms.Label label_Link_Type;
		private System.Windows.Forms.Label label_POE_Power_Limit_TP;
		private System.Windows.Forms.Label label_PoE_Setup;
		private System.Windows.Forms.Label label_Port_LED_Green;
		private System.Windows.Forms.Label label_Port_LED_Yellow;
		private System.Windows.Forms.Label label_Security_MAC_Addr_1;
		private System.Windows.Forms.Label label_Security_MAC_Addr_2;
		private System.Windows.Forms.Label label_Security_MAC_Addr_3;
		private System.Windows.Forms.Label label_Security_Mode;

		private common.NumberBox nb_POE_Power_Limit_TP;
		private common.UnifiedTextbox tb_Port_Description;
		private common.UnifiedTextbox tb_Security_MAC_Addr_2;
		private common.UnifiedTextbox tb_Security_MAC_Addr_3;

		private readonly int Pos;

		private System.Data.DataTable Dt;
		private System.Windows.Forms.TextBox tb_Port_Type_Cap;
		private common.UnifiedTextbox tb_Security_MAC_Addr_1;
		private System.Windows.Forms.Button btn_CableDiag;
		private System.Windows.Forms.Label label_Bandwidth_Limiter_Packet_Typ;
		private System.Windows.Forms.ComboBox comboBox_Bandwidth_Limiter_Packet_Typ;
		private System.Windows.Forms.Button btn_ResetMacAddr;
		private System.Windows.Forms.Label label_port_client_remove_alarm;
		private System.Windows.Forms.Label label_port_client_remove_link_down_timeout;
		private System.Windows.Forms.ComboBox comboBox_port_client_remove_alarm;
		private common.NumberBox nb_port_client_remove_link_down_timeout;
		private System.Windows.Forms.Label label_port_client_remove_link_down_timeout2;
		private System.Windows.Forms.CheckBox cb_Port_Energy_Efficient_Ethernet;
		private System.Windows.Forms.CheckBox cb_Extended_Powersave;
		private System.Windows.Forms.CheckBox cb_link_alarm_mode;
		private System.Windows.Forms.ComboBox comboBox_port_disable_if_no_link;
		private System.Windows.Forms.Label label_port_disable_if_no_link;

		private RalreTra.Controller.Classes.TextDefines Textdefines = new RalreTra.Controller.Classes.TextDefines();
		private common.MasterCheckBox master_port_Port_Description;
		private common.MasterCheckBox master_port_Link_Setup;
		private common.MasterCheckBox master_port_PoE;
		private common.MasterCheckBox master_port_Port_Security;
		private common.MasterCheckBox master_port_Prio;
		private common.MasterCheckBox master_port_LED;
		private common.MasterCheckBox master_port_Band_Limiter;
		private common.MasterCheckBox master_port_NORVIDOR_Renew_Security;
		private common.MasterCheckBox master_port_NORVIDOR_Reset_Poe;
		private RalreTra.Common.MasterConfig.PortMaster PortMaster;
		private System.Windows.Forms.Button btn_ShowStaticCounter;

		byte PrevPoESetupValue;
		private System.Windows.Forms.CheckBox cb_NORVIDOR_Renew_Security;
		private System.Windows.Forms.CheckBox cb_NORVIDOR_Reset_Poe;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cb_radius_mac_auth_interrupt_link;
		private System.Windows.Forms.Label label_radius_mac_auth_interrupt_link;
		private System.Windows.Forms.Label label_NORVIDOR_Renew_Security;
		private System.Windows.Forms.Label label_NORVIDOR_Reset_Poe;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_POE_Power_Limit_Values;
		private System.Windows.Forms.CheckBox cb_Prio_Override;
		private System.Windows.Forms.Button btn_NeighborDetails;
		private string[] MacAddrTemp = new string[3] { string.Empty, string.Empty, string.Empty };
		private bool _longPortNameEnabled;

		#region Designer Generated Code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.label_Port_Description = new System.Windows.Forms.Label();
			this.tb_Port_Description = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cb_Extended_Powersave = new System.Windows.Forms.CheckBox();
			this.cb_Port_Energy_Efficient_Ethernet = new System.Windows.Forms.CheckBox();
			this.comboBox_port_disable_if_no_link = new System.Windows.Forms.ComboBox();
			this.label_port_disable_if_no_link = new System.Windows.Forms.Label();
			this.label_port_client_remove_link_down_timeout2 = new System.Windows.Forms.Label();
			this.nb_port_client_remove_link_down_timeout = new NORVIDOR.gui.common.NumberBox();
			this.label_port_client_remove_link_down_timeout = new System.Windows.Forms.Label();
			this.comboBox_port_client_remove_alarm = new System.Windows.Forms.ComboBox();
			this.cb_link_alarm_mode = new System.Windows.Forms.CheckBox();
			this.cb_Remote_Fault_Enable = new System.Windows.Forms.CheckBox();
			this.label_port_client_remove_alarm = new System.Windows.Forms.Label();
			this.comboBox_Link_Setup_AutoCrossPol = new System.Windows.Forms.ComboBox();
			this.label_Link_Setup_AutoCrossPol = new System.Windows.Forms.Label();
			this.comboBox_Link_Setup_Speed_Duplex_Mode = new System.Windows.Forms.ComboBox();
			this.label_Link_Setup_Speed_Duplex_Mode = new System.Windows.Forms.Label();
			this.comboBox_Link_Setup_Port_Admin_State = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox_Link_Type = new System.Windows.Forms.ComboBox();
			this.label_Link_Type = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label_POE_Power_Limit_TP = new System.Windows.Forms.Label();
			this.comboBox_PoE_Setup = new System.Windows.Forms.ComboBox();
			this.label_PoE_Setup = new System.Windows.Forms.Label();
			this.nb_POE_Power_Limit_TP = new NORVIDOR.gui.common.NumberBox();
			this.label_POE_Power_Limit_Values = new System.Windows.Forms.Label();
			this.label_NORVIDOR_Reset_Poe = new System.Windows.Forms.Label();
			this.cb_NORVIDOR_Reset_Poe = new System.Windows.Forms.CheckBox();
			this.comboBox_Security_Mode = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btn_ResetMacAddr = new System.Windows.Forms.Button();
			this.tb_Security_MAC_Addr_3 = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.label_Security_MAC_Addr_3 = new System.Windows.Forms.Label();
			this.tb_Security_MAC_Addr_2 = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.label_Security_MAC_Addr_2 = new System.Windows.Forms.Label();
			this.tb_Security_MAC_Addr_1 = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
			this.label_Security_MAC_Addr_1 = new System.Windows.Forms.Label();
			this.label_Security_Mode = new System.Windows.Forms.Label();
			this.cb_NORVIDOR_Renew_Security = new System.Windows.Forms.CheckBox();
			this.label_NORVIDOR_Renew_Security = new System.Windows.Forms.Label();
			this.cb_radius_mac_auth_interrupt_link = new System.Windows.Forms.CheckBox();
			this.label_radius_mac_auth_interrupt_link = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cb_Prio_Override = new System.Windows.Forms.CheckBox();
			this.cb_Prio_IP = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.comboBox_Prio_Dot1q = new System.Windows.Forms.ComboBox();
			this.cb_Prio_802 = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label_Port_LED_Yellow = new System.Windows.Forms.Label();
			this.comboBox_Port_LED_Yellow = new System.Windows.Forms.ComboBox();
			this.label_Port_LED_Green = new System.Windows.Forms.Label();
			this.comboBox_Port_LED_Green = new System.Windows.Forms.ComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.comboBox_Bandwidth_Limiter_Packet_Typ = new System.Windows.Forms.ComboBox();
			this.label_Bandwidth_Limiter_Packet_Typ = new System.Windows.Forms.Label();
			this.comboBox_Limiter_Rate_Out = new System.Windows.Forms.ComboBox();
			this.label_Limiter_Rate_Out = new System.Windows.Forms.Label();
			this.comboBox_Limiter_Rate_In = new System.Windows.Forms.ComboBox();
			this.label_Limiter_Rate_In = new System.Windows.Forms.Label();
			this.tb_Port_Type_Cap = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.master_port_Port_Description = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_Link_Setup = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_PoE = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_Port_Security = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_Prio = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_LED = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_Band_Limiter = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_NORVIDOR_Renew_Security = new NORVIDOR.gui.common.MasterCheckBox();
			this.master_port_NORVIDOR_Reset_Poe = new NORVIDOR.gui.common.MasterCheckBox();
			this.btn_ShowStaticCounter = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_CableDiag = new System.Windows.Forms.Button();
			this.btn_NeighborDetails = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Port_Description
			// 
			this.label_Port_Description.Location = new System.Drawing.Point(5, 16);
			this.label_Port_Description.Name = "label_Port_Description";
			this.label_Port_Description.Size = new System.Drawing.Size(48, 23);
			this.label_Port_Description.TabIndex = 24;
			this.label_Port_Description.Text = "Name";
			this.label_Port_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_Port_Description
			// 
			this.tb_Port_Description.HEXonly = false;
			this.tb_Port_Description.IsEmptyAllowed = true;
			this.tb_Port_Description.IsPassword = false;
			this.tb_Port_Description.IsSpaceAllowed = true;
			this.tb_Port_Description.Location = new System.Drawing.Point(62, 18);
			this.tb_Port_Description.Name = "tb_Port_Description";
			this.tb_Port_Description.ShowToolTip = false;
			this.tb_Port_Description.Size = new System.Drawing.Size(494, 20);
			this.tb_Port_Description.TabIndex = 0;
			this.tb_Port_Description.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_Port_Description.ValidateOnTextChanged = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(37, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Type:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cb_Extended_Powersave);
			this.groupBox1.Controls.Add(this.cb_Port_Energy_Efficient_Ethernet);
			this.groupBox1.Controls.Add(this.comboBox_port_disable_if_no_link);
			this.groupBox1.Controls.Add(this.label_port_disable_if_no_link);
			this.groupBox1.Controls.Add(this.label_port_client_remove_link_down_timeout2);
			this.groupBox1.Controls.Add(this.nb_port_client_remove_link_down_timeout);
			this.groupBox1.Controls.Add(this.label_port_client_remove_link_down_timeout);
			this.groupBox1.Controls.Add(this.comboBox_port_client_remove_alarm);
			this.groupBox1.Controls.Add(this.cb_link_alarm_mode);
			this.groupBox1.Controls.Add(this.cb_Remote_Fault_Enable);
			this.groupBox1.Controls.Add(this.label_port_client_remove_alarm);
			this.groupBox1.Controls.Add(this.comboBox_Link_Setup_AutoCrossPol);
			this.groupBox1.Controls.Add(this.label_Link_Setup_AutoCrossPol);
			this.groupBox1.Controls.Add(this.comboBox_Link_Setup_Speed_Duplex_Mode);
			this.groupBox1.Controls.Add(this.label_Link_Setup_Speed_Duplex_Mode);
			this.groupBox1.Controls.Add(this.comboBox_Link_Setup_Port_Admin_State);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.comboBox_Link_Type);
			this.groupBox1.Controls.Add(this.label_Link_Type);
			this.groupBox1.Location = new System.Drawing.Point(40, 94);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(753, 149);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Link-Setup";
			// 
			// cb_Extended_Powersave
			// 
			this.cb_Extended_Powersave.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Extended_Powersave.Enabled = false;
			this.cb_Extended_Powersave.Location = new System.Drawing.Point(237, 96);
			this.cb_Extended_Powersave.Name = "cb_Extended_Powersave";
			this.cb_Extended_Powersave.Size = new System.Drawing.Size(174, 24);
			this.cb_Extended_Powersave.TabIndex = 20;
			this.cb_Extended_Powersave.Text = "Extended Powersave enable:";
			// 
			// cb_Port_Energy_Efficient_Ethernet
			// 
			this.cb_Port_Energy_Efficient_Ethernet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Port_Energy_Efficient_Ethernet.Location = new System.Drawing.Point(7, 96);
			this.cb_Port_Energy_Efficient_Ethernet.Name = "cb_Port_Energy_Efficient_Ethernet";
			this.cb_Port_Energy_Efficient_Ethernet.Size = new System.Drawing.Size(191, 24);
			this.cb_Port_Energy_Efficient_Ethernet.TabIndex = 1;
			this.cb_Port_Energy_Efficient_Ethernet.Text = "Energy-Efficient Ethernet enable:";
			// 
			// comboBox_port_disable_if_no_link
			// 
			this.comboBox_port_disable_if_no_link.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_port_disable_if_no_link.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
			this.comboBox_port_disable_if_no_link.Location = new System.Drawing.Point(554, 42);
			this.comboBox_port_disable_if_no_link.Name = "comboBox_port_disable_if_no_link";
			this.comboBox_port_disable_if_no_link.Size = new System.Drawing.Size(193, 21);
			this.comboBox_port_disable_if_no_link.TabIndex = 3;
			// 
			// label_port_disable_if_no_link
			// 
			this.label_port_disable_if_no_link.Location = new System.Drawing.Point(424, 41);
			this.label_port_disable_if_no_link.Name = "label_port_disable_if_no_link";
			this.label_port_disable_if_no_link.Size = new System.Drawing.Size(144, 23);
			this.label_port_disable_if_no_link.TabIndex = 22;
			this.label_port_disable_if_no_link.Text = "Shutdown if no Link:";
			this.label_port_disable_if_no_link.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_port_client_remove_link_down_timeout2
			// 
			this.label_port_client_remove_link_down_timeout2.AutoSize = true;
			this.label_port_client_remove_link_down_timeout2.Location = new System.Drawing.Point(589, 125);
			this.label_port_client_remove_link_down_timeout2.Name = "label_port_client_remove_link_down_timeout2";
			this.label_port_client_remove_link_down_timeout2.Size = new System.Drawing.Size(70, 13);
			this.label_port_client_remove_link_down_timeout2.TabIndex = 21;
			this.label_port_client_remove_link_down_timeout2.Text = "({0}...{1})[{2}]";
			// 
			// nb_port_client_remove_link_down_timeout
			// 
			this.nb_port_client_remove_link_down_timeout.Location = new System.Drawing.Point(502, 121);
			this.nb_port_client_remove_link_down_timeout.MaxValue = 0;
			this.nb_port_client_remove_link_down_timeout.MinValue = 0;
			this.nb_port_client_remove_link_down_timeout.Name = "nb_port_client_remove_link_down_timeout";
			this.nb_port_client_remove_link_down_timeout.Size = new System.Drawing.Size(81, 20);
			this.nb_port_client_remove_link_down_timeout.TabIndex = 9;
			// 
			// label_port_client_remove_link_down_timeout
			// 
			this.label_port_client_remove_link_down_timeout.Location = new System.Drawing.Point(340, 120);
			this.label_port_client_remove_link_down_timeout.Name = "label_port_client_remove_link_down_timeout";
			this.label_port_client_remove_link_down_timeout.Size = new System.Drawing.Size(163, 23);
			this.label_port_client_remove_link_down_timeout.TabIndex = 19;
			this.label_port_client_remove_link_down_timeout.Text = "Link Down Timeout (seconds):";
			this.label_port_client_remove_link_down_timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_port_client_remove_alarm
			// 
			this.comboBox_port_client_remove_alarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_port_client_remove_alarm.Location = new System.Drawing.Point(131, 121);
			this.comboBox_port_client_remove_alarm.Name = "comboBox_port_client_remove_alarm";
			this.comboBox_port_client_remove_alarm.Size = new System.Drawing.Size(195, 21);
			this.comboBox_port_client_remove_alarm.TabIndex = 8;
			// 
			// cb_link_alarm_mode
			// 
			this.cb_link_alarm_mode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_link_alarm_mode.Location = new System.Drawing.Point(424, 96);
			this.cb_link_alarm_mode.Name = "cb_link_alarm_mode";
			this.cb_link_alarm_mode.Size = new System.Drawing.Size(144, 24);
			this.cb_link_alarm_mode.TabIndex = 7;
			this.cb_link_alarm_mode.Text = "Send Link Alarms:";
			// 
			// cb_Remote_Fault_Enable
			// 
			this.cb_Remote_Fault_Enable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Remote_Fault_Enable.Location = new System.Drawing.Point(424, 15);
			this.cb_Remote_Fault_Enable.Name = "cb_Remote_Fault_Enable";
			this.cb_Remote_Fault_Enable.Size = new System.Drawing.Size(144, 24);
			this.cb_Remote_Fault_Enable.TabIndex = 1;
			this.cb_Remote_Fault_Enable.Text = "Remote Fault enable:";
			// 
			// label_port_client_remove_alarm
			// 
			this.label_port_client_remove_alarm.Location = new System.Drawing.Point(8, 120);
			this.label_port_client_remove_alarm.Name = "label_port_client_remove_alarm";
			this.label_port_client_remove_alarm.Size = new System.Drawing.Size(128, 23);
			this.label_port_client_remove_alarm.TabIndex = 18;
			this.label_port_client_remove_alarm.Text = "Client Remove Alarm:";
			this.label_port_client_remove_alarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Link_Setup_AutoCrossPol
			// 
			this.comboBox_Link_Setup_AutoCrossPol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Link_Setup_AutoCrossPol.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
			this.comboBox_Link_Setup_AutoCrossPol.Location = new System.Drawing.Point(554, 69);
			this.comboBox_Link_Setup_AutoCrossPol.Name = "comboBox_Link_Setup_AutoCrossPol";
			this.comboBox_Link_Setup_AutoCrossPol.Size = new System.Drawing.Size(193, 21);
			this.comboBox_Link_Setup_AutoCrossPol.TabIndex = 5;
			// 
			// label_Link_Setup_AutoCrossPol
			// 
			this.label_Link_Setup_AutoCrossPol.Location = new System.Drawing.Point(424, 68);
			this.label_Link_Setup_AutoCrossPol.Name = "label_Link_Setup_AutoCrossPol";
			this.label_Link_Setup_AutoCrossPol.Size = new System.Drawing.Size(128, 23);
			this.label_Link_Setup_AutoCrossPol.TabIndex = 5;
			this.label_Link_Setup_AutoCrossPol.Text = "Autocross/Autopolarity:";
			this.label_Link_Setup_AutoCrossPol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Link_Setup_Speed_Duplex_Mode
			// 
			this.comboBox_Link_Setup_Speed_Duplex_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Link_Setup_Speed_Duplex_Mode.Items.AddRange(new object[] {
            "Autoneg.",
            "Eco 10/100",
            "10000 FDX",
            "10000 HDX",
            "  2500 FDX",
            "  1000 FDX",
            "  1000 HDX",
            "    100 FDX",
            "    100 HDX",
            "      10 FDX",
            "      10 HDX"});
			this.comboBox_Link_Setup_Speed_Duplex_Mode.Location = new System.Drawing.Point(131, 69);
			this.comboBox_Link_Setup_Speed_Duplex_Mode.Name = "comboBox_Link_Setup_Speed_Duplex_Mode";
			this.comboBox_Link_Setup_Speed_Duplex_Mode.Size = new System.Drawing.Size(280, 21);
			this.comboBox_Link_Setup_Speed_Duplex_Mode.TabIndex = 4;
			// 
			// label_Link_Setup_Speed_Duplex_Mode
			// 
			this.label_Link_Setup_Speed_Duplex_Mode.Location = new System.Drawing.Point(8, 68);
			this.label_Link_Setup_Speed_Duplex_Mode.Name = "label_Link_Setup_Speed_Duplex_Mode";
			this.label_Link_Setup_Speed_Duplex_Mode.Size = new System.Drawing.Size(100, 23);
			this.label_Link_Setup_Speed_Duplex_Mode.TabIndex = 9;
			this.label_Link_Setup_Speed_Duplex_Mode.Text = "Speed/Duplex:";
			this.label_Link_Setup_Speed_Duplex_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Link_Setup_Port_Admin_State
			// 
			this.comboBox_Link_Setup_Port_Admin_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Link_Setup_Port_Admin_State.Location = new System.Drawing.Point(131, 43);
			this.comboBox_Link_Setup_Port_Admin_State.Name = "comboBox_Link_Setup_Port_Admin_State";
			this.comboBox_Link_Setup_Port_Admin_State.Size = new System.Drawing.Size(280, 21);
			this.comboBox_Link_Setup_Port_Admin_State.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 7;
			this.label4.Text = "Admin State:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Link_Type
			// 
			this.comboBox_Link_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Link_Type.Location = new System.Drawing.Point(131, 17);
			this.comboBox_Link_Type.Name = "comboBox_Link_Type";
			this.comboBox_Link_Type.Size = new System.Drawing.Size(280, 21);
			this.comboBox_Link_Type.TabIndex = 0;
			// 
			// label_Link_Type
			// 
			this.label_Link_Type.Location = new System.Drawing.Point(8, 16);
			this.label_Link_Type.Name = "label_Link_Type";
			this.label_Link_Type.Size = new System.Drawing.Size(100, 23);
			this.label_Link_Type.TabIndex = 14;
			this.label_Link_Type.Text = "Link Type";
			this.label_Link_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label_POE_Power_Limit_TP);
			this.groupBox3.Controls.Add(this.comboBox_PoE_Setup);
			this.groupBox3.Controls.Add(this.label_PoE_Setup);
			this.groupBox3.Controls.Add(this.nb_POE_Power_Limit_TP);
			this.groupBox3.Controls.Add(this.label_POE_Power_Limit_Values);
			this.groupBox3.Controls.Add(this.label_NORVIDOR_Reset_Poe);
			this.groupBox3.Controls.Add(this.cb_NORVIDOR_Reset_Poe);
			this.groupBox3.Location = new System.Drawing.Point(40, 249);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(753, 70);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "  Power over Ethernet";
			// 
			// label_POE_Power_Limit_TP
			// 
			this.label_POE_Power_Limit_TP.Location = new System.Drawing.Point(368, 16);
			this.label_POE_Power_Limit_TP.Name = "label_POE_Power_Limit_TP";
			this.label_POE_Power_Limit_TP.Size = new System.Drawing.Size(88, 23);
			this.label_POE_Power_Limit_TP.TabIndex = 18;
			this.label_POE_Power_Limit_TP.Text = "Power Limit (W):";
			this.label_POE_Power_Limit_TP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_PoE_Setup
			// 
			this.comboBox_PoE_Setup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_PoE_Setup.Location = new System.Drawing.Point(102, 17);
			this.comboBox_PoE_Setup.Name = "comboBox_PoE_Setup";
			this.comboBox_PoE_Setup.Size = new System.Drawing.Size(260, 21);
			this.comboBox_PoE_Setup.TabIndex = 0;
			// 
			// label_PoE_Setup
			// 
			this.label_PoE_Setup.Location = new System.Drawing.Point(8, 16);
			this.label_PoE_Setup.Name = "label_PoE_Setup";
			this.label_PoE_Setup.Size = new System.Drawing.Size(72, 23);
			this.label_PoE_Setup.TabIndex = 16;
			this.label_PoE_Setup.Text = "PoE Setup:";
			this.label_PoE_Setup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nb_POE_Power_Limit_TP
			// 
			this.nb_POE_Power_Limit_TP.Location = new System.Drawing.Point(456, 17);
			this.nb_POE_Power_Limit_TP.MaxValue = 0;
			this.nb_POE_Power_Limit_TP.MinValue = 0;
			this.nb_POE_Power_Limit_TP.Name = "nb_POE_Power_Limit_TP";
			this.nb_POE_Power_Limit_TP.Size = new System.Drawing.Size(40, 20);
			this.nb_POE_Power_Limit_TP.TabIndex = 1;
			// 
			// label_POE_Power_Limit_Values
			// 
			this.label_POE_Power_Limit_Values.Location = new System.Drawing.Point(512, 16);
			this.label_POE_Power_Limit_Values.Name = "label_POE_Power_Limit_Values";
			this.label_POE_Power_Limit_Values.Size = new System.Drawing.Size(56, 23);
			this.label_POE_Power_Limit_Values.TabIndex = 17;
			this.label_POE_Power_Limit_Values.Text = "(0...100)";
			this.label_POE_Power_Limit_Values.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_NORVIDOR_Reset_Poe
			// 
			this.label_NORVIDOR_Reset_Poe.Location = new System.Drawing.Point(128, 40);
			this.label_NORVIDOR_Reset_Poe.Name = "label_NORVIDOR_Reset_Poe";
			this.label_NORVIDOR_Reset_Poe.Size = new System.Drawing.Size(448, 23);
			this.label_NORVIDOR_Reset_Poe.TabIndex = 19;
			this.label_NORVIDOR_Reset_Poe.Text = "Disables output voltage for a period of 6 seconds (Selfclearing after Write)";
			this.label_NORVIDOR_Reset_Poe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_NORVIDOR_Reset_Poe
			// 
			this.cb_NORVIDOR_Reset_Poe.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_NORVIDOR_Reset_Poe.Location = new System.Drawing.Point(8, 40);
			this.cb_NORVIDOR_Reset_Poe.Name = "cb_NORVIDOR_Reset_Poe";
			this.cb_NORVIDOR_Reset_Poe.Size = new System.Drawing.Size(108, 24);
			this.cb_NORVIDOR_Reset_Poe.TabIndex = 1;
			this.cb_NORVIDOR_Reset_Poe.Text = "Reset:";
			// 
			// comboBox_Security_Mode
			// 
			this.comboBox_Security_Mode.DropDownHeight = 230;
			this.comboBox_Security_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Security_Mode.IntegralHeight = false;
			this.comboBox_Security_Mode.ItemHeight = 13;
			this.comboBox_Security_Mode.Location = new System.Drawing.Point(102, 15);
			this.comboBox_Security_Mode.MaxDropDownItems = 15;
			this.comboBox_Security_Mode.Name = "comboBox_Security_Mode";
			this.comboBox_Security_Mode.Size = new System.Drawing.Size(298, 21);
			this.comboBox_Security_Mode.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btn_ResetMacAddr);
			this.groupBox4.Controls.Add(this.tb_Security_MAC_Addr_3);
			this.groupBox4.Controls.Add(this.label_Security_MAC_Addr_3);
			this.groupBox4.Controls.Add(this.tb_Security_MAC_Addr_2);
			this.groupBox4.Controls.Add(this.label_Security_MAC_Addr_2);
			this.groupBox4.Controls.Add(this.tb_Security_MAC_Addr_1);
			this.groupBox4.Controls.Add(this.label_Security_MAC_Addr_1);
			this.groupBox4.Controls.Add(this.label_Security_Mode);
			this.groupBox4.Controls.Add(this.comboBox_Security_Mode);
			this.groupBox4.Controls.Add(this.cb_NORVIDOR_Renew_Security);
			this.groupBox4.Controls.Add(this.label_NORVIDOR_Renew_Security);
			this.groupBox4.Controls.Add(this.cb_radius_mac_auth_interrupt_link);
			this.groupBox4.Controls.Add(this.label_radius_mac_auth_interrupt_link);
			this.groupBox4.Location = new System.Drawing.Point(40, 325);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(753, 113);
			this.groupBox4.TabIndex = 20;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " Port Security";
			// 
			// btn_ResetMacAddr
			// 
			this.btn_ResetMacAddr.Location = new System.Drawing.Point(502, 11);
			this.btn_ResetMacAddr.Name = "btn_ResetMacAddr";
			this.btn_ResetMacAddr.Size = new System.Drawing.Size(136, 23);
			this.btn_ResetMacAddr.TabIndex = 1;
			this.btn_ResetMacAddr.Text = "Reset MAC Addresses";
			this.btn_ResetMacAddr.Click += new System.EventHandler(this.BtnResetMacAddrClick);
			// 
			// tb_Security_MAC_Addr_3
			// 
			this.tb_Security_MAC_Addr_3.HEXonly = false;
			this.tb_Security_MAC_Addr_3.IsEmptyAllowed = true;
			this.tb_Security_MAC_Addr_3.IsPassword = false;
			this.tb_Security_MAC_Addr_3.IsSpaceAllowed = true;
			this.tb_Security_MAC_Addr_3.Location = new System.Drawing.Point(526, 39);
			this.tb_Security_MAC_Addr_3.Name = "tb_Security_MAC_Addr_3";
			this.tb_Security_MAC_Addr_3.ShowToolTip = false;
			this.tb_Security_MAC_Addr_3.Size = new System.Drawing.Size(112, 20);
			this.tb_Security_MAC_Addr_3.TabIndex = 4;
			this.tb_Security_MAC_Addr_3.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_Security_MAC_Addr_3.ValidateOnTextChanged = false;
			// 
			// label_Security_MAC_Addr_3
			// 
			this.label_Security_MAC_Addr_3.Location = new System.Drawing.Point(432, 38);
			this.label_Security_MAC_Addr_3.Name = "label_Security_MAC_Addr_3";
			this.label_Security_MAC_Addr_3.Size = new System.Drawing.Size(88, 23);
			this.label_Security_MAC_Addr_3.TabIndex = 24;
			this.label_Security_MAC_Addr_3.Text = "MAC Address 3:";
			this.label_Security_MAC_Addr_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_Security_MAC_Addr_2
			// 
			this.tb_Security_MAC_Addr_2.HEXonly = false;
			this.tb_Security_MAC_Addr_2.IsEmptyAllowed = true;
			this.tb_Security_MAC_Addr_2.IsPassword = false;
			this.tb_Security_MAC_Addr_2.IsSpaceAllowed = true;
			this.tb_Security_MAC_Addr_2.Location = new System.Drawing.Point(314, 39);
			this.tb_Security_MAC_Addr_2.Name = "tb_Security_MAC_Addr_2";
			this.tb_Security_MAC_Addr_2.ShowToolTip = false;
			this.tb_Security_MAC_Addr_2.Size = new System.Drawing.Size(112, 20);
			this.tb_Security_MAC_Addr_2.TabIndex = 3;
			this.tb_Security_MAC_Addr_2.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_Security_MAC_Addr_2.ValidateOnTextChanged = false;
			// 
			// label_Security_MAC_Addr_2
			// 
			this.label_Security_MAC_Addr_2.Location = new System.Drawing.Point(220, 38);
			this.label_Security_MAC_Addr_2.Name = "label_Security_MAC_Addr_2";
			this.label_Security_MAC_Addr_2.Size = new System.Drawing.Size(88, 23);
			this.label_Security_MAC_Addr_2.TabIndex = 22;
			this.label_Security_MAC_Addr_2.Text = "MAC Address 2:";
			this.label_Security_MAC_Addr_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_Security_MAC_Addr_1
			// 
			this.tb_Security_MAC_Addr_1.HEXonly = false;
			this.tb_Security_MAC_Addr_1.IsEmptyAllowed = true;
			this.tb_Security_MAC_Addr_1.IsPassword = false;
			this.tb_Security_MAC_Addr_1.IsSpaceAllowed = true;
			this.tb_Security_MAC_Addr_1.Location = new System.Drawing.Point(102, 39);
			this.tb_Security_MAC_Addr_1.Name = "tb_Security_MAC_Addr_1";
			this.tb_Security_MAC_Addr_1.ShowToolTip = false;
			this.tb_Security_MAC_Addr_1.Size = new System.Drawing.Size(112, 20);
			this.tb_Security_MAC_Addr_1.TabIndex = 2;
			this.tb_Security_MAC_Addr_1.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
			this.tb_Security_MAC_Addr_1.ValidateOnTextChanged = false;
			// 
			// label_Security_MAC_Addr_1
			// 
			this.label_Security_MAC_Addr_1.Location = new System.Drawing.Point(8, 38);
			this.label_Security_MAC_Addr_1.Name = "label_Security_MAC_Addr_1";
			this.label_Security_MAC_Addr_1.Size = new System.Drawing.Size(88, 23);
			this.label_Security_MAC_Addr_1.TabIndex = 20;
			this.label_Security_MAC_Addr_1.Text = "MAC Address 1:";
			this.label_Security_MAC_Addr_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Security_Mode
			// 
			this.label_Security_Mode.Location = new System.Drawing.Point(8, 15);
			this.label_Security_Mode.Name = "label_Security_Mode";
			this.label_Security_Mode.Size = new System.Drawing.Size(72, 23);
			this.label_Security_Mode.TabIndex = 19;
			this.label_Security_Mode.Text = "Mode:";
			this.label_Security_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_NORVIDOR_Renew_Security
			// 
			this.cb_NORVIDOR_Renew_Security.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_NORVIDOR_Renew_Security.Location = new System.Drawing.Point(8, 83);
			this.cb_NORVIDOR_Renew_Security.Name = "cb_NORVIDOR_Renew_Security";
			this.cb_NORVIDOR_Renew_Security.Size = new System.Drawing.Size(108, 24);
			this.cb_NORVIDOR_Renew_Security.TabIndex = 1;
			this.cb_NORVIDOR_Renew_Security.Text = "Renew:";
			// 
			// label_NORVIDOR_Renew_Security
			// 
			this.label_NORVIDOR_Renew_Security.Location = new System.Drawing.Point(128, 83);
			this.label_NORVIDOR_Renew_Security.Name = "label_NORVIDOR_Renew_Security";
			this.label_NORVIDOR_Renew_Security.Size = new System.Drawing.Size(448, 23);
			this.label_NORVIDOR_Renew_Security.TabIndex = 19;
			this.label_NORVIDOR_Renew_Security.Text = "Resets all learned MAC addresses and re-enables the port (Selfclearing after Writ" +
    "e)";
			this.label_NORVIDOR_Renew_Security.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_radius_mac_auth_interrupt_link
			// 
			this.cb_radius_mac_auth_interrupt_link.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_radius_mac_auth_interrupt_link.Location = new System.Drawing.Point(8, 58);
			this.cb_radius_mac_auth_interrupt_link.Name = "cb_radius_mac_auth_interrupt_link";
			this.cb_radius_mac_auth_interrupt_link.Size = new System.Drawing.Size(108, 24);
			this.cb_radius_mac_auth_interrupt_link.TabIndex = 25;
			this.cb_radius_mac_auth_interrupt_link.Text = "Toggle Link:";
			// 
			// label_radius_mac_auth_interrupt_link
			// 
			this.label_radius_mac_auth_interrupt_link.Location = new System.Drawing.Point(129, 58);
			this.label_radius_mac_auth_interrupt_link.Name = "label_radius_mac_auth_interrupt_link";
			this.label_radius_mac_auth_interrupt_link.Size = new System.Drawing.Size(448, 23);
			this.label_radius_mac_auth_interrupt_link.TabIndex = 26;
			this.label_radius_mac_auth_interrupt_link.Text = "Disables port for one second after successful RADIUS MAC-based authentication";
			this.label_radius_mac_auth_interrupt_link.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cb_Prio_Override);
			this.groupBox5.Controls.Add(this.cb_Prio_IP);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.comboBox_Prio_Dot1q);
			this.groupBox5.Controls.Add(this.cb_Prio_802);
			this.groupBox5.Location = new System.Drawing.Point(40, 439);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(753, 67);
			this.groupBox5.TabIndex = 21;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Prioritisation / CoS";
			// 
			// cb_Prio_Override
			// 
			this.cb_Prio_Override.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Prio_Override.Enabled = false;
			this.cb_Prio_Override.Location = new System.Drawing.Point(264, 40);
			this.cb_Prio_Override.Name = "cb_Prio_Override";
			this.cb_Prio_Override.Size = new System.Drawing.Size(273, 24);
			this.cb_Prio_Override.TabIndex = 20;
			this.cb_Prio_Override.Text = "IEEE802.1p VLAN based priority override enable:";
			// 
			// cb_Prio_IP
			// 
			this.cb_Prio_IP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Prio_IP.Location = new System.Drawing.Point(563, 40);
			this.cb_Prio_IP.Name = "cb_Prio_IP";
			this.cb_Prio_IP.Size = new System.Drawing.Size(184, 24);
			this.cb_Prio_IP.TabIndex = 2;
			this.cb_Prio_IP.Text = "IPv4/IPv6 Prioritisation enable:";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 16);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(240, 23);
			this.label15.TabIndex = 19;
			this.label15.Text = "Default 802.1p Priorityvalue (Default Queue):";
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
			this.comboBox_Prio_Dot1q.Location = new System.Drawing.Point(264, 17);
			this.comboBox_Prio_Dot1q.Name = "comboBox_Prio_Dot1q";
			this.comboBox_Prio_Dot1q.Size = new System.Drawing.Size(136, 21);
			this.comboBox_Prio_Dot1q.TabIndex = 0;
			// 
			// cb_Prio_802
			// 
			this.cb_Prio_802.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cb_Prio_802.Location = new System.Drawing.Point(8, 40);
			this.cb_Prio_802.Name = "cb_Prio_802";
			this.cb_Prio_802.Size = new System.Drawing.Size(192, 24);
			this.cb_Prio_802.TabIndex = 1;
			this.cb_Prio_802.Text = "IEEE802.1p Prioritisation enable:";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label_Port_LED_Yellow);
			this.groupBox6.Controls.Add(this.comboBox_Port_LED_Yellow);
			this.groupBox6.Controls.Add(this.label_Port_LED_Green);
			this.groupBox6.Controls.Add(this.comboBox_Port_LED_Green);
			this.groupBox6.Location = new System.Drawing.Point(40, 511);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(753, 45);
			this.groupBox6.TabIndex = 22;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = " Port LED\'s";
			// 
			// label_Port_LED_Yellow
			// 
			this.label_Port_LED_Yellow.Location = new System.Drawing.Point(328, 13);
			this.label_Port_LED_Yellow.Name = "label_Port_LED_Yellow";
			this.label_Port_LED_Yellow.Size = new System.Drawing.Size(72, 23);
			this.label_Port_LED_Yellow.TabIndex = 16;
			this.label_Port_LED_Yellow.Text = "Yellow  LED:";
			this.label_Port_LED_Yellow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Port_LED_Yellow
			// 
			this.comboBox_Port_LED_Yellow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Port_LED_Yellow.Location = new System.Drawing.Point(424, 14);
			this.comboBox_Port_LED_Yellow.Name = "comboBox_Port_LED_Yellow";
			this.comboBox_Port_LED_Yellow.Size = new System.Drawing.Size(200, 21);
			this.comboBox_Port_LED_Yellow.TabIndex = 1;
			// 
			// label_Port_LED_Green
			// 
			this.label_Port_LED_Green.Location = new System.Drawing.Point(8, 13);
			this.label_Port_LED_Green.Name = "label_Port_LED_Green";
			this.label_Port_LED_Green.Size = new System.Drawing.Size(72, 23);
			this.label_Port_LED_Green.TabIndex = 14;
			this.label_Port_LED_Green.Text = "Green LED:";
			this.label_Port_LED_Green.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Port_LED_Green
			// 
			this.comboBox_Port_LED_Green.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Port_LED_Green.Location = new System.Drawing.Point(104, 14);
			this.comboBox_Port_LED_Green.Name = "comboBox_Port_LED_Green";
			this.comboBox_Port_LED_Green.Size = new System.Drawing.Size(200, 21);
			this.comboBox_Port_LED_Green.TabIndex = 0;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.comboBox_Bandwidth_Limiter_Packet_Typ);
			this.groupBox7.Controls.Add(this.label_Bandwidth_Limiter_Packet_Typ);
			this.groupBox7.Controls.Add(this.comboBox_Limiter_Rate_Out);
			this.groupBox7.Controls.Add(this.label_Limiter_Rate_Out);
			this.groupBox7.Controls.Add(this.comboBox_Limiter_Rate_In);
			this.groupBox7.Controls.Add(this.label_Limiter_Rate_In);
			this.groupBox7.Location = new System.Drawing.Point(40, 556);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(753, 45);
			this.groupBox7.TabIndex = 23;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = " Bandwidth Limiter";
			// 
			// comboBox_Bandwidth_Limiter_Packet_Typ
			// 
			this.comboBox_Bandwidth_Limiter_Packet_Typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Bandwidth_Limiter_Packet_Typ.Location = new System.Drawing.Point(402, 17);
			this.comboBox_Bandwidth_Limiter_Packet_Typ.Name = "comboBox_Bandwidth_Limiter_Packet_Typ";
			this.comboBox_Bandwidth_Limiter_Packet_Typ.Size = new System.Drawing.Size(267, 21);
			this.comboBox_Bandwidth_Limiter_Packet_Typ.TabIndex = 2;
			// 
			// label_Bandwidth_Limiter_Packet_Typ
			// 
			this.label_Bandwidth_Limiter_Packet_Typ.Location = new System.Drawing.Point(328, 16);
			this.label_Bandwidth_Limiter_Packet_Typ.Name = "label_Bandwidth_Limiter_Packet_Typ";
			this.label_Bandwidth_Limiter_Packet_Typ.Size = new System.Drawing.Size(80, 23);
			this.label_Bandwidth_Limiter_Packet_Typ.TabIndex = 18;
			this.label_Bandwidth_Limiter_Packet_Typ.Text = "Packet Type:";
			this.label_Bandwidth_Limiter_Packet_Typ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Limiter_Rate_Out
			// 
			this.comboBox_Limiter_Rate_Out.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Limiter_Rate_Out.Location = new System.Drawing.Point(223, 17);
			this.comboBox_Limiter_Rate_Out.Name = "comboBox_Limiter_Rate_Out";
			this.comboBox_Limiter_Rate_Out.Size = new System.Drawing.Size(72, 21);
			this.comboBox_Limiter_Rate_Out.TabIndex = 1;
			// 
			// label_Limiter_Rate_Out
			// 
			this.label_Limiter_Rate_Out.Location = new System.Drawing.Point(165, 16);
			this.label_Limiter_Rate_Out.Name = "label_Limiter_Rate_Out";
			this.label_Limiter_Rate_Out.Size = new System.Drawing.Size(72, 23);
			this.label_Limiter_Rate_Out.TabIndex = 16;
			this.label_Limiter_Rate_Out.Text = "TX Bitrate:";
			this.label_Limiter_Rate_Out.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Limiter_Rate_In
			// 
			this.comboBox_Limiter_Rate_In.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Limiter_Rate_In.Location = new System.Drawing.Point(66, 17);
			this.comboBox_Limiter_Rate_In.Name = "comboBox_Limiter_Rate_In";
			this.comboBox_Limiter_Rate_In.Size = new System.Drawing.Size(72, 21);
			this.comboBox_Limiter_Rate_In.TabIndex = 0;
			// 
			// label_Limiter_Rate_In
			// 
			this.label_Limiter_Rate_In.Location = new System.Drawing.Point(8, 16);
			this.label_Limiter_Rate_In.Name = "label_Limiter_Rate_In";
			this.label_Limiter_Rate_In.Size = new System.Drawing.Size(72, 23);
			this.label_Limiter_Rate_In.TabIndex = 14;
			this.label_Limiter_Rate_In.Text = "RX Bitrate:";
			this.label_Limiter_Rate_In.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_Port_Type_Cap
			// 
			this.tb_Port_Type_Cap.Location = new System.Drawing.Point(93, 10);
			this.tb_Port_Type_Cap.Name = "tb_Port_Type_Cap";
			this.tb_Port_Type_Cap.Size = new System.Drawing.Size(264, 20);
			this.tb_Port_Type_Cap.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(562, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 17;
			this.label3.Text = "(max 15 chars)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// master_port_Port_Description
			// 
			this.master_port_Port_Description.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_Port_Description.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_Port_Description.Location = new System.Drawing.Point(8, 38);
			this.master_port_Port_Description.Name = "master_port_Port_Description";
			this.master_port_Port_Description.Size = new System.Drawing.Size(16, 24);
			this.master_port_Port_Description.TabIndex = 39;
			this.master_port_Port_Description.UseVisualStyleBackColor = false;
			this.master_port_Port_Description.Visible = false;
			// 
			// master_port_Link_Setup
			// 
			this.master_port_Link_Setup.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_Link_Setup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_Link_Setup.Location = new System.Drawing.Point(8, 94);
			this.master_port_Link_Setup.Name = "master_port_Link_Setup";
			this.master_port_Link_Setup.Size = new System.Drawing.Size(16, 24);
			this.master_port_Link_Setup.TabIndex = 40;
			this.master_port_Link_Setup.UseVisualStyleBackColor = false;
			this.master_port_Link_Setup.Visible = false;
			// 
			// master_port_PoE
			// 
			this.master_port_PoE.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_PoE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_PoE.Location = new System.Drawing.Point(8, 249);
			this.master_port_PoE.Name = "master_port_PoE";
			this.master_port_PoE.Size = new System.Drawing.Size(16, 24);
			this.master_port_PoE.TabIndex = 42;
			this.master_port_PoE.UseVisualStyleBackColor = false;
			this.master_port_PoE.Visible = false;
			// 
			// master_port_Port_Security
			// 
			this.master_port_Port_Security.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_Port_Security.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_Port_Security.Location = new System.Drawing.Point(8, 327);
			this.master_port_Port_Security.Name = "master_port_Port_Security";
			this.master_port_Port_Security.Size = new System.Drawing.Size(16, 24);
			this.master_port_Port_Security.TabIndex = 43;
			this.master_port_Port_Security.UseVisualStyleBackColor = false;
			this.master_port_Port_Security.Visible = false;
			// 
			// master_port_Prio
			// 
			this.master_port_Prio.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_Prio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_Prio.Location = new System.Drawing.Point(8, 439);
			this.master_port_Prio.Name = "master_port_Prio";
			this.master_port_Prio.Size = new System.Drawing.Size(16, 24);
			this.master_port_Prio.TabIndex = 44;
			this.master_port_Prio.UseVisualStyleBackColor = false;
			this.master_port_Prio.Visible = false;
			// 
			// master_port_LED
			// 
			this.master_port_LED.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_LED.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_LED.Location = new System.Drawing.Point(8, 511);
			this.master_port_LED.Name = "master_port_LED";
			this.master_port_LED.Size = new System.Drawing.Size(16, 24);
			this.master_port_LED.TabIndex = 45;
			this.master_port_LED.UseVisualStyleBackColor = false;
			this.master_port_LED.Visible = false;
			// 
			// master_port_Band_Limiter
			// 
			this.master_port_Band_Limiter.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_Band_Limiter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_Band_Limiter.Location = new System.Drawing.Point(8, 558);
			this.master_port_Band_Limiter.Name = "master_port_Band_Limiter";
			this.master_port_Band_Limiter.Size = new System.Drawing.Size(16, 24);
			this.master_port_Band_Limiter.TabIndex = 46;
			this.master_port_Band_Limiter.UseVisualStyleBackColor = false;
			this.master_port_Band_Limiter.Visible = false;
			// 
			// master_port_NORVIDOR_Renew_Security
			// 
			this.master_port_NORVIDOR_Renew_Security.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_NORVIDOR_Renew_Security.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_NORVIDOR_Renew_Security.Location = new System.Drawing.Point(8, 408);
			this.master_port_NORVIDOR_Renew_Security.Name = "master_port_NORVIDOR_Renew_Security";
			this.master_port_NORVIDOR_Renew_Security.Size = new System.Drawing.Size(16, 24);
			this.master_port_NORVIDOR_Renew_Security.TabIndex = 43;
			this.master_port_NORVIDOR_Renew_Security.UseVisualStyleBackColor = false;
			this.master_port_NORVIDOR_Renew_Security.Visible = false;
			// 
			// master_port_NORVIDOR_Reset_Poe
			// 
			this.master_port_NORVIDOR_Reset_Poe.BackColor = System.Drawing.SystemColors.Control;
			this.master_port_NORVIDOR_Reset_Poe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.master_port_NORVIDOR_Reset_Poe.Location = new System.Drawing.Point(8, 289);
			this.master_port_NORVIDOR_Reset_Poe.Name = "master_port_NORVIDOR_Reset_Poe";
			this.master_port_NORVIDOR_Reset_Poe.Size = new System.Drawing.Size(16, 24);
			this.master_port_NORVIDOR_Reset_Poe.TabIndex = 42;
			this.master_port_NORVIDOR_Reset_Poe.UseVisualStyleBackColor = false;
			this.master_port_NORVIDOR_Reset_Poe.Visible = false;
			// 
			// btn_ShowStaticCounter
			// 
			this.btn_ShowStaticCounter.Location = new System.Drawing.Point(605, 9);
			this.btn_ShowStaticCounter.Name = "btn_ShowStaticCounter";
			this.btn_ShowStaticCounter.Size = new System.Drawing.Size(103, 23);
			this.btn_ShowStaticCounter.TabIndex = 49;
			this.btn_ShowStaticCounter.Text = "Statistic Counters";
			this.btn_ShowStaticCounter.Click += new System.EventHandler(this.BtnShowStaticCounterClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_Port_Description);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.tb_Port_Description);
			this.groupBox2.Location = new System.Drawing.Point(40, 38);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(753, 50);
			this.groupBox2.TabIndex = 50;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Name Setup";
			// 
			// btn_CableDiag
			// 
			this.btn_CableDiag.Location = new System.Drawing.Point(484, 9);
			this.btn_CableDiag.Name = "btn_CableDiag";
			this.btn_CableDiag.Size = new System.Drawing.Size(103, 23);
			this.btn_CableDiag.TabIndex = 49;
			this.btn_CableDiag.Text = "Cable Diagnostic";
			this.btn_CableDiag.Click += new System.EventHandler(this.BtnCableDiagClick);
			// 
			// btn_NeighborDetails
			// 
			this.btn_NeighborDetails.Location = new System.Drawing.Point(363, 9);
			this.btn_NeighborDetails.Name = "btn_NeighborDetails";
			this.btn_NeighborDetails.Size = new System.Drawing.Size(103, 23);
			this.btn_NeighborDetails.TabIndex = 51;
			this.btn_NeighborDetails.Text = "Neighbor Details";
			this.btn_NeighborDetails.UseVisualStyleBackColor = true;
			this.btn_NeighborDetails.Click += new System.EventHandler(this.BtnNeighborDetailsClick);
			// 
			// TabPage_Port
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_NeighborDetails);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btn_CableDiag);
			this.Controls.Add(this.btn_ShowStaticCounter);
			this.Controls.Add(this.master_port_Band_Limiter);
			this.Controls.Add(this.master_port_LED);
			this.Controls.Add(this.master_port_Prio);
			this.Controls.Add(this.master_port_Port_Security);
			this.Controls.Add(this.master_port_PoE);
			this.Controls.Add(this.master_port_Link_Setup);
			this.Controls.Add(this.master_port_Port_Description);
			this.Controls.Add(this.tb_Port_Type_Cap);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.master_port_NORVIDOR_Renew_Security);
			this.Controls.Add(this.master_port_NORVIDOR_Reset_Poe);
			this.Controls.Add(this.groupBox4);
			this.Name = "TabPage_Port";
			this.Size = new System.Drawing.Size(802, 610);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
