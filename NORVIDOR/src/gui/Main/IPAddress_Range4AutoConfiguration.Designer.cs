#region

using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.gui.common;

#endregion

namespace NORVIDOR.gui.Main {
	partial class IPAddress_Range4AutoConfiguration {
		private IContainer components;
		private Panel panel1;
		private Label label_AutoConfig_Note;
		private GroupBox gb_Default;
		private NumberBox nbMgmtVLANID;
		private ComboBox cboTrunkPort;
		private Label lblTrunkPort;
		private Label lblMgmtVlan;
		private GroupBox groupBox_CsvFile;
		private Label label_FileFormatText;
		private Label label_FileFormat;
		private TextBox txt_CsvFile;
		private Button btn_ChooseFile;
		private RadioButton rb_CsvFile;
		private GroupBox groupbox_IPRange;
		private CheckBox chk_Exclude_255;
		private CheckBox chk_Exclude_1;
		private CheckBox chk_Exclude_0;
		private Label label1;
		private IPAddressControl txt_Gateway;
		private Label label_SubnetMask;
		private IPAddressControl txt_SubnetMask;
		private RadioButton rb_IpAddressRange;
		private Label label_StartIpAddress;
		private IPAddressControl txt_ipAddr_stop;
		private Label label_StopIdAddress;
		private IPAddressControl txt_ipAddr_start;
		private Button btn_Apply;
		private Button btn_Cancel;
		private GroupBox groupBox1;
		private RadioButton rb_IPv6;
		private RadioButton rb_IPv4;
		private Label label_PrefixLength;
		private NumberBox nb_PrefixLength;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(IPAddress_Range4AutoConfiguration));
			this.panel1 = new Panel();
			this.label_AutoConfig_Note = new Label();
			this.gb_Default = new GroupBox();
			this.nbMgmtVLANID = new NumberBox();
			this.cboTrunkPort = new ComboBox();
			this.lblTrunkPort = new Label();
			this.lblMgmtVlan = new Label();
			this.groupBox_CsvFile = new GroupBox();
			this.label_FileFormatText = new Label();
			this.label_FileFormat = new Label();
			this.txt_CsvFile = new TextBox();
			this.btn_ChooseFile = new Button();
			this.rb_CsvFile = new RadioButton();
			this.groupbox_IPRange = new GroupBox();
			this.chk_Exclude_255 = new CheckBox();
			this.chk_Exclude_1 = new CheckBox();
			this.chk_Exclude_0 = new CheckBox();
			this.label1 = new Label();
			this.txt_Gateway = new IPAddressControl();
			this.label_SubnetMask = new Label();
			this.txt_SubnetMask = new IPAddressControl();
			this.rb_IpAddressRange = new RadioButton();
			this.label_StartIpAddress = new Label();
			this.txt_ipAddr_stop = new IPAddressControl();
			this.label_StopIdAddress = new Label();
			this.txt_ipAddr_start = new IPAddressControl();
			this.label_PrefixLength = new Label();
			this.nb_PrefixLength = new NumberBox();
			this.btn_Apply = new Button();
			this.btn_Cancel = new Button();
			this.groupBox1 = new GroupBox();
			this.rb_IPv6 = new RadioButton();
			this.rb_IPv4 = new RadioButton();
			this.panel1.SuspendLayout();
			this.gb_Default.SuspendLayout();
			this.groupBox_CsvFile.SuspendLayout();
			this.groupbox_IPRange.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label_AutoConfig_Note);
			this.panel1.Controls.Add(this.gb_Default);
			this.panel1.Controls.Add(this.groupBox_CsvFile);
			this.panel1.Controls.Add(this.groupbox_IPRange);
			this.panel1.Controls.Add(this.btn_Apply);
			this.panel1.Controls.Add(this.btn_Cancel);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 46);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(616, 432);
			this.panel1.TabIndex = 81;
			// 
			// label_AutoConfig_Note
			// 
			this.label_AutoConfig_Note.Dock = DockStyle.Top;
			this.label_AutoConfig_Note.ForeColor = Color.Red;
			this.label_AutoConfig_Note.Location = new Point(0, 348);
			this.label_AutoConfig_Note.Name = "label_AutoConfig_Note";
			this.label_AutoConfig_Note.Size = new Size(616, 41);
			this.label_AutoConfig_Note.TabIndex = 19;
			this.label_AutoConfig_Note.Text = "Note:\r\nThe Autoconfiguration only works for switches with IP Address and user credentials on factory default.";
			this.label_AutoConfig_Note.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// gb_Default
			// 
			this.gb_Default.Controls.Add(this.nbMgmtVLANID);
			this.gb_Default.Controls.Add(this.cboTrunkPort);
			this.gb_Default.Controls.Add(this.lblTrunkPort);
			this.gb_Default.Controls.Add(this.lblMgmtVlan);
			this.gb_Default.Dock = DockStyle.Top;
			this.gb_Default.Location = new Point(0, 285);
			this.gb_Default.Name = "gb_Default";
			this.gb_Default.Size = new Size(616, 63);
			this.gb_Default.TabIndex = 16;
			this.gb_Default.TabStop = false;
			// 
			// nbMgmtVLANID
			// 
			this.nbMgmtVLANID.AcceptsReturn = true;
			this.nbMgmtVLANID.BackColor = SystemColors.Window;
			this.nbMgmtVLANID.Cursor = Cursors.IBeam;
			this.nbMgmtVLANID.ForeColor = SystemColors.WindowText;
			this.nbMgmtVLANID.Location = new Point(96, 36);
			this.nbMgmtVLANID.MaxLength = 0;
			this.nbMgmtVLANID.MaxValue = 0;
			this.nbMgmtVLANID.MinValue = 0;
			this.nbMgmtVLANID.Name = "nbMgmtVLANID";
			this.nbMgmtVLANID.RightToLeft = RightToLeft.No;
			this.nbMgmtVLANID.Size = new Size(73, 20);
			this.nbMgmtVLANID.TabIndex = 65;
			// 
			// cboTrunkPort
			// 
			this.cboTrunkPort.BackColor = SystemColors.Window;
			this.cboTrunkPort.Cursor = Cursors.Default;
			this.cboTrunkPort.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTrunkPort.ForeColor = SystemColors.WindowText;
			this.cboTrunkPort.Location = new Point(96, 12);
			this.cboTrunkPort.MaxDropDownItems = 6;
			this.cboTrunkPort.Name = "cboTrunkPort";
			this.cboTrunkPort.RightToLeft = RightToLeft.No;
			this.cboTrunkPort.Size = new Size(73, 21);
			this.cboTrunkPort.TabIndex = 60;
			this.cboTrunkPort.SelectedIndexChanged += this.CboTrunkPortSelectedIndexChanged;
			// 
			// lblTrunkPort
			// 
			this.lblTrunkPort.AutoSize = true;
			this.lblTrunkPort.BackColor = SystemColors.Control;
			this.lblTrunkPort.Cursor = Cursors.Default;
			this.lblTrunkPort.ForeColor = SystemColors.ControlText;
			this.lblTrunkPort.Location = new Point(8, 16);
			this.lblTrunkPort.Name = "lblTrunkPort";
			this.lblTrunkPort.RightToLeft = RightToLeft.No;
			this.lblTrunkPort.Size = new Size(60, 13);
			this.lblTrunkPort.TabIndex = 57;
			this.lblTrunkPort.Text = "Trunk Port:";
			// 
			// lblMgmtVlan
			// 
			this.lblMgmtVlan.AutoSize = true;
			this.lblMgmtVlan.BackColor = SystemColors.Control;
			this.lblMgmtVlan.Cursor = Cursors.Default;
			this.lblMgmtVlan.ForeColor = SystemColors.ControlText;
			this.lblMgmtVlan.Location = new Point(8, 40);
			this.lblMgmtVlan.Name = "lblMgmtVlan";
			this.lblMgmtVlan.RightToLeft = RightToLeft.No;
			this.lblMgmtVlan.Size = new Size(81, 13);
			this.lblMgmtVlan.TabIndex = 56;
			this.lblMgmtVlan.Text = "Mgmt VLAN ID:";
			// 
			// groupBox_CsvFile
			// 
			this.groupBox_CsvFile.Controls.Add(this.label_FileFormatText);
			this.groupBox_CsvFile.Controls.Add(this.label_FileFormat);
			this.groupBox_CsvFile.Controls.Add(this.txt_CsvFile);
			this.groupBox_CsvFile.Controls.Add(this.btn_ChooseFile);
			this.groupBox_CsvFile.Controls.Add(this.rb_CsvFile);
			this.groupBox_CsvFile.Dock = DockStyle.Top;
			this.groupBox_CsvFile.Location = new Point(0, 142);
			this.groupBox_CsvFile.Name = "groupBox_CsvFile";
			this.groupBox_CsvFile.Size = new Size(616, 143);
			this.groupBox_CsvFile.TabIndex = 82;
			this.groupBox_CsvFile.TabStop = false;
			this.groupBox_CsvFile.Text = "CSV-File";
			// 
			// label_FileFormatText
			// 
			this.label_FileFormatText.Location = new Point(9, 48);
			this.label_FileFormatText.Name = "label_FileFormatText";
			this.label_FileFormatText.Size = new Size(290, 23);
			this.label_FileFormatText.TabIndex = 19;
			this.label_FileFormatText.Text = "File must have the following format:";
			this.label_FileFormatText.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label_FileFormat
			// 
			this.label_FileFormat.Location = new Point(9, 71);
			this.label_FileFormat.Name = "label_FileFormat";
			this.label_FileFormat.Size = new Size(378, 23);
			this.label_FileFormat.TabIndex = 18;
			this.label_FileFormat.Text = "MAC; IP; Netmask; Gateway; Name [opt.]; Location [opt.]; Contact [opt.]";
			this.label_FileFormat.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_CsvFile
			// 
			this.txt_CsvFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txt_CsvFile.Location = new Point(11, 97);
			this.txt_CsvFile.Multiline = true;
			this.txt_CsvFile.Name = "txt_CsvFile";
			this.txt_CsvFile.ReadOnly = true;
			this.txt_CsvFile.Size = new Size(810, 40);
			this.txt_CsvFile.TabIndex = 17;
			// 
			// btn_ChooseFile
			// 
			this.btn_ChooseFile.Location = new Point(127, 16);
			this.btn_ChooseFile.Name = "btn_ChooseFile";
			this.btn_ChooseFile.Size = new Size(105, 23);
			this.btn_ChooseFile.TabIndex = 55;
			this.btn_ChooseFile.Text = "Choose file...";
			this.btn_ChooseFile.UseVisualStyleBackColor = true;
			this.btn_ChooseFile.Click += this.btn_ChooseFile_Click;
			// 
			// rb_CsvFile
			// 
			this.rb_CsvFile.AutoSize = true;
			this.rb_CsvFile.Location = new Point(11, 19);
			this.rb_CsvFile.Name = "rb_CsvFile";
			this.rb_CsvFile.Size = new Size(110, 17);
			this.rb_CsvFile.TabIndex = 50;
			this.rb_CsvFile.Text = "Read from csv-file";
			this.rb_CsvFile.UseVisualStyleBackColor = true;
			this.rb_CsvFile.CheckedChanged += this.rb_CsvFile_CheckedChanged;
			// 
			// groupbox_IPRange
			// 
			this.groupbox_IPRange.Controls.Add(this.chk_Exclude_255);
			this.groupbox_IPRange.Controls.Add(this.chk_Exclude_1);
			this.groupbox_IPRange.Controls.Add(this.chk_Exclude_0);
			this.groupbox_IPRange.Controls.Add(this.label1);
			this.groupbox_IPRange.Controls.Add(this.txt_Gateway);
			this.groupbox_IPRange.Controls.Add(this.label_SubnetMask);
			this.groupbox_IPRange.Controls.Add(this.txt_SubnetMask);
			this.groupbox_IPRange.Controls.Add(this.rb_IpAddressRange);
			this.groupbox_IPRange.Controls.Add(this.label_StartIpAddress);
			this.groupbox_IPRange.Controls.Add(this.txt_ipAddr_stop);
			this.groupbox_IPRange.Controls.Add(this.label_StopIdAddress);
			this.groupbox_IPRange.Controls.Add(this.txt_ipAddr_start);
			this.groupbox_IPRange.Controls.Add(this.label_PrefixLength);
			this.groupbox_IPRange.Controls.Add(this.nb_PrefixLength);
			this.groupbox_IPRange.Dock = DockStyle.Top;
			this.groupbox_IPRange.Location = new Point(0, 0);
			this.groupbox_IPRange.Name = "groupbox_IPRange";
			this.groupbox_IPRange.Size = new Size(616, 142);
			this.groupbox_IPRange.TabIndex = 81;
			this.groupbox_IPRange.TabStop = false;
			this.groupbox_IPRange.Text = "IP Address range";
			// 
			// chk_Exclude_255
			// 
			this.chk_Exclude_255.AutoSize = true;
			this.chk_Exclude_255.Location = new Point(450, 116);
			this.chk_Exclude_255.Name = "chk_Exclude_255";
			this.chk_Exclude_255.Size = new Size(152, 17);
			this.chk_Exclude_255.TabIndex = 40;
			this.chk_Exclude_255.Text = "Exclude IP xxx.xxx.xxx.255";
			this.chk_Exclude_255.UseVisualStyleBackColor = true;
			// 
			// chk_Exclude_1
			// 
			this.chk_Exclude_1.AutoSize = true;
			this.chk_Exclude_1.Location = new Point(450, 91);
			this.chk_Exclude_1.Name = "chk_Exclude_1";
			this.chk_Exclude_1.Size = new Size(140, 17);
			this.chk_Exclude_1.TabIndex = 35;
			this.chk_Exclude_1.Text = "Exclude IP xxx.xxx.xxx.1";
			this.chk_Exclude_1.UseVisualStyleBackColor = true;
			// 
			// chk_Exclude_0
			// 
			this.chk_Exclude_0.AutoSize = true;
			this.chk_Exclude_0.Location = new Point(450, 67);
			this.chk_Exclude_0.Name = "chk_Exclude_0";
			this.chk_Exclude_0.Size = new Size(140, 17);
			this.chk_Exclude_0.TabIndex = 30;
			this.chk_Exclude_0.Text = "Exclude IP xxx.xxx.xxx.0";
			this.chk_Exclude_0.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new Point(225, 88);
			this.label1.Name = "label1";
			this.label1.Size = new Size(96, 23);
			this.label1.TabIndex = 18;
			this.label1.Text = "Gateway:";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_Gateway
			// 
			this.txt_Gateway.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.txt_Gateway.Location = new Point(227, 114);
			this.txt_Gateway.MaxLength = 15;
			this.txt_Gateway.Name = "txt_Gateway";
			this.txt_Gateway.Size = new Size(200, 20);
			this.txt_Gateway.TabIndex = 25;
			this.txt_Gateway.Text = "0.0.0.0";
			this.txt_Gateway.TextAsIPAddress = (IPAddress)resources.GetObject("txt_Gateway.TextAsIPAddress");
			this.txt_Gateway.TextAsIPAddressNumber = 0u;
			// 
			// label_SubnetMask
			// 
			this.label_SubnetMask.Location = new Point(9, 88);
			this.label_SubnetMask.Name = "label_SubnetMask";
			this.label_SubnetMask.Size = new Size(96, 23);
			this.label_SubnetMask.TabIndex = 16;
			this.label_SubnetMask.Text = "Subnet Mask:";
			this.label_SubnetMask.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_SubnetMask
			// 
			this.txt_SubnetMask.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.txt_SubnetMask.Location = new Point(11, 114);
			this.txt_SubnetMask.MaxLength = 15;
			this.txt_SubnetMask.Name = "txt_SubnetMask";
			this.txt_SubnetMask.Size = new Size(200, 20);
			this.txt_SubnetMask.TabIndex = 20;
			this.txt_SubnetMask.Text = "0.0.0.0";
			this.txt_SubnetMask.TextAsIPAddress = (IPAddress)resources.GetObject("txt_SubnetMask.TextAsIPAddress");
			this.txt_SubnetMask.TextAsIPAddressNumber = 0u;
			// 
			// rb_IpAddressRange
			// 
			this.rb_IpAddressRange.AutoSize = true;
			this.rb_IpAddressRange.Checked = true;
			this.rb_IpAddressRange.Location = new Point(12, 19);
			this.rb_IpAddressRange.Name = "rb_IpAddressRange";
			this.rb_IpAddressRange.Size = new Size(106, 17);
			this.rb_IpAddressRange.TabIndex = 2;
			this.rb_IpAddressRange.TabStop = true;
			this.rb_IpAddressRange.Text = "IP Address range";
			this.rb_IpAddressRange.UseVisualStyleBackColor = true;
			this.rb_IpAddressRange.CheckedChanged += this.rb_IpAddressRange_CheckedChanged;
			// 
			// label_StartIpAddress
			// 
			this.label_StartIpAddress.Location = new Point(9, 39);
			this.label_StartIpAddress.Name = "label_StartIpAddress";
			this.label_StartIpAddress.Size = new Size(96, 23);
			this.label_StartIpAddress.TabIndex = 11;
			this.label_StartIpAddress.Text = "Start IP Address:";
			this.label_StartIpAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_ipAddr_stop
			// 
			this.txt_ipAddr_stop.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.txt_ipAddr_stop.Location = new Point(228, 65);
			this.txt_ipAddr_stop.MaxLength = 15;
			this.txt_ipAddr_stop.Name = "txt_ipAddr_stop";
			this.txt_ipAddr_stop.Size = new Size(200, 20);
			this.txt_ipAddr_stop.TabIndex = 15;
			this.txt_ipAddr_stop.Text = "0.0.0.0";
			this.txt_ipAddr_stop.TextAsIPAddress = (IPAddress)resources.GetObject("txt_ipAddr_stop.TextAsIPAddress");
			this.txt_ipAddr_stop.TextAsIPAddressNumber = 0u;
			// 
			// label_StopIdAddress
			// 
			this.label_StopIdAddress.Location = new Point(224, 39);
			this.label_StopIdAddress.Name = "label_StopIdAddress";
			this.label_StopIdAddress.Size = new Size(96, 23);
			this.label_StopIdAddress.TabIndex = 12;
			this.label_StopIdAddress.Text = "Stop IP Address:";
			this.label_StopIdAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txt_ipAddr_start
			// 
			this.txt_ipAddr_start.AcceptedAddressFamily = IPAddressControl.AcceptedAddressFamilyValues.Both;
			this.txt_ipAddr_start.Location = new Point(11, 65);
			this.txt_ipAddr_start.MaxLength = 15;
			this.txt_ipAddr_start.Name = "txt_ipAddr_start";
			this.txt_ipAddr_start.Size = new Size(200, 20);
			this.txt_ipAddr_start.TabIndex = 10;
			this.txt_ipAddr_start.Text = "0.0.0.0";
			this.txt_ipAddr_start.TextAsIPAddress = (IPAddress)resources.GetObject("txt_ipAddr_start.TextAsIPAddress");
			this.txt_ipAddr_start.TextAsIPAddressNumber = 0u;
			// 
			// label_PrefixLength
			// 
			this.label_PrefixLength.Location = new Point(9, 87);
			this.label_PrefixLength.Name = "label_PrefixLength";
			this.label_PrefixLength.Size = new Size(96, 23);
			this.label_PrefixLength.TabIndex = 41;
			this.label_PrefixLength.Text = "Prefix length";
			this.label_PrefixLength.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nb_PrefixLength
			// 
			this.nb_PrefixLength.Location = new Point(11, 114);
			this.nb_PrefixLength.MaxValue = 128;
			this.nb_PrefixLength.MinValue = 0;
			this.nb_PrefixLength.Name = "nb_PrefixLength";
			this.nb_PrefixLength.Size = new Size(100, 20);
			this.nb_PrefixLength.TabIndex = 22;
			this.nb_PrefixLength.Text = "64";
			// 
			// btn_Apply
			// 
			this.btn_Apply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btn_Apply.Location = new Point(12, 403);
			this.btn_Apply.Name = "btn_Apply";
			this.btn_Apply.Size = new Size(75, 23);
			this.btn_Apply.TabIndex = 86;
			this.btn_Apply.Text = "Apply";
			this.btn_Apply.Click += this.btn_Apply_Click;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_Cancel.CausesValidation = false;
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(529, 403);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(75, 23);
			this.btn_Cancel.TabIndex = 85;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rb_IPv6);
			this.groupBox1.Controls.Add(this.rb_IPv4);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Location = new Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(616, 46);
			this.groupBox1.TabIndex = 81;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "IP Version";
			// 
			// rb_IPv6
			// 
			this.rb_IPv6.AutoSize = true;
			this.rb_IPv6.Location = new Point(127, 19);
			this.rb_IPv6.Name = "rb_IPv6";
			this.rb_IPv6.Size = new Size(47, 17);
			this.rb_IPv6.TabIndex = 1;
			this.rb_IPv6.Text = "IPv6";
			this.rb_IPv6.UseVisualStyleBackColor = true;
			// 
			// rb_IPv4
			// 
			this.rb_IPv4.AutoSize = true;
			this.rb_IPv4.Checked = true;
			this.rb_IPv4.Location = new Point(12, 19);
			this.rb_IPv4.Name = "rb_IPv4";
			this.rb_IPv4.Size = new Size(47, 17);
			this.rb_IPv4.TabIndex = 0;
			this.rb_IPv4.TabStop = true;
			this.rb_IPv4.Text = "IPv4";
			this.rb_IPv4.UseVisualStyleBackColor = true;
			// 
			// IPAddress_Range4AutoConfiguration
			// 
			this.AcceptButton = this.btn_Apply;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(616, 478);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "IPAddress_Range4AutoConfiguration";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Autoconfigure Devices";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.gb_Default.ResumeLayout(false);
			this.gb_Default.PerformLayout();
			this.groupBox_CsvFile.ResumeLayout(false);
			this.groupBox_CsvFile.PerformLayout();
			this.groupbox_IPRange.ResumeLayout(false);
			this.groupbox_IPRange.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
