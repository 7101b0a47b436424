namespace NORVIDOR.gui.BasicConfigurator
{
    partial class NexConMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NexConMainForm));
            this.btn_Exit = new System.Windows.Forms.Button();
            this.fraSWSetupDefault = new System.Windows.Forms.GroupBox();
            this.chk_IPv4Access_Default = new System.Windows.Forms.CheckBox();
            this.nbPrefixLength_Default = new NORVIDOR.gui.common.NumberBox();
            this.cb_ipv6_access_mode_Default = new System.Windows.Forms.ComboBox();
            this.teIPv6Gateway_Default = new NORVIDOR.gui.common.IPAddressControl();
            this.teIPv6Addr_Default = new NORVIDOR.gui.common.IPAddressControl();
            this.btn_LoadDefaults = new System.Windows.Forms.Button();
            this.btn_SaveDefaults = new System.Windows.Forms.Button();
            this.chkDHCPDefault = new System.Windows.Forms.CheckBox();
            this.nbMgmtVLANIDDefault = new NORVIDOR.gui.common.NumberBox();
            this.cboTrunkPortDefault = new System.Windows.Forms.ComboBox();
            this.teGatewayDefault = new NORVIDOR.gui.common.IPAddressControl();
            this.teMaskeDefault = new NORVIDOR.gui.common.IPAddressControl();
            this.teIPAdrDefault = new NORVIDOR.gui.common.IPAddressControl();
            this.teUserSWNameDefault = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.teStandortDefault = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.teContactDefault = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.fraSWSetup = new System.Windows.Forms.GroupBox();
            this.chk_IPv4Access = new System.Windows.Forms.CheckBox();
            this.lbl_IPv4Access = new System.Windows.Forms.Label();
            this.nbPrefixLength = new NORVIDOR.gui.common.NumberBox();
            this.cb_ipv6_address_mode = new System.Windows.Forms.ComboBox();
            this.teIPv6Gateway = new NORVIDOR.gui.common.IPAddressControl();
            this.lb_ipv6_mode = new System.Windows.Forms.Label();
            this.teIPv6Addr = new NORVIDOR.gui.common.IPAddressControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nbMgmtVLANID = new NORVIDOR.gui.common.NumberBox();
            this.cboTrunkPort = new System.Windows.Forms.ComboBox();
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            this.teGateway = new NORVIDOR.gui.common.IPAddressControl();
            this.teMaske = new NORVIDOR.gui.common.IPAddressControl();
            this.btn_Write = new System.Windows.Forms.Button();
            this.teIPAdr = new NORVIDOR.gui.common.IPAddressControl();
            this.teContact = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.teUserSWName = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.teStandort = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.lblTrunkPort = new System.Windows.Forms.Label();
            this.lblMgmtVlan = new System.Windows.Forms.Label();
            this.lblDHCP = new System.Windows.Forms.Label();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lblMaske = new System.Windows.Forms.Label();
            this.lblIPAdr = new System.Windows.Forms.Label();
            this.lblNSKontakt = new System.Windows.Forms.Label();
            this.lblNSName = new System.Windows.Forms.Label();
            this.lblNSStandort = new System.Windows.Forms.Label();
            this.fraSWInfo = new System.Windows.Forms.GroupBox();
            this.teMacAdr = new System.Windows.Forms.TextBox();
            this.teSerienNr = new System.Windows.Forms.TextBox();
            this.teErzNr = new System.Windows.Forms.TextBox();
            this.teSWName = new System.Windows.Forms.TextBox();
            this.teSWTyp = new System.Windows.Forms.TextBox();
            this.teLfdNr = new System.Windows.Forms.TextBox();
            this.lblMacAdr = new System.Windows.Forms.Label();
            this.lblSISerie = new System.Windows.Forms.Label();
            this.lblSIErzNr = new System.Windows.Forms.Label();
            this.lblSISWName = new System.Windows.Forms.Label();
            this.lblSIName = new System.Windows.Forms.Label();
            this.lblSilfdNr = new System.Windows.Forms.Label();
            this.btn_Read = new System.Windows.Forms.Button();
            this.btn_CopyDefaults = new System.Windows.Forms.Button();
            this.btn_CopyDeviceSetup = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ipAddressControl3 = new NORVIDOR.gui.common.IPAddressControl();
            this.ipAddressControl1 = new NORVIDOR.gui.common.IPAddressControl();
            this.numberBox1 = new NORVIDOR.gui.common.NumberBox();
            this.fraSWSetupDefault.SuspendLayout();
            this.fraSWSetup.SuspendLayout();
            this.fraSWInfo.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Exit
            // 
            this.btn_Exit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Exit.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Exit.Location = new System.Drawing.Point(384, 6);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Exit.Size = new System.Drawing.Size(233, 25);
            this.btn_Exit.TabIndex = 15;
            this.btn_Exit.TabStop = false;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = false;
            this.btn_Exit.Click += new System.EventHandler(this.BtnExitClick);
            // 
            // fraSWSetupDefault
            // 
            this.fraSWSetupDefault.BackColor = System.Drawing.SystemColors.Control;
            this.fraSWSetupDefault.Controls.Add(this.chk_IPv4Access_Default);
            this.fraSWSetupDefault.Controls.Add(this.nbPrefixLength_Default);
            this.fraSWSetupDefault.Controls.Add(this.cb_ipv6_access_mode_Default);
            this.fraSWSetupDefault.Controls.Add(this.teIPv6Gateway_Default);
            this.fraSWSetupDefault.Controls.Add(this.teIPv6Addr_Default);
            this.fraSWSetupDefault.Controls.Add(this.btn_LoadDefaults);
            this.fraSWSetupDefault.Controls.Add(this.btn_SaveDefaults);
            this.fraSWSetupDefault.Controls.Add(this.chkDHCPDefault);
            this.fraSWSetupDefault.Controls.Add(this.nbMgmtVLANIDDefault);
            this.fraSWSetupDefault.Controls.Add(this.cboTrunkPortDefault);
            this.fraSWSetupDefault.Controls.Add(this.teGatewayDefault);
            this.fraSWSetupDefault.Controls.Add(this.teMaskeDefault);
            this.fraSWSetupDefault.Controls.Add(this.teIPAdrDefault);
            this.fraSWSetupDefault.Controls.Add(this.teUserSWNameDefault);
            this.fraSWSetupDefault.Controls.Add(this.teStandortDefault);
            this.fraSWSetupDefault.Controls.Add(this.teContactDefault);
            this.fraSWSetupDefault.Dock = System.Windows.Forms.DockStyle.Right;
            this.fraSWSetupDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraSWSetupDefault.Location = new System.Drawing.Point(376, 0);
            this.fraSWSetupDefault.Name = "fraSWSetupDefault";
            this.fraSWSetupDefault.Padding = new System.Windows.Forms.Padding(0);
            this.fraSWSetupDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraSWSetupDefault.Size = new System.Drawing.Size(258, 418);
            this.fraSWSetupDefault.TabIndex = 3;
            this.fraSWSetupDefault.TabStop = false;
            this.fraSWSetupDefault.Text = " User Defaults";
            // 
            // chk_IPv4Access_Default
            // 
            this.chk_IPv4Access_Default.BackColor = System.Drawing.SystemColors.Control;
            this.chk_IPv4Access_Default.Cursor = System.Windows.Forms.Cursors.Default;
            this.chk_IPv4Access_Default.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_IPv4Access_Default.Location = new System.Drawing.Point(8, 104);
            this.chk_IPv4Access_Default.Name = "chk_IPv4Access_Default";
            this.chk_IPv4Access_Default.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chk_IPv4Access_Default.Size = new System.Drawing.Size(17, 17);
            this.chk_IPv4Access_Default.TabIndex = 15;
            this.chk_IPv4Access_Default.Text = "Check1";
            this.chk_IPv4Access_Default.UseVisualStyleBackColor = false;
            this.chk_IPv4Access_Default.CheckedChanged += new System.EventHandler(this.chk_IPv4Access_Default_CheckedChanged);
            // 
            // nbPrefixLength_Default
            // 
            this.nbPrefixLength_Default.Location = new System.Drawing.Point(8, 278);
            this.nbPrefixLength_Default.MaxValue = 128;
            this.nbPrefixLength_Default.MinValue = 0;
            this.nbPrefixLength_Default.Name = "nbPrefixLength_Default";
            this.nbPrefixLength_Default.Size = new System.Drawing.Size(137, 20);
            this.nbPrefixLength_Default.TabIndex = 9;
            this.nbPrefixLength_Default.Text = "0";
            // 
            // cb_ipv6_access_mode_Default
            // 
            this.cb_ipv6_access_mode_Default.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ipv6_access_mode_Default.Location = new System.Drawing.Point(8, 226);
            this.cb_ipv6_access_mode_Default.Name = "cb_ipv6_access_mode_Default";
            this.cb_ipv6_access_mode_Default.Size = new System.Drawing.Size(216, 21);
            this.cb_ipv6_access_mode_Default.TabIndex = 7;
            // 
            // teIPv6Gateway_Default
            // 
            this.teIPv6Gateway_Default.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.teIPv6Gateway_Default.AcceptsReturn = true;
            this.teIPv6Gateway_Default.BackColor = System.Drawing.SystemColors.Window;
            this.teIPv6Gateway_Default.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPv6Gateway_Default.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPv6Gateway_Default.Location = new System.Drawing.Point(8, 301);
            this.teIPv6Gateway_Default.MaxLength = 0;
            this.teIPv6Gateway_Default.Name = "teIPv6Gateway_Default";
            this.teIPv6Gateway_Default.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPv6Gateway_Default.Size = new System.Drawing.Size(137, 20);
            this.teIPv6Gateway_Default.TabIndex = 10;
            this.teIPv6Gateway_Default.Text = "::";
            this.teIPv6Gateway_Default.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPv6Gateway_Default.TextAsIPAddress")));
            this.teIPv6Gateway_Default.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teIPv6Addr_Default
            // 
            this.teIPv6Addr_Default.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.teIPv6Addr_Default.AcceptsReturn = true;
            this.teIPv6Addr_Default.BackColor = System.Drawing.SystemColors.Window;
            this.teIPv6Addr_Default.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPv6Addr_Default.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPv6Addr_Default.Location = new System.Drawing.Point(8, 253);
            this.teIPv6Addr_Default.MaxLength = 0;
            this.teIPv6Addr_Default.Name = "teIPv6Addr_Default";
            this.teIPv6Addr_Default.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPv6Addr_Default.Size = new System.Drawing.Size(137, 20);
            this.teIPv6Addr_Default.TabIndex = 8;
            this.teIPv6Addr_Default.Text = "::";
            this.teIPv6Addr_Default.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPv6Addr_Default.TextAsIPAddress")));
            this.teIPv6Addr_Default.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // btn_LoadDefaults
            // 
            this.btn_LoadDefaults.BackColor = System.Drawing.SystemColors.Control;
            this.btn_LoadDefaults.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_LoadDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_LoadDefaults.Location = new System.Drawing.Point(119, 381);
            this.btn_LoadDefaults.Name = "btn_LoadDefaults";
            this.btn_LoadDefaults.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_LoadDefaults.Size = new System.Drawing.Size(105, 25);
            this.btn_LoadDefaults.TabIndex = 14;
            this.btn_LoadDefaults.TabStop = false;
            this.btn_LoadDefaults.Text = "Load Defaults";
            this.btn_LoadDefaults.UseVisualStyleBackColor = false;
            this.btn_LoadDefaults.Click += new System.EventHandler(this.BtnLoadDefaultsClick);
            // 
            // btn_SaveDefaults
            // 
            this.btn_SaveDefaults.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SaveDefaults.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_SaveDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SaveDefaults.Location = new System.Drawing.Point(8, 381);
            this.btn_SaveDefaults.Name = "btn_SaveDefaults";
            this.btn_SaveDefaults.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SaveDefaults.Size = new System.Drawing.Size(105, 25);
            this.btn_SaveDefaults.TabIndex = 13;
            this.btn_SaveDefaults.TabStop = false;
            this.btn_SaveDefaults.Text = "Save Defaults";
            this.btn_SaveDefaults.UseVisualStyleBackColor = false;
            this.btn_SaveDefaults.Click += new System.EventHandler(this.BtnSaveDefaultsClick);
            // 
            // chkDHCPDefault
            // 
            this.chkDHCPDefault.BackColor = System.Drawing.SystemColors.Control;
            this.chkDHCPDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkDHCPDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDHCPDefault.Location = new System.Drawing.Point(8, 128);
            this.chkDHCPDefault.Name = "chkDHCPDefault";
            this.chkDHCPDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDHCPDefault.Size = new System.Drawing.Size(17, 17);
            this.chkDHCPDefault.TabIndex = 3;
            this.chkDHCPDefault.Text = "Check1";
            this.chkDHCPDefault.UseVisualStyleBackColor = false;
            // 
            // nbMgmtVLANIDDefault
            // 
            this.nbMgmtVLANIDDefault.AcceptsReturn = true;
            this.nbMgmtVLANIDDefault.BackColor = System.Drawing.SystemColors.Window;
            this.nbMgmtVLANIDDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.nbMgmtVLANIDDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nbMgmtVLANIDDefault.Location = new System.Drawing.Point(8, 351);
            this.nbMgmtVLANIDDefault.MaxLength = 0;
            this.nbMgmtVLANIDDefault.MaxValue = 0;
            this.nbMgmtVLANIDDefault.MinValue = 0;
            this.nbMgmtVLANIDDefault.Name = "nbMgmtVLANIDDefault";
            this.nbMgmtVLANIDDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nbMgmtVLANIDDefault.Size = new System.Drawing.Size(73, 20);
            this.nbMgmtVLANIDDefault.TabIndex = 12;
            // 
            // cboTrunkPortDefault
            // 
            this.cboTrunkPortDefault.BackColor = System.Drawing.SystemColors.Window;
            this.cboTrunkPortDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTrunkPortDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrunkPortDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTrunkPortDefault.Location = new System.Drawing.Point(8, 327);
            this.cboTrunkPortDefault.Name = "cboTrunkPortDefault";
            this.cboTrunkPortDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTrunkPortDefault.Size = new System.Drawing.Size(73, 21);
            this.cboTrunkPortDefault.TabIndex = 11;
            // 
            // teGatewayDefault
            // 
            this.teGatewayDefault.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teGatewayDefault.AcceptsReturn = true;
            this.teGatewayDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teGatewayDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teGatewayDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teGatewayDefault.Location = new System.Drawing.Point(8, 200);
            this.teGatewayDefault.MaxLength = 0;
            this.teGatewayDefault.Name = "teGatewayDefault";
            this.teGatewayDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teGatewayDefault.Size = new System.Drawing.Size(137, 20);
            this.teGatewayDefault.TabIndex = 6;
            this.teGatewayDefault.Text = "0.0.0.0";
            this.teGatewayDefault.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teGatewayDefault.TextAsIPAddress")));
            this.teGatewayDefault.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teMaskeDefault
            // 
            this.teMaskeDefault.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teMaskeDefault.AcceptsReturn = true;
            this.teMaskeDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teMaskeDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teMaskeDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teMaskeDefault.Location = new System.Drawing.Point(8, 176);
            this.teMaskeDefault.MaxLength = 0;
            this.teMaskeDefault.Name = "teMaskeDefault";
            this.teMaskeDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teMaskeDefault.Size = new System.Drawing.Size(137, 20);
            this.teMaskeDefault.TabIndex = 5;
            this.teMaskeDefault.Text = "0.0.0.0";
            this.teMaskeDefault.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teMaskeDefault.TextAsIPAddress")));
            this.teMaskeDefault.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teIPAdrDefault
            // 
            this.teIPAdrDefault.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teIPAdrDefault.AcceptsReturn = true;
            this.teIPAdrDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teIPAdrDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPAdrDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPAdrDefault.Location = new System.Drawing.Point(8, 152);
            this.teIPAdrDefault.MaxLength = 0;
            this.teIPAdrDefault.Name = "teIPAdrDefault";
            this.teIPAdrDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPAdrDefault.Size = new System.Drawing.Size(137, 20);
            this.teIPAdrDefault.TabIndex = 4;
            this.teIPAdrDefault.Text = "0.0.0.0";
            this.teIPAdrDefault.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPAdrDefault.TextAsIPAddress")));
            this.teIPAdrDefault.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teUserSWNameDefault
            // 
            this.teUserSWNameDefault.AcceptsReturn = true;
            this.teUserSWNameDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teUserSWNameDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teUserSWNameDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teUserSWNameDefault.HEXonly = false;
            this.teUserSWNameDefault.IsEmptyAllowed = true;
            this.teUserSWNameDefault.IsPassword = false;
            this.teUserSWNameDefault.IsSpaceAllowed = true;
            this.teUserSWNameDefault.Location = new System.Drawing.Point(8, 24);
            this.teUserSWNameDefault.MaxLength = 0;
            this.teUserSWNameDefault.Name = "teUserSWNameDefault";
            this.teUserSWNameDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teUserSWNameDefault.ShowToolTip = false;
            this.teUserSWNameDefault.Size = new System.Drawing.Size(217, 20);
            this.teUserSWNameDefault.TabIndex = 0;
            this.teUserSWNameDefault.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teUserSWNameDefault.ValidateOnTextChanged = false;
            // 
            // teStandortDefault
            // 
            this.teStandortDefault.AcceptsReturn = true;
            this.teStandortDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teStandortDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teStandortDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teStandortDefault.HEXonly = false;
            this.teStandortDefault.IsEmptyAllowed = true;
            this.teStandortDefault.IsPassword = false;
            this.teStandortDefault.IsSpaceAllowed = true;
            this.teStandortDefault.Location = new System.Drawing.Point(8, 48);
            this.teStandortDefault.MaxLength = 0;
            this.teStandortDefault.Name = "teStandortDefault";
            this.teStandortDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teStandortDefault.ShowToolTip = false;
            this.teStandortDefault.Size = new System.Drawing.Size(217, 20);
            this.teStandortDefault.TabIndex = 1;
            this.teStandortDefault.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teStandortDefault.ValidateOnTextChanged = false;
            // 
            // teContactDefault
            // 
            this.teContactDefault.AcceptsReturn = true;
            this.teContactDefault.BackColor = System.Drawing.SystemColors.Window;
            this.teContactDefault.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teContactDefault.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teContactDefault.HEXonly = false;
            this.teContactDefault.IsEmptyAllowed = true;
            this.teContactDefault.IsPassword = false;
            this.teContactDefault.IsSpaceAllowed = true;
            this.teContactDefault.Location = new System.Drawing.Point(8, 72);
            this.teContactDefault.MaxLength = 0;
            this.teContactDefault.Name = "teContactDefault";
            this.teContactDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teContactDefault.ShowToolTip = false;
            this.teContactDefault.Size = new System.Drawing.Size(217, 20);
            this.teContactDefault.TabIndex = 2;
            this.teContactDefault.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teContactDefault.ValidateOnTextChanged = false;
            // 
            // fraSWSetup
            // 
            this.fraSWSetup.BackColor = System.Drawing.SystemColors.Control;
            this.fraSWSetup.Controls.Add(this.chk_IPv4Access);
            this.fraSWSetup.Controls.Add(this.lbl_IPv4Access);
            this.fraSWSetup.Controls.Add(this.nbPrefixLength);
            this.fraSWSetup.Controls.Add(this.cb_ipv6_address_mode);
            this.fraSWSetup.Controls.Add(this.teIPv6Gateway);
            this.fraSWSetup.Controls.Add(this.lb_ipv6_mode);
            this.fraSWSetup.Controls.Add(this.teIPv6Addr);
            this.fraSWSetup.Controls.Add(this.label1);
            this.fraSWSetup.Controls.Add(this.label2);
            this.fraSWSetup.Controls.Add(this.label3);
            this.fraSWSetup.Controls.Add(this.nbMgmtVLANID);
            this.fraSWSetup.Controls.Add(this.cboTrunkPort);
            this.fraSWSetup.Controls.Add(this.chkDHCP);
            this.fraSWSetup.Controls.Add(this.teGateway);
            this.fraSWSetup.Controls.Add(this.teMaske);
            this.fraSWSetup.Controls.Add(this.btn_Write);
            this.fraSWSetup.Controls.Add(this.teIPAdr);
            this.fraSWSetup.Controls.Add(this.teContact);
            this.fraSWSetup.Controls.Add(this.teUserSWName);
            this.fraSWSetup.Controls.Add(this.teStandort);
            this.fraSWSetup.Controls.Add(this.lblTrunkPort);
            this.fraSWSetup.Controls.Add(this.lblMgmtVlan);
            this.fraSWSetup.Controls.Add(this.lblDHCP);
            this.fraSWSetup.Controls.Add(this.lblGateway);
            this.fraSWSetup.Controls.Add(this.lblMaske);
            this.fraSWSetup.Controls.Add(this.lblIPAdr);
            this.fraSWSetup.Controls.Add(this.lblNSKontakt);
            this.fraSWSetup.Controls.Add(this.lblNSName);
            this.fraSWSetup.Controls.Add(this.lblNSStandort);
            this.fraSWSetup.Dock = System.Windows.Forms.DockStyle.Left;
            this.fraSWSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraSWSetup.Location = new System.Drawing.Point(0, 0);
            this.fraSWSetup.Name = "fraSWSetup";
            this.fraSWSetup.Padding = new System.Windows.Forms.Padding(0);
            this.fraSWSetup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraSWSetup.Size = new System.Drawing.Size(336, 418);
            this.fraSWSetup.TabIndex = 2;
            this.fraSWSetup.TabStop = false;
            this.fraSWSetup.Text = " Device Setup ";
            // 
            // chk_IPv4Access
            // 
            this.chk_IPv4Access.BackColor = System.Drawing.SystemColors.Control;
            this.chk_IPv4Access.Cursor = System.Windows.Forms.Cursors.Default;
            this.chk_IPv4Access.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_IPv4Access.Location = new System.Drawing.Point(127, 104);
            this.chk_IPv4Access.Name = "chk_IPv4Access";
            this.chk_IPv4Access.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chk_IPv4Access.Size = new System.Drawing.Size(73, 17);
            this.chk_IPv4Access.TabIndex = 73;
            this.chk_IPv4Access.UseVisualStyleBackColor = false;
            this.chk_IPv4Access.CheckedChanged += new System.EventHandler(this.chk_IPv4Access_CheckedChanged);
            // 
            // lbl_IPv4Access
            // 
            this.lbl_IPv4Access.AutoSize = true;
            this.lbl_IPv4Access.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_IPv4Access.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_IPv4Access.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_IPv4Access.Location = new System.Drawing.Point(9, 105);
            this.lbl_IPv4Access.Name = "lbl_IPv4Access";
            this.lbl_IPv4Access.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_IPv4Access.Size = new System.Drawing.Size(111, 13);
            this.lbl_IPv4Access.TabIndex = 72;
            this.lbl_IPv4Access.Text = "IPv4 Access enabled:";
            // 
            // nbPrefixLength
            // 
            this.nbPrefixLength.Location = new System.Drawing.Point(114, 278);
            this.nbPrefixLength.MaxValue = 128;
            this.nbPrefixLength.MinValue = 0;
            this.nbPrefixLength.Name = "nbPrefixLength";
            this.nbPrefixLength.Size = new System.Drawing.Size(137, 20);
            this.nbPrefixLength.TabIndex = 9;
            this.nbPrefixLength.Text = "64";
            // 
            // cb_ipv6_address_mode
            // 
            this.cb_ipv6_address_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ipv6_address_mode.Location = new System.Drawing.Point(114, 226);
            this.cb_ipv6_address_mode.Name = "cb_ipv6_address_mode";
            this.cb_ipv6_address_mode.Size = new System.Drawing.Size(216, 21);
            this.cb_ipv6_address_mode.TabIndex = 7;
            // 
            // teIPv6Gateway
            // 
            this.teIPv6Gateway.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.teIPv6Gateway.AcceptsReturn = true;
            this.teIPv6Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.teIPv6Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPv6Gateway.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPv6Gateway.Location = new System.Drawing.Point(114, 301);
            this.teIPv6Gateway.MaxLength = 0;
            this.teIPv6Gateway.Name = "teIPv6Gateway";
            this.teIPv6Gateway.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPv6Gateway.Size = new System.Drawing.Size(137, 20);
            this.teIPv6Gateway.TabIndex = 10;
            this.teIPv6Gateway.Text = "::";
            this.teIPv6Gateway.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPv6Gateway.TextAsIPAddress")));
            this.teIPv6Gateway.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // lb_ipv6_mode
            // 
            this.lb_ipv6_mode.Location = new System.Drawing.Point(8, 224);
            this.lb_ipv6_mode.Name = "lb_ipv6_mode";
            this.lb_ipv6_mode.Size = new System.Drawing.Size(107, 23);
            this.lb_ipv6_mode.TabIndex = 71;
            this.lb_ipv6_mode.Text = "IPv6 Address Mode:";
            this.lb_ipv6_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // teIPv6Addr
            // 
            this.teIPv6Addr.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv6;
            this.teIPv6Addr.AcceptsReturn = true;
            this.teIPv6Addr.BackColor = System.Drawing.SystemColors.Window;
            this.teIPv6Addr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPv6Addr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPv6Addr.Location = new System.Drawing.Point(114, 253);
            this.teIPv6Addr.MaxLength = 0;
            this.teIPv6Addr.Name = "teIPv6Addr";
            this.teIPv6Addr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPv6Addr.Size = new System.Drawing.Size(137, 20);
            this.teIPv6Addr.TabIndex = 8;
            this.teIPv6Addr.Text = "::";
            this.teIPv6Addr.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPv6Addr.TextAsIPAddress")));
            this.teIPv6Addr.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 305);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 59;
            this.label1.Text = "IPv6 Gateway:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 281);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Prefix Length:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(9, 257);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "IPv6 Address:";
            // 
            // nbMgmtVLANID
            // 
            this.nbMgmtVLANID.AcceptsReturn = true;
            this.nbMgmtVLANID.BackColor = System.Drawing.SystemColors.Window;
            this.nbMgmtVLANID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.nbMgmtVLANID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nbMgmtVLANID.Location = new System.Drawing.Point(114, 356);
            this.nbMgmtVLANID.MaxLength = 0;
            this.nbMgmtVLANID.MaxValue = 0;
            this.nbMgmtVLANID.MinValue = 0;
            this.nbMgmtVLANID.Name = "nbMgmtVLANID";
            this.nbMgmtVLANID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nbMgmtVLANID.Size = new System.Drawing.Size(73, 20);
            this.nbMgmtVLANID.TabIndex = 12;
            // 
            // cboTrunkPort
            // 
            this.cboTrunkPort.BackColor = System.Drawing.SystemColors.Window;
            this.cboTrunkPort.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTrunkPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrunkPort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTrunkPort.Location = new System.Drawing.Point(114, 332);
            this.cboTrunkPort.MaxDropDownItems = 6;
            this.cboTrunkPort.Name = "cboTrunkPort";
            this.cboTrunkPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTrunkPort.Size = new System.Drawing.Size(73, 21);
            this.cboTrunkPort.TabIndex = 11;
            // 
            // chkDHCP
            // 
            this.chkDHCP.BackColor = System.Drawing.SystemColors.Control;
            this.chkDHCP.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkDHCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDHCP.Location = new System.Drawing.Point(127, 127);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDHCP.Size = new System.Drawing.Size(73, 17);
            this.chkDHCP.TabIndex = 3;
            this.chkDHCP.UseVisualStyleBackColor = false;
            // 
            // teGateway
            // 
            this.teGateway.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teGateway.AcceptsReturn = true;
            this.teGateway.BackColor = System.Drawing.SystemColors.Window;
            this.teGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teGateway.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teGateway.Location = new System.Drawing.Point(114, 201);
            this.teGateway.MaxLength = 0;
            this.teGateway.Name = "teGateway";
            this.teGateway.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teGateway.Size = new System.Drawing.Size(137, 20);
            this.teGateway.TabIndex = 6;
            this.teGateway.Text = "0.0.0.0";
            this.teGateway.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teGateway.TextAsIPAddress")));
            this.teGateway.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teMaske
            // 
            this.teMaske.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teMaske.AcceptsReturn = true;
            this.teMaske.BackColor = System.Drawing.SystemColors.Window;
            this.teMaske.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teMaske.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teMaske.Location = new System.Drawing.Point(114, 177);
            this.teMaske.MaxLength = 0;
            this.teMaske.Name = "teMaske";
            this.teMaske.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teMaske.Size = new System.Drawing.Size(137, 20);
            this.teMaske.TabIndex = 5;
            this.teMaske.Text = "0.0.0.0";
            this.teMaske.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teMaske.TextAsIPAddress")));
            this.teMaske.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // btn_Write
            // 
            this.btn_Write.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Write.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_Write.Enabled = false;
            this.btn_Write.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Write.Location = new System.Drawing.Point(3, 381);
            this.btn_Write.Name = "btn_Write";
            this.btn_Write.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Write.Size = new System.Drawing.Size(327, 25);
            this.btn_Write.TabIndex = 13;
            this.btn_Write.TabStop = false;
            this.btn_Write.Text = "Write Setup to Device";
            this.btn_Write.UseVisualStyleBackColor = false;
            this.btn_Write.Click += new System.EventHandler(this.BtnWriteClick);
            // 
            // teIPAdr
            // 
            this.teIPAdr.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.IPv4;
            this.teIPAdr.AcceptsReturn = true;
            this.teIPAdr.BackColor = System.Drawing.SystemColors.Window;
            this.teIPAdr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teIPAdr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teIPAdr.Location = new System.Drawing.Point(114, 153);
            this.teIPAdr.MaxLength = 0;
            this.teIPAdr.Name = "teIPAdr";
            this.teIPAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teIPAdr.Size = new System.Drawing.Size(137, 20);
            this.teIPAdr.TabIndex = 4;
            this.teIPAdr.Text = "0.0.0.0";
            this.teIPAdr.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("teIPAdr.TextAsIPAddress")));
            this.teIPAdr.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // teContact
            // 
            this.teContact.AcceptsReturn = true;
            this.teContact.BackColor = System.Drawing.SystemColors.Window;
            this.teContact.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teContact.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teContact.HEXonly = false;
            this.teContact.IsEmptyAllowed = true;
            this.teContact.IsPassword = false;
            this.teContact.IsSpaceAllowed = true;
            this.teContact.Location = new System.Drawing.Point(96, 72);
            this.teContact.MaxLength = 0;
            this.teContact.Name = "teContact";
            this.teContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teContact.ShowToolTip = false;
            this.teContact.Size = new System.Drawing.Size(234, 20);
            this.teContact.TabIndex = 2;
            this.teContact.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teContact.ValidateOnTextChanged = false;
            // 
            // teUserSWName
            // 
            this.teUserSWName.AcceptsReturn = true;
            this.teUserSWName.BackColor = System.Drawing.SystemColors.Window;
            this.teUserSWName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teUserSWName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teUserSWName.HEXonly = false;
            this.teUserSWName.IsEmptyAllowed = true;
            this.teUserSWName.IsPassword = false;
            this.teUserSWName.IsSpaceAllowed = true;
            this.teUserSWName.Location = new System.Drawing.Point(96, 24);
            this.teUserSWName.MaxLength = 0;
            this.teUserSWName.Name = "teUserSWName";
            this.teUserSWName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teUserSWName.ShowToolTip = false;
            this.teUserSWName.Size = new System.Drawing.Size(234, 20);
            this.teUserSWName.TabIndex = 0;
            this.teUserSWName.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teUserSWName.ValidateOnTextChanged = false;
            // 
            // teStandort
            // 
            this.teStandort.AcceptsReturn = true;
            this.teStandort.BackColor = System.Drawing.SystemColors.Window;
            this.teStandort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.teStandort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.teStandort.HEXonly = false;
            this.teStandort.IsEmptyAllowed = true;
            this.teStandort.IsPassword = false;
            this.teStandort.IsSpaceAllowed = true;
            this.teStandort.Location = new System.Drawing.Point(96, 48);
            this.teStandort.MaxLength = 0;
            this.teStandort.Name = "teStandort";
            this.teStandort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.teStandort.ShowToolTip = false;
            this.teStandort.Size = new System.Drawing.Size(234, 20);
            this.teStandort.TabIndex = 1;
            this.teStandort.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.teStandort.ValidateOnTextChanged = false;
            // 
            // lblTrunkPort
            // 
            this.lblTrunkPort.AutoSize = true;
            this.lblTrunkPort.BackColor = System.Drawing.SystemColors.Control;
            this.lblTrunkPort.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTrunkPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTrunkPort.Location = new System.Drawing.Point(9, 335);
            this.lblTrunkPort.Name = "lblTrunkPort";
            this.lblTrunkPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTrunkPort.Size = new System.Drawing.Size(60, 13);
            this.lblTrunkPort.TabIndex = 53;
            this.lblTrunkPort.Text = "Trunk Port:";
            // 
            // lblMgmtVlan
            // 
            this.lblMgmtVlan.AutoSize = true;
            this.lblMgmtVlan.BackColor = System.Drawing.SystemColors.Control;
            this.lblMgmtVlan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMgmtVlan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMgmtVlan.Location = new System.Drawing.Point(8, 358);
            this.lblMgmtVlan.Name = "lblMgmtVlan";
            this.lblMgmtVlan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMgmtVlan.Size = new System.Drawing.Size(81, 13);
            this.lblMgmtVlan.TabIndex = 51;
            this.lblMgmtVlan.Text = "Mgmt VLAN ID:";
            // 
            // lblDHCP
            // 
            this.lblDHCP.AutoSize = true;
            this.lblDHCP.BackColor = System.Drawing.SystemColors.Control;
            this.lblDHCP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDHCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDHCP.Location = new System.Drawing.Point(9, 128);
            this.lblDHCP.Name = "lblDHCP";
            this.lblDHCP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDHCP.Size = new System.Drawing.Size(106, 13);
            this.lblDHCP.TabIndex = 50;
            this.lblDHCP.Text = "DHCP IPv4 enabled:";
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.BackColor = System.Drawing.SystemColors.Control;
            this.lblGateway.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGateway.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGateway.Location = new System.Drawing.Point(9, 204);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGateway.Size = new System.Drawing.Size(52, 13);
            this.lblGateway.TabIndex = 48;
            this.lblGateway.Text = "Gateway:";
            // 
            // lblMaske
            // 
            this.lblMaske.AutoSize = true;
            this.lblMaske.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaske.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMaske.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaske.Location = new System.Drawing.Point(9, 180);
            this.lblMaske.Name = "lblMaske";
            this.lblMaske.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMaske.Size = new System.Drawing.Size(52, 13);
            this.lblMaske.TabIndex = 47;
            this.lblMaske.Text = "Netmask:";
            // 
            // lblIPAdr
            // 
            this.lblIPAdr.AutoSize = true;
            this.lblIPAdr.BackColor = System.Drawing.SystemColors.Control;
            this.lblIPAdr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIPAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIPAdr.Location = new System.Drawing.Point(9, 156);
            this.lblIPAdr.Name = "lblIPAdr";
            this.lblIPAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIPAdr.Size = new System.Drawing.Size(61, 13);
            this.lblIPAdr.TabIndex = 46;
            this.lblIPAdr.Text = "IP Address:";
            // 
            // lblNSKontakt
            // 
            this.lblNSKontakt.AutoSize = true;
            this.lblNSKontakt.BackColor = System.Drawing.SystemColors.Control;
            this.lblNSKontakt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNSKontakt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNSKontakt.Location = new System.Drawing.Point(8, 76);
            this.lblNSKontakt.Name = "lblNSKontakt";
            this.lblNSKontakt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNSKontakt.Size = new System.Drawing.Size(47, 13);
            this.lblNSKontakt.TabIndex = 45;
            this.lblNSKontakt.Text = "Contact:";
            // 
            // lblNSName
            // 
            this.lblNSName.AutoSize = true;
            this.lblNSName.BackColor = System.Drawing.SystemColors.Control;
            this.lblNSName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNSName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNSName.Location = new System.Drawing.Point(8, 28);
            this.lblNSName.Name = "lblNSName";
            this.lblNSName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNSName.Size = new System.Drawing.Size(38, 13);
            this.lblNSName.TabIndex = 44;
            this.lblNSName.Text = "Name:";
            // 
            // lblNSStandort
            // 
            this.lblNSStandort.AutoSize = true;
            this.lblNSStandort.BackColor = System.Drawing.SystemColors.Control;
            this.lblNSStandort.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNSStandort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNSStandort.Location = new System.Drawing.Point(8, 52);
            this.lblNSStandort.Name = "lblNSStandort";
            this.lblNSStandort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNSStandort.Size = new System.Drawing.Size(51, 13);
            this.lblNSStandort.TabIndex = 43;
            this.lblNSStandort.Text = "Location:";
            // 
            // fraSWInfo
            // 
            this.fraSWInfo.BackColor = System.Drawing.SystemColors.Control;
            this.fraSWInfo.Controls.Add(this.teMacAdr);
            this.fraSWInfo.Controls.Add(this.teSerienNr);
            this.fraSWInfo.Controls.Add(this.teErzNr);
            this.fraSWInfo.Controls.Add(this.teSWName);
            this.fraSWInfo.Controls.Add(this.teSWTyp);
            this.fraSWInfo.Controls.Add(this.teLfdNr);
            this.fraSWInfo.Controls.Add(this.lblMacAdr);
            this.fraSWInfo.Controls.Add(this.lblSISerie);
            this.fraSWInfo.Controls.Add(this.lblSIErzNr);
            this.fraSWInfo.Controls.Add(this.lblSISWName);
            this.fraSWInfo.Controls.Add(this.lblSIName);
            this.fraSWInfo.Controls.Add(this.lblSilfdNr);
            this.fraSWInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fraSWInfo.Location = new System.Drawing.Point(0, 0);
            this.fraSWInfo.Name = "fraSWInfo";
            this.fraSWInfo.Padding = new System.Windows.Forms.Padding(0);
            this.fraSWInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraSWInfo.Size = new System.Drawing.Size(634, 169);
            this.fraSWInfo.TabIndex = 1;
            this.fraSWInfo.TabStop = false;
            this.fraSWInfo.Text = " Device Info ";
            // 
            // teMacAdr
            // 
            this.teMacAdr.Location = new System.Drawing.Point(127, 136);
            this.teMacAdr.MaxLength = 0;
            this.teMacAdr.Name = "teMacAdr";
            this.teMacAdr.ReadOnly = true;
            this.teMacAdr.Size = new System.Drawing.Size(129, 20);
            this.teMacAdr.TabIndex = 29;
            this.teMacAdr.TabStop = false;
            // 
            // teSerienNr
            // 
            this.teSerienNr.Location = new System.Drawing.Point(127, 64);
            this.teSerienNr.MaxLength = 0;
            this.teSerienNr.Name = "teSerienNr";
            this.teSerienNr.ReadOnly = true;
            this.teSerienNr.Size = new System.Drawing.Size(129, 20);
            this.teSerienNr.TabIndex = 28;
            this.teSerienNr.TabStop = false;
            // 
            // teErzNr
            // 
            this.teErzNr.Location = new System.Drawing.Point(127, 40);
            this.teErzNr.MaxLength = 0;
            this.teErzNr.Name = "teErzNr";
            this.teErzNr.ReadOnly = true;
            this.teErzNr.Size = new System.Drawing.Size(129, 20);
            this.teErzNr.TabIndex = 27;
            this.teErzNr.TabStop = false;
            // 
            // teSWName
            // 
            this.teSWName.Location = new System.Drawing.Point(127, 112);
            this.teSWName.MaxLength = 0;
            this.teSWName.Name = "teSWName";
            this.teSWName.ReadOnly = true;
            this.teSWName.Size = new System.Drawing.Size(265, 20);
            this.teSWName.TabIndex = 26;
            this.teSWName.TabStop = false;
            // 
            // teSWTyp
            // 
            this.teSWTyp.Location = new System.Drawing.Point(127, 16);
            this.teSWTyp.MaxLength = 0;
            this.teSWTyp.Name = "teSWTyp";
            this.teSWTyp.ReadOnly = true;
            this.teSWTyp.Size = new System.Drawing.Size(265, 20);
            this.teSWTyp.TabIndex = 25;
            this.teSWTyp.TabStop = false;
            // 
            // teLfdNr
            // 
            this.teLfdNr.Location = new System.Drawing.Point(127, 88);
            this.teLfdNr.MaxLength = 0;
            this.teLfdNr.Name = "teLfdNr";
            this.teLfdNr.ReadOnly = true;
            this.teLfdNr.Size = new System.Drawing.Size(129, 20);
            this.teLfdNr.TabIndex = 24;
            this.teLfdNr.TabStop = false;
            // 
            // lblMacAdr
            // 
            this.lblMacAdr.BackColor = System.Drawing.SystemColors.Control;
            this.lblMacAdr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMacAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMacAdr.Location = new System.Drawing.Point(8, 135);
            this.lblMacAdr.Name = "lblMacAdr";
            this.lblMacAdr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMacAdr.Size = new System.Drawing.Size(113, 23);
            this.lblMacAdr.TabIndex = 35;
            this.lblMacAdr.Text = "Active MAC Address:";
            this.lblMacAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSISerie
            // 
            this.lblSISerie.BackColor = System.Drawing.SystemColors.Control;
            this.lblSISerie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSISerie.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSISerie.Location = new System.Drawing.Point(8, 63);
            this.lblSISerie.Name = "lblSISerie";
            this.lblSISerie.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSISerie.Size = new System.Drawing.Size(113, 23);
            this.lblSISerie.TabIndex = 34;
            this.lblSISerie.Text = "Production Lot:";
            this.lblSISerie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSIErzNr
            // 
            this.lblSIErzNr.BackColor = System.Drawing.SystemColors.Control;
            this.lblSIErzNr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSIErzNr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSIErzNr.Location = new System.Drawing.Point(8, 39);
            this.lblSIErzNr.Name = "lblSIErzNr";
            this.lblSIErzNr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSIErzNr.Size = new System.Drawing.Size(113, 23);
            this.lblSIErzNr.TabIndex = 33;
            this.lblSIErzNr.Text = "Part Number (P/N):";
            this.lblSIErzNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSISWName
            // 
            this.lblSISWName.BackColor = System.Drawing.SystemColors.Control;
            this.lblSISWName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSISWName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSISWName.Location = new System.Drawing.Point(8, 111);
            this.lblSISWName.Name = "lblSISWName";
            this.lblSISWName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSISWName.Size = new System.Drawing.Size(113, 23);
            this.lblSISWName.TabIndex = 32;
            this.lblSISWName.Text = "Firmware Version:";
            this.lblSISWName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSIName
            // 
            this.lblSIName.Location = new System.Drawing.Point(8, 15);
            this.lblSIName.Name = "lblSIName";
            this.lblSIName.Size = new System.Drawing.Size(100, 23);
            this.lblSIName.TabIndex = 31;
            this.lblSIName.Text = "Description:";
            this.lblSIName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSilfdNr
            // 
            this.lblSilfdNr.BackColor = System.Drawing.SystemColors.Control;
            this.lblSilfdNr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSilfdNr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSilfdNr.Location = new System.Drawing.Point(8, 87);
            this.lblSilfdNr.Name = "lblSilfdNr";
            this.lblSilfdNr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSilfdNr.Size = new System.Drawing.Size(113, 23);
            this.lblSilfdNr.TabIndex = 30;
            this.lblSilfdNr.Text = "Serial Number (S/N):";
            this.lblSilfdNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Read
            // 
            this.btn_Read.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Read.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Read.Location = new System.Drawing.Point(3, 6);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Read.Size = new System.Drawing.Size(333, 25);
            this.btn_Read.TabIndex = 15;
            this.btn_Read.TabStop = false;
            this.btn_Read.Text = "Read Device (via first TP Port)";
            this.btn_Read.UseVisualStyleBackColor = false;
            this.btn_Read.Click += new System.EventHandler(this.BtnReadClick);
            // 
            // btn_CopyDefaults
            // 
            this.btn_CopyDefaults.Enabled = false;
            this.btn_CopyDefaults.Image = ((System.Drawing.Image)(resources.GetObject("btn_CopyDefaults.Image")));
            this.btn_CopyDefaults.Location = new System.Drawing.Point(342, 127);
            this.btn_CopyDefaults.Name = "btn_CopyDefaults";
            this.btn_CopyDefaults.Size = new System.Drawing.Size(28, 26);
            this.btn_CopyDefaults.TabIndex = 58;
            this.btn_CopyDefaults.UseVisualStyleBackColor = true;
            this.btn_CopyDefaults.Click += new System.EventHandler(this.BtnCopyDefaultsClick);
            // 
            // btn_CopyDeviceSetup
            // 
            this.btn_CopyDeviceSetup.Enabled = false;
            this.btn_CopyDeviceSetup.Image = ((System.Drawing.Image)(resources.GetObject("btn_CopyDeviceSetup.Image")));
            this.btn_CopyDeviceSetup.Location = new System.Drawing.Point(342, 159);
            this.btn_CopyDeviceSetup.Name = "btn_CopyDeviceSetup";
            this.btn_CopyDeviceSetup.Size = new System.Drawing.Size(28, 26);
            this.btn_CopyDeviceSetup.TabIndex = 59;
            this.btn_CopyDeviceSetup.UseVisualStyleBackColor = true;
            this.btn_CopyDeviceSetup.Click += new System.EventHandler(this.BtnCopyDeviceSetupClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 630);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(634, 22);
            this.statusStrip1.TabIndex = 60;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(619, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fraSWSetup);
            this.panel1.Controls.Add(this.fraSWSetupDefault);
            this.panel1.Controls.Add(this.btn_CopyDeviceSetup);
            this.panel1.Controls.Add(this.btn_CopyDefaults);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 169);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 418);
            this.panel1.TabIndex = 61;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Read);
            this.panel2.Controls.Add(this.btn_Exit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 587);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(634, 43);
            this.panel2.TabIndex = 60;
            // 
            // ipAddressControl3
            // 
            this.ipAddressControl3.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddressControl3.AcceptsReturn = true;
            this.ipAddressControl3.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl3.Location = new System.Drawing.Point(113, 221);
            this.ipAddressControl3.MaxLength = 0;
            this.ipAddressControl3.Name = "ipAddressControl3";
            this.ipAddressControl3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ipAddressControl3.Size = new System.Drawing.Size(137, 20);
            this.ipAddressControl3.TabIndex = 54;
            this.ipAddressControl3.Text = "0.0.0.0";
            this.ipAddressControl3.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressControl3.TextAsIPAddress")));
            this.ipAddressControl3.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.AcceptedAddressFamily = NORVIDOR.gui.common.IPAddressControl.AcceptedAddressFamilyValues.Both;
            this.ipAddressControl1.AcceptsReturn = true;
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl1.Location = new System.Drawing.Point(113, 269);
            this.ipAddressControl1.MaxLength = 0;
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ipAddressControl1.Size = new System.Drawing.Size(137, 20);
            this.ipAddressControl1.TabIndex = 56;
            this.ipAddressControl1.Text = "0.0.0.0";
            this.ipAddressControl1.TextAsIPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressControl1.TextAsIPAddress")));
            this.ipAddressControl1.TextAsIPAddressNumber = ((uint)(0u));
            // 
            // numberBox1
            // 
            this.numberBox1.Location = new System.Drawing.Point(113, 246);
            this.numberBox1.MaxValue = 128;
            this.numberBox1.MinValue = 0;
            this.numberBox1.Name = "numberBox1";
            this.numberBox1.Size = new System.Drawing.Size(137, 20);
            this.numberBox1.TabIndex = 73;
            this.numberBox1.Text = "64";
            // 
            // NexConMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new System.Drawing.Size(634, 652);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.fraSWInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(650, 690);
            this.MinimumSize = new System.Drawing.Size(650, 690);
            this.Name = "NexConMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NexConMainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NexConMainFormFormClosed);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.NexConMainFormShown);
            this.fraSWSetupDefault.ResumeLayout(false);
            this.fraSWSetupDefault.PerformLayout();
            this.fraSWSetup.ResumeLayout(false);
            this.fraSWSetup.PerformLayout();
            this.fraSWInfo.ResumeLayout(false);
            this.fraSWInfo.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.GroupBox fraSWSetupDefault;
        private System.Windows.Forms.Button btn_LoadDefaults;
        private System.Windows.Forms.Button btn_SaveDefaults;
        private System.Windows.Forms.CheckBox chkDHCPDefault;
        private NORVIDOR.gui.common.NumberBox nbMgmtVLANIDDefault;
        private System.Windows.Forms.ComboBox cboTrunkPortDefault;
        private NORVIDOR.gui.common.IPAddressControl teGatewayDefault;
        private NORVIDOR.gui.common.IPAddressControl teMaskeDefault;
        private NORVIDOR.gui.common.IPAddressControl teIPAdrDefault;
        private NORVIDOR.gui.common.UnifiedTextbox teUserSWNameDefault;
        private NORVIDOR.gui.common.UnifiedTextbox teStandortDefault;
        private NORVIDOR.gui.common.UnifiedTextbox teContactDefault;
        private System.Windows.Forms.GroupBox fraSWSetup;
        private NORVIDOR.gui.common.NumberBox nbMgmtVLANID;
        private System.Windows.Forms.ComboBox cboTrunkPort;
        private System.Windows.Forms.CheckBox chkDHCP;
        private NORVIDOR.gui.common.IPAddressControl teGateway;
        private NORVIDOR.gui.common.IPAddressControl teMaske;
        private NORVIDOR.gui.common.IPAddressControl teIPAdr;
        private NORVIDOR.gui.common.UnifiedTextbox teContact;
        private NORVIDOR.gui.common.UnifiedTextbox teUserSWName;
        private NORVIDOR.gui.common.UnifiedTextbox teStandort;
        private System.Windows.Forms.Label lblTrunkPort;
        private System.Windows.Forms.Label lblMgmtVlan;
        private System.Windows.Forms.Label lblDHCP;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblMaske;
        private System.Windows.Forms.Label lblIPAdr;
        private System.Windows.Forms.Label lblNSKontakt;
        private System.Windows.Forms.Label lblNSName;
        private System.Windows.Forms.Label lblNSStandort;
        private System.Windows.Forms.GroupBox fraSWInfo;
        private System.Windows.Forms.TextBox teMacAdr;
        private System.Windows.Forms.TextBox teSerienNr;
        private System.Windows.Forms.TextBox teErzNr;
        private System.Windows.Forms.TextBox teSWName;
        private System.Windows.Forms.TextBox teSWTyp;
        private System.Windows.Forms.TextBox teLfdNr;
        private System.Windows.Forms.Label lblMacAdr;
        private System.Windows.Forms.Label lblSISerie;
        private System.Windows.Forms.Label lblSIErzNr;
        private System.Windows.Forms.Label lblSISWName;
        private System.Windows.Forms.Label lblSIName;
        private System.Windows.Forms.Label lblSilfdNr;
        private System.Windows.Forms.Button btn_Write;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.Button btn_CopyDefaults;
        private System.Windows.Forms.Button btn_CopyDeviceSetup;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private NORVIDOR.gui.common.IPAddressControl teIPv6Gateway;
        private NORVIDOR.gui.common.IPAddressControl teIPv6Addr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_ipv6_address_mode;
        private System.Windows.Forms.Label lb_ipv6_mode;
        private NORVIDOR.gui.common.NumberBox nbPrefixLength;
        private NORVIDOR.gui.common.IPAddressControl ipAddressControl3;
        private NORVIDOR.gui.common.IPAddressControl ipAddressControl1;
        private NORVIDOR.gui.common.NumberBox numberBox1;
        private NORVIDOR.gui.common.NumberBox nbPrefixLength_Default;
        private System.Windows.Forms.ComboBox cb_ipv6_access_mode_Default;
        private NORVIDOR.gui.common.IPAddressControl teIPv6Gateway_Default;
        private NORVIDOR.gui.common.IPAddressControl teIPv6Addr_Default;
        private System.Windows.Forms.CheckBox chk_IPv4Access_Default;
        private System.Windows.Forms.CheckBox chk_IPv4Access;
        private System.Windows.Forms.Label lbl_IPv4Access;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
