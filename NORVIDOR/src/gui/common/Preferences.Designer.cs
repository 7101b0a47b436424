namespace NORVIDOR.gui.common
{
    partial class Preferences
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGlobal = new System.Windows.Forms.TabPage();
            this.cb_EditorDockingState = new System.Windows.Forms.CheckBox();
            this.lablMinMaxRetries = new System.Windows.Forms.Label();
            this.nb_SimulRetries = new NumberBox();
            this.labelRetries = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.labelTheme = new System.Windows.Forms.Label();
            this.comboBoxNORVIDORTheme = new System.Windows.Forms.ComboBox();
            this.buttonDeleteErrorLog = new System.Windows.Forms.Button();
            this.buttonOpenErrorLog = new System.Windows.Forms.Button();
            this.checkBoxErrorLogging = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.nb_FirmwarMin = new NumberBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBoxGuiLanguage = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btn_DeleteDatabase = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nb_MaxHistoryEntries = new NumberBox();
            this.cb_NoSaveConfig = new System.Windows.Forms.CheckBox();
            this.label_pollingStatus2 = new System.Windows.Forms.Label();
            this.nb_PollingStatusSec = new NumberBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.nb_SecWait = new NumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_SaveWindowSize = new System.Windows.Forms.CheckBox();
            this.btn_RestoreWinSize = new System.Windows.Forms.Button();
            this.tabPageDeviceList = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonRestoreGridConfiguration = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.cb_UseFastScrolling = new System.Windows.Forms.CheckBox();
            this.cb_EnableSearchInGrid = new System.Windows.Forms.CheckBox();
            this.cb_EnableGridFiltering = new System.Windows.Forms.CheckBox();
            this.cb_AdjustColumnSizeOnCategoryChange = new System.Windows.Forms.CheckBox();
            this.label_SimultaneouslyDisable = new System.Windows.Forms.Label();
            this.label_SimultaneouslyPolls = new System.Windows.Forms.Label();
            this.cb_SaveUptimeLastSeen = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_PollIntervalDisable = new System.Windows.Forms.Label();
            this.nb_AutoSaveDeviceListIntervall = new NumberBox();
            this.label_LiveInformationDisable = new System.Windows.Forms.Label();
            this.label_RefreshLiveInformation = new System.Windows.Forms.Label();
            this.label_PollConntrollerDisable = new System.Windows.Forms.Label();
            this.label_PollInterval = new System.Windows.Forms.Label();
            this.nb_PingSwitchListIntervall = new NumberBox();
            this.nb_PollController = new NumberBox();
            this.nb_PingSwitchListSimultaneouslyCount = new NumberBox();
            this.nb_LiveInformationRefreshInterval = new NumberBox();
            this.label_PollController = new System.Windows.Forms.Label();
            this.tabPageDeviceEditor = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nb_RefreshInfoButtonsState = new NumberBox();
            this.nb_RefreshStateInterval = new NumberBox();
            this.tabPageAccess = new System.Windows.Forms.TabPage();
            this.comboBoxSSHClient = new System.Windows.Forms.ComboBox();
            this.comboBoxTelnetClient = new System.Windows.Forms.ComboBox();
            this.cb_Manager_Inter_Protocol_Access = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cb_ManagerAccessMode = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btn_SSH_Client = new System.Windows.Forms.Button();
            this.tb_SSH_Client = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label_WebBrowserHttpsPort = new System.Windows.Forms.Label();
            this.label_WebBrowserPort = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_Telnet_Client = new System.Windows.Forms.Button();
            this.tb_Telnet_Client = new System.Windows.Forms.TextBox();
            this.label_TelnetClient = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.nb_WebBrowserHttpsPort = new NumberBox();
            this.nb_WebBrowserPort = new NumberBox();
            this.tabPageFolders = new System.Windows.Forms.TabPage();
            this.btn_NexConConfigPath = new System.Windows.Forms.Button();
            this.tb_BasicConfigPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_InventoryPath = new System.Windows.Forms.Button();
            this.tb_InventoryPath = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btn_DBPath = new System.Windows.Forms.Button();
            this.btn_FirmwarePath = new System.Windows.Forms.Button();
            this.btn_BootpPath = new System.Windows.Forms.Button();
            this.btn_MasterConfigPath = new System.Windows.Forms.Button();
            this.btn_SwitchListPath = new System.Windows.Forms.Button();
            this.tb_FirmwarePath = new System.Windows.Forms.TextBox();
            this.labelExecute = new System.Windows.Forms.Label();
            this.tb_BootpPath = new System.Windows.Forms.TextBox();
            this.tb_DBPath = new System.Windows.Forms.TextBox();
            this.tb_ApplicationData = new System.Windows.Forms.TextBox();
            this.tb_SwitchListPath = new System.Windows.Forms.TextBox();
            this.tb_MasterConfigPath = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelBOOTPCOnfig = new System.Windows.Forms.Label();
            this.labelApplicationDataFolder = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listBoxTabPagesNavigator = new System.Windows.Forms.ListBox();
            this.tabControl1.SuspendLayout();
            this.tabPageGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.tabPageDeviceList.SuspendLayout();
            this.tabPageDeviceEditor.SuspendLayout();
            this.tabPageAccess.SuspendLayout();
            this.tabPageFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageGlobal);
            this.tabControl1.Controls.Add(this.tabPageDeviceList);
            this.tabControl1.Controls.Add(this.tabPageDeviceEditor);
            this.tabControl1.Controls.Add(this.tabPageAccess);
            this.tabControl1.Controls.Add(this.tabPageFolders);
            this.tabControl1.Location = new System.Drawing.Point(192, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(540, 540);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageGlobal
            // 
            this.tabPageGlobal.Controls.Add(this.cb_EditorDockingState);
            this.tabPageGlobal.Controls.Add(this.lablMinMaxRetries);
            this.tabPageGlobal.Controls.Add(this.nb_SimulRetries);
            this.tabPageGlobal.Controls.Add(this.labelRetries);
            this.tabPageGlobal.Controls.Add(this.label21);
            this.tabPageGlobal.Controls.Add(this.label36);
            this.tabPageGlobal.Controls.Add(this.numericUpDown2);
            this.tabPageGlobal.Controls.Add(this.numericUpDown1);
            this.tabPageGlobal.Controls.Add(this.label37);
            this.tabPageGlobal.Controls.Add(this.labelTheme);
            this.tabPageGlobal.Controls.Add(this.comboBoxNORVIDORTheme);
            this.tabPageGlobal.Controls.Add(this.buttonDeleteErrorLog);
            this.tabPageGlobal.Controls.Add(this.buttonOpenErrorLog);
            this.tabPageGlobal.Controls.Add(this.checkBoxErrorLogging);
            this.tabPageGlobal.Controls.Add(this.label31);
            this.tabPageGlobal.Controls.Add(this.nb_FirmwarMin);
            this.tabPageGlobal.Controls.Add(this.label32);
            this.tabPageGlobal.Controls.Add(this.comboBoxGuiLanguage);
            this.tabPageGlobal.Controls.Add(this.label29);
            this.tabPageGlobal.Controls.Add(this.btn_DeleteDatabase);
            this.tabPageGlobal.Controls.Add(this.label4);
            this.tabPageGlobal.Controls.Add(this.label16);
            this.tabPageGlobal.Controls.Add(this.nb_MaxHistoryEntries);
            this.tabPageGlobal.Controls.Add(this.cb_NoSaveConfig);
            this.tabPageGlobal.Controls.Add(this.label_pollingStatus2);
            this.tabPageGlobal.Controls.Add(this.nb_PollingStatusSec);
            this.tabPageGlobal.Controls.Add(this.label26);
            this.tabPageGlobal.Controls.Add(this.label15);
            this.tabPageGlobal.Controls.Add(this.nb_SecWait);
            this.tabPageGlobal.Controls.Add(this.label1);
            this.tabPageGlobal.Controls.Add(this.cb_SaveWindowSize);
            this.tabPageGlobal.Controls.Add(this.btn_RestoreWinSize);
            this.tabPageGlobal.Location = new System.Drawing.Point(4, 22);
            this.tabPageGlobal.Name = "tabPageGlobal";
            this.tabPageGlobal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGlobal.Size = new System.Drawing.Size(532, 514);
            this.tabPageGlobal.TabIndex = 0;
            this.tabPageGlobal.Text = "Global";
            this.tabPageGlobal.UseVisualStyleBackColor = true;
            // 
            // cb_EditorDockingState
            // 
            this.cb_EditorDockingState.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_EditorDockingState.Location = new System.Drawing.Point(11, 43);
            this.cb_EditorDockingState.Name = "cb_EditorDockingState";
            this.cb_EditorDockingState.Size = new System.Drawing.Size(322, 24);
            this.cb_EditorDockingState.TabIndex = 113;
            this.cb_EditorDockingState.Text = "Save Device-Editor docking state:";
            // 
            // lablMinMaxRetries
            // 
            this.lablMinMaxRetries.Location = new System.Drawing.Point(377, 72);
            this.lablMinMaxRetries.Name = "lablMinMaxRetries";
            this.lablMinMaxRetries.Size = new System.Drawing.Size(80, 23);
            this.lablMinMaxRetries.TabIndex = 67;
            this.lablMinMaxRetries.Text = "(1...10)";
            this.lablMinMaxRetries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_SimulRetries
            // 
            this.nb_SimulRetries.Location = new System.Drawing.Point(316, 73);
            this.nb_SimulRetries.MaxValue = 10;
            this.nb_SimulRetries.MinValue = 1;
            this.nb_SimulRetries.Name = "nb_SimulRetries";
            this.nb_SimulRetries.Size = new System.Drawing.Size(48, 20);
            this.nb_SimulRetries.TabIndex = 10;
            // 
            // labelRetries
            // 
            this.labelRetries.Location = new System.Drawing.Point(11, 72);
            this.labelRetries.Name = "labelRetries";
            this.labelRetries.Size = new System.Drawing.Size(299, 23);
            this.labelRetries.TabIndex = 66;
            this.labelRetries.Text = "Number of retries for simultaneous reading/writing actions";
            this.labelRetries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(356, 284);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(10, 23);
            this.label21.TabIndex = 64;
            this.label21.Text = ":";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(420, 284);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 23);
            this.label36.TabIndex = 63;
            this.label36.Text = "(HH:MM)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(372, 285);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown2.TabIndex = 100;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(316, 285);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown1.TabIndex = 90;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(11, 282);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(234, 23);
            this.label37.TabIndex = 60;
            this.label37.Text = "Scheduled Configuration Download Time:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTheme
            // 
            this.labelTheme.AutoSize = true;
            this.labelTheme.Location = new System.Drawing.Point(11, 261);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new System.Drawing.Size(92, 13);
            this.labelTheme.TabIndex = 53;
            this.labelTheme.Text = "NORVIDOR Theme:";
            this.labelTheme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxNORVIDORTheme
            // 
            this.comboBoxNORVIDORTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNORVIDORTheme.FormattingEnabled = true;
            this.comboBoxNORVIDORTheme.ItemHeight = 13;
            this.comboBoxNORVIDORTheme.Location = new System.Drawing.Point(316, 258);
            this.comboBoxNORVIDORTheme.Name = "comboBoxNORVIDORTheme";
            this.comboBoxNORVIDORTheme.Size = new System.Drawing.Size(189, 21);
            this.comboBoxNORVIDORTheme.TabIndex = 52;
            this.comboBoxNORVIDORTheme.SelectedIndexChanged += new System.EventHandler(this.comboBoxNORVIDORTheme_SelectedIndexChanged);
            // 
            // buttonDeleteErrorLog
            // 
            this.buttonDeleteErrorLog.Location = new System.Drawing.Point(380, 340);
            this.buttonDeleteErrorLog.Name = "buttonDeleteErrorLog";
            this.buttonDeleteErrorLog.Size = new System.Drawing.Size(125, 23);
            this.buttonDeleteErrorLog.TabIndex = 112;
            this.buttonDeleteErrorLog.Text = "Delete error logfile";
            this.buttonDeleteErrorLog.UseVisualStyleBackColor = true;
            this.buttonDeleteErrorLog.Visible = false;
            this.buttonDeleteErrorLog.Click += new System.EventHandler(this.buttonDeleteErrorLog_Click);
            // 
            // buttonOpenErrorLog
            // 
            this.buttonOpenErrorLog.Location = new System.Drawing.Point(380, 311);
            this.buttonOpenErrorLog.Name = "buttonOpenErrorLog";
            this.buttonOpenErrorLog.Size = new System.Drawing.Size(125, 23);
            this.buttonOpenErrorLog.TabIndex = 111;
            this.buttonOpenErrorLog.Text = "Open error logfile";
            this.buttonOpenErrorLog.UseVisualStyleBackColor = true;
            this.buttonOpenErrorLog.Visible = false;
            this.buttonOpenErrorLog.Click += new System.EventHandler(this.buttonOpenErrorLog_Click);
            // 
            // checkBoxErrorLogging
            // 
            this.checkBoxErrorLogging.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxErrorLogging.Location = new System.Drawing.Point(11, 311);
            this.checkBoxErrorLogging.Name = "checkBoxErrorLogging";
            this.checkBoxErrorLogging.Size = new System.Drawing.Size(322, 24);
            this.checkBoxErrorLogging.TabIndex = 110;
            this.checkBoxErrorLogging.Text = "Write Manager errors to logfile";
            this.checkBoxErrorLogging.Visible = false;
            this.checkBoxErrorLogging.CheckedChanged += new System.EventHandler(this.checkBoxErrorLogging_CheckedChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(377, 122);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 23);
            this.label31.TabIndex = 48;
            this.label31.Text = "(3...100)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_FirmwarMin
            // 
            this.nb_FirmwarMin.Location = new System.Drawing.Point(316, 123);
            this.nb_FirmwarMin.MaxValue = 0;
            this.nb_FirmwarMin.MinValue = 0;
            this.nb_FirmwarMin.Name = "nb_FirmwarMin";
            this.nb_FirmwarMin.Size = new System.Drawing.Size(48, 20);
            this.nb_FirmwarMin.TabIndex = 30;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(11, 122);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(299, 23);
            this.label32.TabIndex = 47;
            this.label32.Text = "Timeout for writing Firmware (minutes)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxGuiLanguage
            // 
            this.comboBoxGuiLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGuiLanguage.FormattingEnabled = true;
            this.comboBoxGuiLanguage.ItemHeight = 13;
            this.comboBoxGuiLanguage.Location = new System.Drawing.Point(316, 231);
            this.comboBoxGuiLanguage.Name = "comboBoxGuiLanguage";
            this.comboBoxGuiLanguage.Size = new System.Drawing.Size(189, 21);
            this.comboBoxGuiLanguage.TabIndex = 45;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(11, 230);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(264, 23);
            this.label29.TabIndex = 44;
            this.label29.Text = "Menu language:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_DeleteDatabase
            // 
            this.btn_DeleteDatabase.Location = new System.Drawing.Point(377, 175);
            this.btn_DeleteDatabase.Name = "btn_DeleteDatabase";
            this.btn_DeleteDatabase.Size = new System.Drawing.Size(128, 23);
            this.btn_DeleteDatabase.TabIndex = 55;
            this.btn_DeleteDatabase.Text = "Delete Database";
            this.btn_DeleteDatabase.Click += new System.EventHandler(this.BtnDeleteDatabaseClick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(264, 23);
            this.label4.TabIndex = 42;
            this.label4.Text = "Maximum number of database history entries:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(377, 204);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 23);
            this.label16.TabIndex = 43;
            this.label16.Text = "(0...100)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_MaxHistoryEntries
            // 
            this.nb_MaxHistoryEntries.Location = new System.Drawing.Point(316, 205);
            this.nb_MaxHistoryEntries.MaxValue = 0;
            this.nb_MaxHistoryEntries.MinValue = 0;
            this.nb_MaxHistoryEntries.Name = "nb_MaxHistoryEntries";
            this.nb_MaxHistoryEntries.Size = new System.Drawing.Size(48, 20);
            this.nb_MaxHistoryEntries.TabIndex = 60;
            // 
            // cb_NoSaveConfig
            // 
            this.cb_NoSaveConfig.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_NoSaveConfig.Location = new System.Drawing.Point(11, 175);
            this.cb_NoSaveConfig.Name = "cb_NoSaveConfig";
            this.cb_NoSaveConfig.Size = new System.Drawing.Size(322, 24);
            this.cb_NoSaveConfig.TabIndex = 50;
            this.cb_NoSaveConfig.Text = "Don't save Config to Database:";
            // 
            // label_pollingStatus2
            // 
            this.label_pollingStatus2.Location = new System.Drawing.Point(377, 148);
            this.label_pollingStatus2.Name = "label_pollingStatus2";
            this.label_pollingStatus2.Size = new System.Drawing.Size(80, 23);
            this.label_pollingStatus2.TabIndex = 39;
            this.label_pollingStatus2.Text = "(1...5)";
            this.label_pollingStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_PollingStatusSec
            // 
            this.nb_PollingStatusSec.Location = new System.Drawing.Point(316, 149);
            this.nb_PollingStatusSec.MaxValue = 0;
            this.nb_PollingStatusSec.MinValue = 0;
            this.nb_PollingStatusSec.Name = "nb_PollingStatusSec";
            this.nb_PollingStatusSec.Size = new System.Drawing.Size(48, 20);
            this.nb_PollingStatusSec.TabIndex = 40;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(11, 148);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(299, 23);
            this.label26.TabIndex = 38;
            this.label26.Text = "Timeout for status polling (seconds):";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(377, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 23);
            this.label15.TabIndex = 36;
            this.label15.Text = "(30...120)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_SecWait
            // 
            this.nb_SecWait.Location = new System.Drawing.Point(316, 99);
            this.nb_SecWait.MaxValue = 0;
            this.nb_SecWait.MinValue = 0;
            this.nb_SecWait.Name = "nb_SecWait";
            this.nb_SecWait.Size = new System.Drawing.Size(48, 20);
            this.nb_SecWait.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 23);
            this.label1.TabIndex = 35;
            this.label1.Text = "Timeout for reading or writing Config (seconds)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_SaveWindowSize
            // 
            this.cb_SaveWindowSize.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_SaveWindowSize.Location = new System.Drawing.Point(11, 15);
            this.cb_SaveWindowSize.Name = "cb_SaveWindowSize";
            this.cb_SaveWindowSize.Size = new System.Drawing.Size(322, 24);
            this.cb_SaveWindowSize.TabIndex = 0;
            this.cb_SaveWindowSize.Text = "Save window sizes:";
            // 
            // btn_RestoreWinSize
            // 
            this.btn_RestoreWinSize.Location = new System.Drawing.Point(383, 16);
            this.btn_RestoreWinSize.Name = "btn_RestoreWinSize";
            this.btn_RestoreWinSize.Size = new System.Drawing.Size(128, 23);
            this.btn_RestoreWinSize.TabIndex = 5;
            this.btn_RestoreWinSize.Text = "Restore default sizes";
            this.btn_RestoreWinSize.Click += new System.EventHandler(this.BtnRestoreWinSizeClick);
            // 
            // tabPageDeviceList
            // 
            this.tabPageDeviceList.AutoScroll = true;
            this.tabPageDeviceList.Controls.Add(this.label3);
            this.tabPageDeviceList.Controls.Add(this.buttonRestoreGridConfiguration);
            this.tabPageDeviceList.Controls.Add(this.label35);
            this.tabPageDeviceList.Controls.Add(this.cb_UseFastScrolling);
            this.tabPageDeviceList.Controls.Add(this.cb_EnableSearchInGrid);
            this.tabPageDeviceList.Controls.Add(this.cb_EnableGridFiltering);
            this.tabPageDeviceList.Controls.Add(this.cb_AdjustColumnSizeOnCategoryChange);
            this.tabPageDeviceList.Controls.Add(this.label_SimultaneouslyDisable);
            this.tabPageDeviceList.Controls.Add(this.cb_SaveUptimeLastSeen);
            this.tabPageDeviceList.Controls.Add(this.label23);
            this.tabPageDeviceList.Controls.Add(this.label14);
            this.tabPageDeviceList.Controls.Add(this.label_PollIntervalDisable);
            this.tabPageDeviceList.Controls.Add(this.nb_AutoSaveDeviceListIntervall);
            this.tabPageDeviceList.Controls.Add(this.label_LiveInformationDisable);
            this.tabPageDeviceList.Controls.Add(this.label_PollConntrollerDisable);
            this.tabPageDeviceList.Controls.Add(this.label_PollInterval);
            this.tabPageDeviceList.Controls.Add(this.nb_PingSwitchListIntervall);
            this.tabPageDeviceList.Controls.Add(this.nb_PollController);
            this.tabPageDeviceList.Controls.Add(this.nb_PingSwitchListSimultaneouslyCount);
            this.tabPageDeviceList.Controls.Add(this.nb_LiveInformationRefreshInterval);
            this.tabPageDeviceList.Controls.Add(this.label_PollController);
            this.tabPageDeviceList.Controls.Add(this.label_SimultaneouslyPolls);
            this.tabPageDeviceList.Controls.Add(this.label_RefreshLiveInformation);
            this.tabPageDeviceList.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceList.Name = "tabPageDeviceList";
            this.tabPageDeviceList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeviceList.Size = new System.Drawing.Size(532, 514);
            this.tabPageDeviceList.TabIndex = 1;
            this.tabPageDeviceList.Text = "Device-List";
            this.tabPageDeviceList.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(264, 23);
            this.label3.TabIndex = 54;
            this.label3.Text = "Column order:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonRestoreGridConfiguration
            // 
            this.buttonRestoreGridConfiguration.Location = new System.Drawing.Point(314, 93);
            this.buttonRestoreGridConfiguration.Name = "buttonRestoreGridConfiguration";
            this.buttonRestoreGridConfiguration.Size = new System.Drawing.Size(141, 23);
            this.buttonRestoreGridConfiguration.TabIndex = 30;
            this.buttonRestoreGridConfiguration.Text = "Restore defaults";
            this.buttonRestoreGridConfiguration.UseVisualStyleBackColor = true;
            this.buttonRestoreGridConfiguration.Click += new System.EventHandler(this.buttonRestoreGridConfiguration_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(333, 55);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(173, 42);
            this.label35.TabIndex = 52;
            this.label35.Text = "(better for large switch lists or if all columns are displayed)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_UseFastScrolling
            // 
            this.cb_UseFastScrolling.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_UseFastScrolling.Checked = true;
            this.cb_UseFastScrolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_UseFastScrolling.Location = new System.Drawing.Point(6, 66);
            this.cb_UseFastScrolling.Name = "cb_UseFastScrolling";
            this.cb_UseFastScrolling.Size = new System.Drawing.Size(321, 24);
            this.cb_UseFastScrolling.TabIndex = 20;
            this.cb_UseFastScrolling.Text = "Use fast scrolling:";
            this.cb_UseFastScrolling.UseVisualStyleBackColor = true;
            // 
            // cb_EnableSearchInGrid
            // 
            this.cb_EnableSearchInGrid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_EnableSearchInGrid.Checked = true;
            this.cb_EnableSearchInGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_EnableSearchInGrid.Location = new System.Drawing.Point(6, 229);
            this.cb_EnableSearchInGrid.Name = "cb_EnableSearchInGrid";
            this.cb_EnableSearchInGrid.Size = new System.Drawing.Size(321, 24);
            this.cb_EnableSearchInGrid.TabIndex = 80;
            this.cb_EnableSearchInGrid.Text = "Enable search:";
            this.cb_EnableSearchInGrid.UseVisualStyleBackColor = true;
            this.cb_EnableSearchInGrid.Visible = false;
            // 
            // cb_EnableGridFiltering
            // 
            this.cb_EnableGridFiltering.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_EnableGridFiltering.Checked = true;
            this.cb_EnableGridFiltering.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_EnableGridFiltering.Location = new System.Drawing.Point(6, 36);
            this.cb_EnableGridFiltering.Name = "cb_EnableGridFiltering";
            this.cb_EnableGridFiltering.Size = new System.Drawing.Size(321, 24);
            this.cb_EnableGridFiltering.TabIndex = 10;
            this.cb_EnableGridFiltering.Text = "Enable custom filters:";
            this.cb_EnableGridFiltering.UseVisualStyleBackColor = true;
            // 
            // cb_AdjustColumnSizeOnCategoryChange
            // 
            this.cb_AdjustColumnSizeOnCategoryChange.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_AdjustColumnSizeOnCategoryChange.Checked = true;
            this.cb_AdjustColumnSizeOnCategoryChange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_AdjustColumnSizeOnCategoryChange.Location = new System.Drawing.Point(6, 6);
            this.cb_AdjustColumnSizeOnCategoryChange.Name = "cb_AdjustColumnSizeOnCategoryChange";
            this.cb_AdjustColumnSizeOnCategoryChange.Size = new System.Drawing.Size(321, 24);
            this.cb_AdjustColumnSizeOnCategoryChange.TabIndex = 0;
            this.cb_AdjustColumnSizeOnCategoryChange.Text = "Adjust column size on category change:";
            this.cb_AdjustColumnSizeOnCategoryChange.UseVisualStyleBackColor = true;
            // 
            // label_SimultaneouslyDisable
            // 
            this.label_SimultaneouslyDisable.Location = new System.Drawing.Point(375, 146);
            this.label_SimultaneouslyDisable.Name = "label_SimultaneouslyDisable";
            this.label_SimultaneouslyDisable.Size = new System.Drawing.Size(134, 23);
            this.label_SimultaneouslyDisable.TabIndex = 46;
            this.label_SimultaneouslyDisable.Text = "(1..16)[2]";
            this.label_SimultaneouslyDisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SimultaneouslyPolls
            // 
            this.label_SimultaneouslyPolls.Location = new System.Drawing.Point(6, 146);
            this.label_SimultaneouslyPolls.Name = "label_SimultaneouslyPolls";
            this.label_SimultaneouslyPolls.Size = new System.Drawing.Size(264, 23);
            this.label_SimultaneouslyPolls.TabIndex = 44;
            this.label_SimultaneouslyPolls.Text = "Simultaneously polls:";
            this.label_SimultaneouslyPolls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_SaveUptimeLastSeen
            // 
            this.cb_SaveUptimeLastSeen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_SaveUptimeLastSeen.Checked = true;
            this.cb_SaveUptimeLastSeen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_SaveUptimeLastSeen.Location = new System.Drawing.Point(6, 199);
            this.cb_SaveUptimeLastSeen.Name = "cb_SaveUptimeLastSeen";
            this.cb_SaveUptimeLastSeen.Size = new System.Drawing.Size(321, 24);
            this.cb_SaveUptimeLastSeen.TabIndex = 70;
            this.cb_SaveUptimeLastSeen.Text = "Save columns 'Uptime' and 'Last seen' to Device-List:";
            this.cb_SaveUptimeLastSeen.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(375, 172);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 23);
            this.label23.TabIndex = 42;
            this.label23.Text = "( 0 for disable )";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 172);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(264, 23);
            this.label14.TabIndex = 41;
            this.label14.Text = "Autosave Device-List (minutes):";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PollIntervalDisable
            // 
            this.label_PollIntervalDisable.Location = new System.Drawing.Point(375, 121);
            this.label_PollIntervalDisable.Name = "label_PollIntervalDisable";
            this.label_PollIntervalDisable.Size = new System.Drawing.Size(80, 23);
            this.label_PollIntervalDisable.TabIndex = 30;
            this.label_PollIntervalDisable.Text = "( 0 for disable )";
            this.label_PollIntervalDisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_AutoSaveDeviceListIntervall
            // 
            this.nb_AutoSaveDeviceListIntervall.Location = new System.Drawing.Point(314, 173);
            this.nb_AutoSaveDeviceListIntervall.MaxValue = 0;
            this.nb_AutoSaveDeviceListIntervall.MinValue = 0;
            this.nb_AutoSaveDeviceListIntervall.Name = "nb_AutoSaveDeviceListIntervall";
            this.nb_AutoSaveDeviceListIntervall.Size = new System.Drawing.Size(48, 20);
            this.nb_AutoSaveDeviceListIntervall.TabIndex = 60;
            // 
            // label_LiveInformationDisable
            // 
            this.label_LiveInformationDisable.Location = new System.Drawing.Point(375, 144);
            this.label_LiveInformationDisable.Name = "label_LiveInformationDisable";
            this.label_LiveInformationDisable.Size = new System.Drawing.Size(80, 23);
            this.label_LiveInformationDisable.TabIndex = 85;
            this.label_LiveInformationDisable.Text = "( 0 for disable )";
            this.label_LiveInformationDisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefreshLiveInformation
            // 
            this.label_RefreshLiveInformation.Location = new System.Drawing.Point(6, 144);
            this.label_RefreshLiveInformation.Name = "label_RefreshLiveInformation";
            this.label_RefreshLiveInformation.Size = new System.Drawing.Size(264, 23);
            this.label_RefreshLiveInformation.TabIndex = 44;
            this.label_RefreshLiveInformation.Text = "Live Information Refresh Interval (seconds):";
            this.label_RefreshLiveInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PollConntrollerDisable
            // 
            this.label_PollConntrollerDisable.Location = new System.Drawing.Point(375, 121);
            this.label_PollConntrollerDisable.Name = "label_PollConntrollerDisable";
            this.label_PollConntrollerDisable.Size = new System.Drawing.Size(80, 23);
            this.label_PollConntrollerDisable.TabIndex = 82;
            this.label_PollConntrollerDisable.Text = "( 0 for disable )";
            this.label_PollConntrollerDisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PollInterval
            // 
            this.label_PollInterval.Location = new System.Drawing.Point(6, 121);
            this.label_PollInterval.Name = "label_PollInterval";
            this.label_PollInterval.Size = new System.Drawing.Size(264, 23);
            this.label_PollInterval.TabIndex = 29;
            this.label_PollInterval.Text = "Poll interval (seconds):";
            this.label_PollInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_PingSwitchListIntervall
            // 
            this.nb_PingSwitchListIntervall.Location = new System.Drawing.Point(314, 122);
            this.nb_PingSwitchListIntervall.MaxValue = 0;
            this.nb_PingSwitchListIntervall.MinValue = 0;
            this.nb_PingSwitchListIntervall.Name = "nb_PingSwitchListIntervall";
            this.nb_PingSwitchListIntervall.Size = new System.Drawing.Size(48, 20);
            this.nb_PingSwitchListIntervall.TabIndex = 40;
            this.nb_PingSwitchListIntervall.Text = "0";
            // 
            // nb_PollController
            // 
            this.nb_PollController.Location = new System.Drawing.Point(314, 122);
            this.nb_PollController.MaxValue = 0;
            this.nb_PollController.MinValue = 0;
            this.nb_PollController.Name = "nb_PollController";
            this.nb_PollController.Size = new System.Drawing.Size(48, 20);
            this.nb_PollController.TabIndex = 42;
            this.nb_PollController.Text = "0";
            // 
            // nb_PingSwitchListSimultaneouslyCount
            // 
            this.nb_PingSwitchListSimultaneouslyCount.Location = new System.Drawing.Point(314, 148);
            this.nb_PingSwitchListSimultaneouslyCount.MaxValue = 16;
            this.nb_PingSwitchListSimultaneouslyCount.MinValue = 1;
            this.nb_PingSwitchListSimultaneouslyCount.Name = "nb_PingSwitchListSimultaneouslyCount";
            this.nb_PingSwitchListSimultaneouslyCount.Size = new System.Drawing.Size(48, 20);
            this.nb_PingSwitchListSimultaneouslyCount.TabIndex = 50;
            this.nb_PingSwitchListSimultaneouslyCount.Text = "0";
            // 
            // nb_LiveInformationRefreshInterval
            // 
            this.nb_LiveInformationRefreshInterval.Location = new System.Drawing.Point(314, 145);
            this.nb_LiveInformationRefreshInterval.MaxValue = 0;
            this.nb_LiveInformationRefreshInterval.MinValue = 0;
            this.nb_LiveInformationRefreshInterval.Name = "nb_LiveInformationRefreshInterval";
            this.nb_LiveInformationRefreshInterval.Size = new System.Drawing.Size(48, 20);
            this.nb_LiveInformationRefreshInterval.TabIndex = 83;
            this.nb_LiveInformationRefreshInterval.Text = "0";
            // 
            // label_PollController
            // 
            this.label_PollController.Location = new System.Drawing.Point(6, 121);
            this.label_PollController.Name = "label_PollController";
            this.label_PollController.Size = new System.Drawing.Size(264, 23);
            this.label_PollController.TabIndex = 81;
            this.label_PollController.Text = "Poll Controller interval (seconds):";
            this.label_PollController.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageDeviceEditor
            // 
            this.tabPageDeviceEditor.Controls.Add(this.label18);
            this.tabPageDeviceEditor.Controls.Add(this.label9);
            this.tabPageDeviceEditor.Controls.Add(this.label17);
            this.tabPageDeviceEditor.Controls.Add(this.label8);
            this.tabPageDeviceEditor.Controls.Add(this.nb_RefreshInfoButtonsState);
            this.tabPageDeviceEditor.Controls.Add(this.nb_RefreshStateInterval);
            this.tabPageDeviceEditor.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeviceEditor.Name = "tabPageDeviceEditor";
            this.tabPageDeviceEditor.Size = new System.Drawing.Size(532, 514);
            this.tabPageDeviceEditor.TabIndex = 2;
            this.tabPageDeviceEditor.Text = "Device-Editor";
            this.tabPageDeviceEditor.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(389, 41);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 23);
            this.label18.TabIndex = 41;
            this.label18.Text = "( 0 for disable )";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(389, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 23);
            this.label9.TabIndex = 42;
            this.label9.Text = "( 0 for disable )";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(17, 41);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(288, 23);
            this.label17.TabIndex = 40;
            this.label17.Text = "Refresh interval for Show buttons (seconds):";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(17, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(288, 23);
            this.label8.TabIndex = 39;
            this.label8.Text = "Refresh interval for State tabs (seconds):";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_RefreshInfoButtonsState
            // 
            this.nb_RefreshInfoButtonsState.Location = new System.Drawing.Point(328, 42);
            this.nb_RefreshInfoButtonsState.MaxValue = 0;
            this.nb_RefreshInfoButtonsState.MinValue = 0;
            this.nb_RefreshInfoButtonsState.Name = "nb_RefreshInfoButtonsState";
            this.nb_RefreshInfoButtonsState.Size = new System.Drawing.Size(48, 20);
            this.nb_RefreshInfoButtonsState.TabIndex = 10;
            this.nb_RefreshInfoButtonsState.Text = "0";
            // 
            // nb_RefreshStateInterval
            // 
            this.nb_RefreshStateInterval.Location = new System.Drawing.Point(328, 16);
            this.nb_RefreshStateInterval.MaxValue = 0;
            this.nb_RefreshStateInterval.MinValue = 0;
            this.nb_RefreshStateInterval.Name = "nb_RefreshStateInterval";
            this.nb_RefreshStateInterval.Size = new System.Drawing.Size(48, 20);
            this.nb_RefreshStateInterval.TabIndex = 0;
            this.nb_RefreshStateInterval.Text = "0";
            // 
            // tabPageAccess
            // 
            this.tabPageAccess.Controls.Add(this.comboBoxSSHClient);
            this.tabPageAccess.Controls.Add(this.comboBoxTelnetClient);
            this.tabPageAccess.Controls.Add(this.cb_Manager_Inter_Protocol_Access);
            this.tabPageAccess.Controls.Add(this.label30);
            this.tabPageAccess.Controls.Add(this.cb_ManagerAccessMode);
            this.tabPageAccess.Controls.Add(this.label28);
            this.tabPageAccess.Controls.Add(this.btn_SSH_Client);
            this.tabPageAccess.Controls.Add(this.tb_SSH_Client);
            this.tabPageAccess.Controls.Add(this.label25);
            this.tabPageAccess.Controls.Add(this.label_WebBrowserHttpsPort);
            this.tabPageAccess.Controls.Add(this.label_WebBrowserPort);
            this.tabPageAccess.Controls.Add(this.label13);
            this.tabPageAccess.Controls.Add(this.btn_Telnet_Client);
            this.tabPageAccess.Controls.Add(this.tb_Telnet_Client);
            this.tabPageAccess.Controls.Add(this.label_TelnetClient);
            this.tabPageAccess.Controls.Add(this.label27);
            this.tabPageAccess.Controls.Add(this.nb_WebBrowserHttpsPort);
            this.tabPageAccess.Controls.Add(this.nb_WebBrowserPort);
            this.tabPageAccess.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccess.Name = "tabPageAccess";
            this.tabPageAccess.Size = new System.Drawing.Size(532, 514);
            this.tabPageAccess.TabIndex = 3;
            this.tabPageAccess.Text = "Access";
            this.tabPageAccess.UseVisualStyleBackColor = true;
            // 
            // comboBoxSSHClient
            // 
            this.comboBoxSSHClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSSHClient.FormattingEnabled = true;
            this.comboBoxSSHClient.Location = new System.Drawing.Point(220, 210);
            this.comboBoxSSHClient.Name = "comboBoxSSHClient";
            this.comboBoxSSHClient.Size = new System.Drawing.Size(255, 21);
            this.comboBoxSSHClient.TabIndex = 60;
            this.comboBoxSSHClient.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSSHClientSelectedIndexChanged);
            // 
            // comboBoxTelnetClient
            // 
            this.comboBoxTelnetClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTelnetClient.FormattingEnabled = true;
            this.comboBoxTelnetClient.Location = new System.Drawing.Point(220, 134);
            this.comboBoxTelnetClient.Name = "comboBoxTelnetClient";
            this.comboBoxTelnetClient.Size = new System.Drawing.Size(255, 21);
            this.comboBoxTelnetClient.TabIndex = 40;
            this.comboBoxTelnetClient.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTelnetClientSelectedIndexChanged);
            // 
            // cb_Manager_Inter_Protocol_Access
            // 
            this.cb_Manager_Inter_Protocol_Access.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Manager_Inter_Protocol_Access.FormattingEnabled = true;
            this.cb_Manager_Inter_Protocol_Access.Items.AddRange(new object[] {
            "IPv6 first, then IPv4",
            "IPv4 only ",
            "IPv6 only "});
            this.cb_Manager_Inter_Protocol_Access.Location = new System.Drawing.Point(220, 44);
            this.cb_Manager_Inter_Protocol_Access.Name = "cb_Manager_Inter_Protocol_Access";
            this.cb_Manager_Inter_Protocol_Access.Size = new System.Drawing.Size(255, 21);
            this.cb_Manager_Inter_Protocol_Access.TabIndex = 10;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(17, 42);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(197, 23);
            this.label30.TabIndex = 48;
            this.label30.Text = "Protocol version:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ManagerAccessMode
            // 
            this.cb_ManagerAccessMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ManagerAccessMode.FormattingEnabled = true;
            this.cb_ManagerAccessMode.Items.AddRange(new object[] {
            "UDP/TFTP first, then SCP",
            "SCP only",
            "UDP/TFTP only"});
            this.cb_ManagerAccessMode.Location = new System.Drawing.Point(220, 17);
            this.cb_ManagerAccessMode.Name = "cb_ManagerAccessMode";
            this.cb_ManagerAccessMode.Size = new System.Drawing.Size(255, 21);
            this.cb_ManagerAccessMode.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(17, 15);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(122, 23);
            this.label28.TabIndex = 46;
            this.label28.Text = "Manager access mode:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_SSH_Client
            // 
            this.btn_SSH_Client.Location = new System.Drawing.Point(48, 236);
            this.btn_SSH_Client.Name = "btn_SSH_Client";
            this.btn_SSH_Client.Size = new System.Drawing.Size(75, 23);
            this.btn_SSH_Client.TabIndex = 70;
            this.btn_SSH_Client.Text = "Browse";
            this.btn_SSH_Client.Click += new System.EventHandler(this.BtnSshClientClick);
            // 
            // tb_SSH_Client
            // 
            this.tb_SSH_Client.Location = new System.Drawing.Point(144, 237);
            this.tb_SSH_Client.Multiline = true;
            this.tb_SSH_Client.Name = "tb_SSH_Client";
            this.tb_SSH_Client.Size = new System.Drawing.Size(331, 40);
            this.tb_SSH_Client.TabIndex = 75;
            this.tb_SSH_Client.Validated += new System.EventHandler(this.TbSshClientValidated);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(16, 212);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(88, 23);
            this.label25.TabIndex = 45;
            this.label25.Text = "SSH client:";
            // 
            // label_WebBrowserHttpsPort
            // 
            this.label_WebBrowserHttpsPort.Location = new System.Drawing.Point(280, 96);
            this.label_WebBrowserHttpsPort.Name = "label_WebBrowserHttpsPort";
            this.label_WebBrowserHttpsPort.Size = new System.Drawing.Size(123, 23);
            this.label_WebBrowserHttpsPort.TabIndex = 42;
            this.label_WebBrowserHttpsPort.Text = "({0}...{1}) [{2}]";
            this.label_WebBrowserHttpsPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_WebBrowserPort
            // 
            this.label_WebBrowserPort.Location = new System.Drawing.Point(280, 70);
            this.label_WebBrowserPort.Name = "label_WebBrowserPort";
            this.label_WebBrowserPort.Size = new System.Drawing.Size(123, 23);
            this.label_WebBrowserPort.TabIndex = 39;
            this.label_WebBrowserPort.Text = "({0}...{1}) [{2}]";
            this.label_WebBrowserPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(17, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(156, 23);
            this.label13.TabIndex = 38;
            this.label13.Text = "WEB browser TCP port:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Telnet_Client
            // 
            this.btn_Telnet_Client.Location = new System.Drawing.Point(49, 160);
            this.btn_Telnet_Client.Name = "btn_Telnet_Client";
            this.btn_Telnet_Client.Size = new System.Drawing.Size(75, 23);
            this.btn_Telnet_Client.TabIndex = 50;
            this.btn_Telnet_Client.Text = "Browse";
            this.btn_Telnet_Client.Click += new System.EventHandler(this.BtnTelnetClientClick);
            // 
            // tb_Telnet_Client
            // 
            this.tb_Telnet_Client.Location = new System.Drawing.Point(145, 161);
            this.tb_Telnet_Client.Multiline = true;
            this.tb_Telnet_Client.Name = "tb_Telnet_Client";
            this.tb_Telnet_Client.Size = new System.Drawing.Size(330, 40);
            this.tb_Telnet_Client.TabIndex = 55;
            this.tb_Telnet_Client.Validated += new System.EventHandler(this.TbTelnetClientValidated);
            // 
            // label_TelnetClient
            // 
            this.label_TelnetClient.Location = new System.Drawing.Point(17, 136);
            this.label_TelnetClient.Name = "label_TelnetClient";
            this.label_TelnetClient.Size = new System.Drawing.Size(88, 23);
            this.label_TelnetClient.TabIndex = 33;
            this.label_TelnetClient.Text = "Telnet client:";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(17, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(170, 23);
            this.label27.TabIndex = 41;
            this.label27.Text = "WEB browser HTTPS TCP port:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_WebBrowserHttpsPort
            // 
            this.nb_WebBrowserHttpsPort.Location = new System.Drawing.Point(220, 97);
            this.nb_WebBrowserHttpsPort.MaxValue = 65535;
            this.nb_WebBrowserHttpsPort.MinValue = 1;
            this.nb_WebBrowserHttpsPort.Name = "nb_WebBrowserHttpsPort";
            this.nb_WebBrowserHttpsPort.Size = new System.Drawing.Size(48, 20);
            this.nb_WebBrowserHttpsPort.TabIndex = 30;
            // 
            // nb_WebBrowserPort
            // 
            this.nb_WebBrowserPort.Location = new System.Drawing.Point(220, 71);
            this.nb_WebBrowserPort.MaxValue = 65535;
            this.nb_WebBrowserPort.MinValue = 1;
            this.nb_WebBrowserPort.Name = "nb_WebBrowserPort";
            this.nb_WebBrowserPort.Size = new System.Drawing.Size(48, 20);
            this.nb_WebBrowserPort.TabIndex = 20;
            // 
            // tabPageFolders
            // 
            this.tabPageFolders.Controls.Add(this.btn_NexConConfigPath);
            this.tabPageFolders.Controls.Add(this.tb_BasicConfigPath);
            this.tabPageFolders.Controls.Add(this.label6);
            this.tabPageFolders.Controls.Add(this.btn_InventoryPath);
            this.tabPageFolders.Controls.Add(this.tb_InventoryPath);
            this.tabPageFolders.Controls.Add(this.label24);
            this.tabPageFolders.Controls.Add(this.btn_DBPath);
            this.tabPageFolders.Controls.Add(this.btn_FirmwarePath);
            this.tabPageFolders.Controls.Add(this.btn_BootpPath);
            this.tabPageFolders.Controls.Add(this.btn_MasterConfigPath);
            this.tabPageFolders.Controls.Add(this.btn_SwitchListPath);
            this.tabPageFolders.Controls.Add(this.tb_FirmwarePath);
            this.tabPageFolders.Controls.Add(this.labelExecute);
            this.tabPageFolders.Controls.Add(this.tb_BootpPath);
            this.tabPageFolders.Controls.Add(this.tb_DBPath);
            this.tabPageFolders.Controls.Add(this.tb_ApplicationData);
            this.tabPageFolders.Controls.Add(this.tb_SwitchListPath);
            this.tabPageFolders.Controls.Add(this.tb_MasterConfigPath);
            this.tabPageFolders.Controls.Add(this.label22);
            this.tabPageFolders.Controls.Add(this.label5);
            this.tabPageFolders.Controls.Add(this.labelBOOTPCOnfig);
            this.tabPageFolders.Controls.Add(this.labelApplicationDataFolder);
            this.tabPageFolders.Controls.Add(this.label19);
            this.tabPageFolders.Controls.Add(this.label20);
            this.tabPageFolders.Location = new System.Drawing.Point(4, 22);
            this.tabPageFolders.Name = "tabPageFolders";
            this.tabPageFolders.Size = new System.Drawing.Size(532, 514);
            this.tabPageFolders.TabIndex = 4;
            this.tabPageFolders.Text = "Folders";
            this.tabPageFolders.UseVisualStyleBackColor = true;
            // 
            // btn_NexConConfigPath
            // 
            this.btn_NexConConfigPath.Location = new System.Drawing.Point(48, 197);
            this.btn_NexConConfigPath.Name = "btn_NexConConfigPath";
            this.btn_NexConConfigPath.Size = new System.Drawing.Size(75, 23);
            this.btn_NexConConfigPath.TabIndex = 30;
            this.btn_NexConConfigPath.Text = "Browse";
            this.btn_NexConConfigPath.Click += new System.EventHandler(this.BtnBasicConfigPathClick);
            // 
            // tb_BasicConfigPath
            // 
            this.tb_BasicConfigPath.Location = new System.Drawing.Point(144, 180);
            this.tb_BasicConfigPath.Multiline = true;
            this.tb_BasicConfigPath.Name = "tb_BasicConfigPath";
            this.tb_BasicConfigPath.Size = new System.Drawing.Size(360, 40);
            this.tb_BasicConfigPath.TabIndex = 35;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 23);
            this.label6.TabIndex = 47;
            this.label6.Text = "Basic-Configs:";
            // 
            // btn_InventoryPath
            // 
            this.btn_InventoryPath.Location = new System.Drawing.Point(48, 310);
            this.btn_InventoryPath.Name = "btn_InventoryPath";
            this.btn_InventoryPath.Size = new System.Drawing.Size(75, 23);
            this.btn_InventoryPath.TabIndex = 50;
            this.btn_InventoryPath.Text = "Browse";
            this.btn_InventoryPath.Click += new System.EventHandler(this.BtnInventoryPathClick);
            // 
            // tb_InventoryPath
            // 
            this.tb_InventoryPath.Location = new System.Drawing.Point(144, 293);
            this.tb_InventoryPath.Multiline = true;
            this.tb_InventoryPath.Name = "tb_InventoryPath";
            this.tb_InventoryPath.Size = new System.Drawing.Size(360, 40);
            this.tb_InventoryPath.TabIndex = 55;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(16, 293);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 23);
            this.label24.TabIndex = 44;
            this.label24.Text = "Inventory-Lists:";
            // 
            // btn_DBPath
            // 
            this.btn_DBPath.Location = new System.Drawing.Point(48, 83);
            this.btn_DBPath.Name = "btn_DBPath";
            this.btn_DBPath.Size = new System.Drawing.Size(75, 23);
            this.btn_DBPath.TabIndex = 10;
            this.btn_DBPath.Text = "Browse";
            this.btn_DBPath.Click += new System.EventHandler(this.BtnDbPathClick);
            // 
            // btn_FirmwarePath
            // 
            this.btn_FirmwarePath.Location = new System.Drawing.Point(48, 253);
            this.btn_FirmwarePath.Name = "btn_FirmwarePath";
            this.btn_FirmwarePath.Size = new System.Drawing.Size(75, 23);
            this.btn_FirmwarePath.TabIndex = 40;
            this.btn_FirmwarePath.Text = "Browse";
            this.btn_FirmwarePath.Click += new System.EventHandler(this.BtnFirmwarePathClick);
            // 
            // btn_BootpPath
            // 
            this.btn_BootpPath.Location = new System.Drawing.Point(48, 422);
            this.btn_BootpPath.Name = "btn_BootpPath";
            this.btn_BootpPath.Size = new System.Drawing.Size(75, 23);
            this.btn_BootpPath.TabIndex = 70;
            this.btn_BootpPath.Text = "Browse";
            this.btn_BootpPath.Click += new System.EventHandler(this.BtnBootpPathClick);
            // 
            // btn_MasterConfigPath
            // 
            this.btn_MasterConfigPath.Location = new System.Drawing.Point(48, 140);
            this.btn_MasterConfigPath.Name = "btn_MasterConfigPath";
            this.btn_MasterConfigPath.Size = new System.Drawing.Size(75, 23);
            this.btn_MasterConfigPath.TabIndex = 20;
            this.btn_MasterConfigPath.Text = "Browse";
            this.btn_MasterConfigPath.Click += new System.EventHandler(this.BtnMasterConfigPathClick);
            // 
            // btn_SwitchListPath
            // 
            this.btn_SwitchListPath.Location = new System.Drawing.Point(48, 367);
            this.btn_SwitchListPath.Name = "btn_SwitchListPath";
            this.btn_SwitchListPath.Size = new System.Drawing.Size(75, 23);
            this.btn_SwitchListPath.TabIndex = 60;
            this.btn_SwitchListPath.Text = "Browse";
            this.btn_SwitchListPath.Click += new System.EventHandler(this.BtnSwitchListPathClick);
            // 
            // tb_FirmwarePath
            // 
            this.tb_FirmwarePath.Location = new System.Drawing.Point(144, 236);
            this.tb_FirmwarePath.Multiline = true;
            this.tb_FirmwarePath.Name = "tb_FirmwarePath";
            this.tb_FirmwarePath.Size = new System.Drawing.Size(360, 40);
            this.tb_FirmwarePath.TabIndex = 45;
            // 
            // labelExecute
            // 
            this.labelExecute.Location = new System.Drawing.Point(141, 474);
            this.labelExecute.Name = "labelExecute";
            this.labelExecute.Size = new System.Drawing.Size(264, 24);
            this.labelExecute.TabIndex = 43;
            this.labelExecute.Text = "(*) Execute NORVIDOR setup to change this folder";
            // 
            // tb_BootpPath
            // 
            this.tb_BootpPath.Location = new System.Drawing.Point(144, 405);
            this.tb_BootpPath.Multiline = true;
            this.tb_BootpPath.Name = "tb_BootpPath";
            this.tb_BootpPath.Size = new System.Drawing.Size(360, 40);
            this.tb_BootpPath.TabIndex = 75;
            // 
            // tb_DBPath
            // 
            this.tb_DBPath.Location = new System.Drawing.Point(144, 66);
            this.tb_DBPath.Multiline = true;
            this.tb_DBPath.Name = "tb_DBPath";
            this.tb_DBPath.Size = new System.Drawing.Size(360, 40);
            this.tb_DBPath.TabIndex = 15;
            // 
            // tb_ApplicationData
            // 
            this.tb_ApplicationData.Location = new System.Drawing.Point(144, 9);
            this.tb_ApplicationData.Multiline = true;
            this.tb_ApplicationData.Name = "tb_ApplicationData";
            this.tb_ApplicationData.ReadOnly = true;
            this.tb_ApplicationData.Size = new System.Drawing.Size(360, 40);
            this.tb_ApplicationData.TabIndex = 0;
            // 
            // tb_SwitchListPath
            // 
            this.tb_SwitchListPath.Location = new System.Drawing.Point(144, 350);
            this.tb_SwitchListPath.Multiline = true;
            this.tb_SwitchListPath.Name = "tb_SwitchListPath";
            this.tb_SwitchListPath.Size = new System.Drawing.Size(360, 40);
            this.tb_SwitchListPath.TabIndex = 65;
            // 
            // tb_MasterConfigPath
            // 
            this.tb_MasterConfigPath.Location = new System.Drawing.Point(144, 123);
            this.tb_MasterConfigPath.Multiline = true;
            this.tb_MasterConfigPath.Name = "tb_MasterConfigPath";
            this.tb_MasterConfigPath.Size = new System.Drawing.Size(360, 40);
            this.tb_MasterConfigPath.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(16, 236);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(104, 23);
            this.label22.TabIndex = 38;
            this.label22.Text = "Firmware-Images:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 29;
            this.label5.Text = "Database:";
            // 
            // labelBOOTPCOnfig
            // 
            this.labelBOOTPCOnfig.Location = new System.Drawing.Point(16, 405);
            this.labelBOOTPCOnfig.Name = "labelBOOTPCOnfig";
            this.labelBOOTPCOnfig.Size = new System.Drawing.Size(104, 23);
            this.labelBOOTPCOnfig.TabIndex = 38;
            this.labelBOOTPCOnfig.Text = "BOOTP-Configs:";
            // 
            // labelApplicationDataFolder
            // 
            this.labelApplicationDataFolder.Location = new System.Drawing.Point(16, 9);
            this.labelApplicationDataFolder.Name = "labelApplicationDataFolder";
            this.labelApplicationDataFolder.Size = new System.Drawing.Size(144, 24);
            this.labelApplicationDataFolder.TabIndex = 39;
            this.labelApplicationDataFolder.Text = "Application data folder (*):";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 350);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 23);
            this.label19.TabIndex = 30;
            this.label19.Text = "Device-Lists:";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(16, 123);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(112, 23);
            this.label20.TabIndex = 33;
            this.label20.Text = "Master-Configs:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Location = new System.Drawing.Point(294, 559);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // listBoxTabPagesNavigator
            // 
            this.listBoxTabPagesNavigator.FormattingEnabled = true;
            this.listBoxTabPagesNavigator.Items.AddRange(new object[] {
            "Global",
            "Device-List",
            "Device-Editor",
            "Access",
            "Folders"});
            this.listBoxTabPagesNavigator.Location = new System.Drawing.Point(12, 12);
            this.listBoxTabPagesNavigator.Name = "listBoxTabPagesNavigator";
            this.listBoxTabPagesNavigator.Size = new System.Drawing.Size(162, 537);
            this.listBoxTabPagesNavigator.TabIndex = 3;
            this.listBoxTabPagesNavigator.SelectedIndexChanged += new System.EventHandler(this.ListBoxTabPagesNavigatorSelectedIndexChanged);
            // 
            // Preferences
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(744, 594);
            this.Controls.Add(this.listBoxTabPagesNavigator);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(740, 349);
            this.Name = "Preferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Preferences_FormClosing);
            this.Load += new System.EventHandler(this.PreferencesLoad);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGlobal.ResumeLayout(false);
            this.tabPageGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tabPageDeviceList.ResumeLayout(false);
            this.tabPageDeviceList.PerformLayout();
            this.tabPageDeviceEditor.ResumeLayout(false);
            this.tabPageDeviceEditor.PerformLayout();
            this.tabPageAccess.ResumeLayout(false);
            this.tabPageAccess.PerformLayout();
            this.tabPageFolders.ResumeLayout(false);
            this.tabPageFolders.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGlobal;
        private System.Windows.Forms.TabPage tabPageDeviceList;
        private System.Windows.Forms.TabPage tabPageDeviceEditor;
        private System.Windows.Forms.TabPage tabPageAccess;
        private System.Windows.Forms.TabPage tabPageFolders;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cb_SaveWindowSize;
        private System.Windows.Forms.Button btn_RestoreWinSize;
        private System.Windows.Forms.Label label15;
        private NumberBox nb_SecWait;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_PollIntervalDisable;
        private NumberBox nb_PingSwitchListIntervall;
        private System.Windows.Forms.Label label_PollInterval;
        private System.Windows.Forms.Label label18;
        private NumberBox nb_RefreshInfoButtonsState;
        private System.Windows.Forms.Label label9;
        private NumberBox nb_RefreshStateInterval;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_WebBrowserPort;
        private NumberBox nb_WebBrowserPort;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_Telnet_Client;
        private System.Windows.Forms.TextBox tb_Telnet_Client;
        private System.Windows.Forms.Label label_TelnetClient;
        private System.Windows.Forms.Button btn_DBPath;
        private System.Windows.Forms.Button btn_BootpPath;
        private System.Windows.Forms.Button btn_MasterConfigPath;
        private System.Windows.Forms.Button btn_SwitchListPath;
        private System.Windows.Forms.Label labelExecute;
        private System.Windows.Forms.TextBox tb_BootpPath;
        private System.Windows.Forms.TextBox tb_DBPath;
        private System.Windows.Forms.TextBox tb_ApplicationData;
        private System.Windows.Forms.TextBox tb_SwitchListPath;
        private System.Windows.Forms.TextBox tb_MasterConfigPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelBOOTPCOnfig;
        private System.Windows.Forms.Label labelApplicationDataFolder;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ListBox listBoxTabPagesNavigator;
        private System.Windows.Forms.Button btn_FirmwarePath;
        private System.Windows.Forms.TextBox tb_FirmwarePath;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label14;
        private NumberBox nb_AutoSaveDeviceListIntervall;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btn_InventoryPath;
        private System.Windows.Forms.TextBox tb_InventoryPath;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label_pollingStatus2;
        private NumberBox nb_PollingStatusSec;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_WebBrowserHttpsPort;
        private System.Windows.Forms.Label label27;
        private NumberBox nb_WebBrowserHttpsPort;
        private System.Windows.Forms.CheckBox cb_SaveUptimeLastSeen;
        private System.Windows.Forms.Button btn_NexConConfigPath;
        private System.Windows.Forms.TextBox tb_BasicConfigPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_SSH_Client;
        private System.Windows.Forms.TextBox tb_SSH_Client;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cb_ManagerAccessMode;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btn_DeleteDatabase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label16;
        private NumberBox nb_MaxHistoryEntries;
        private System.Windows.Forms.CheckBox cb_NoSaveConfig;
        private System.Windows.Forms.ComboBox comboBoxGuiLanguage;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cb_Manager_Inter_Protocol_Access;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private NumberBox nb_FirmwarMin;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label_SimultaneouslyDisable;
        private System.Windows.Forms.Label label_SimultaneouslyPolls;
        private NumberBox nb_PingSwitchListSimultaneouslyCount;
        private System.Windows.Forms.Button buttonOpenErrorLog;
        private System.Windows.Forms.CheckBox checkBoxErrorLogging;
        private System.Windows.Forms.Button buttonDeleteErrorLog;
        private System.Windows.Forms.CheckBox cb_AdjustColumnSizeOnCategoryChange;
        private System.Windows.Forms.ComboBox comboBoxSSHClient;
        private System.Windows.Forms.ComboBox comboBoxTelnetClient;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.CheckBox cb_UseFastScrolling;
        private System.Windows.Forms.CheckBox cb_EnableSearchInGrid;
        private System.Windows.Forms.CheckBox cb_EnableGridFiltering;
        private System.Windows.Forms.Label labelTheme;
        private System.Windows.Forms.ComboBox comboBoxNORVIDORTheme;
        private System.Windows.Forms.Button buttonRestoreGridConfiguration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lablMinMaxRetries;
        private NumberBox nb_SimulRetries;
        private System.Windows.Forms.Label labelRetries;
        private System.Windows.Forms.CheckBox cb_EditorDockingState;
        private System.Windows.Forms.Label label_LiveInformationDisable;
        private System.Windows.Forms.Label label_RefreshLiveInformation;
        private NumberBox nb_LiveInformationRefreshInterval;
        private System.Windows.Forms.Label label_PollConntrollerDisable;
        private System.Windows.Forms.Label label_PollController;
        private NumberBox nb_PollController;
    }
}
