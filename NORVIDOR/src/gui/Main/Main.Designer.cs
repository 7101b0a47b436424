namespace NORVIDOR.gui.Main
{
    using Telerik.WinControls.UI;

    partial class Main
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.WinControls.UI.RadTreeNode();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            NORVIDOR.gui.common.ProgressBarColumn progressBarColumn1 = new NORVIDOR.gui.common.ProgressBarColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn27 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn28 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn29 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn30 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn31 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn32 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn33 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn34 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn35 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn36 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn37 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn38 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn39 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn40 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn41 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn42 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn43 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn44 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.contextMenuStripCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRootCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSubCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.importDeviceListIntoThisCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCheckedDevices = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPollInterval = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.switchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportSwitchlistIntoDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSwitchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSwitchlistAsXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSwitchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSwitchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveAsSwitchlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCheckedDevicesAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.LogOfftoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopSimultaneousReadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openBasicConfiguratorLocalModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.updateFirmwareOfCheckDevicestestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopFirmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearFirmwareUpdateColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.enableScheduledConfigurationDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableScheduledConfigurationDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.clearCustomFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableCustomFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableCustomFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.DatabaseManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangePasswordtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSwitchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autodisoverKlimatestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.manualAddSingleSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualAddRangeOfSwitchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFixedIP1722344111ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importNSCMSwitchlistCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.removeSelectedDevicesFromDeviceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeUnknownDevicesFromDeviceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeCheckedDevicesFromCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMasterToCheckedSwitchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.openBOOTPConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopCopyTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openInventoryListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchFirmwareAndParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchFirmwareAndParametersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.switchFirmwareAndParametersDEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.frenshManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchManagerNORVIDORToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.licenseAgreementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nortavelHomepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nortavelSupportPortalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.registerNEXMANV3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.backgroundWorkerAutoSaveDeviceList = new System.ComponentModel.BackgroundWorker();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.CheckAlltoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.UncheckAlltoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveAsXMLToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ImportSwitchlistIntoDatabaseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addSingleDeviceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.manualAddRangeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeCheckedDevicesFromDeviceListToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SearchMACtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.UserManagementToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.databaseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SyslogServertoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClearFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEnableGridFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisableGridFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEnableSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisableSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelZeroTouchConfigRunning = new System.Windows.Forms.ToolStripLabel();
            this.toolStripStatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelLogMessageListenerRunning = new System.Windows.Forms.ToolStripLabel();
            this.bwAlarmIconTreeview = new System.ComponentModel.BackgroundWorker();
            this.buttonAdjustColumnSize = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnGetLiveInformation = new Telerik.WinControls.UI.RadButton();
            this.checkSelectedSwitchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckSelectedSwitchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openSwitcheditorFromSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSwitcheditorFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openWEBBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWEBBrowserHTTPSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openTelnetConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSSHClientnoClientDefinedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.showLocalLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.readCLIConfigFromDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readCLIConfigFromDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemOpenBasicConfiguratorMacMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.deviceCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.radDockMain = new Telerik.WinControls.UI.Docking.RadDock();
            this.documentWindowDeviceList = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.toolTabStrip2 = new Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.toolWindowCategoriesWPF = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.elementHostCategoryView = NewElementHost();
            this.toolTabStrip1 = new Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.toolWindowCategories = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.btnLockTreeView = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewCategory = new Telerik.WinControls.UI.RadTreeView();
            this.treeViewDefaultCategory = new Telerik.WinControls.UI.RadTreeView();
            this.documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.documentTabStrip1 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.documentWindowLogMessages = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.elementHostLogMessages = NewElementHost();
            this.office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
            this.toolTabStrip3 = new Telerik.WinControls.UI.Docking.ToolTabStrip();
            this.toolTipLockUnlockTreeView = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripStatusLabelRegistration = new NORVIDOR.gui.common.ToolStripStatusLableWithEllipsis();
            this.radGridViewMain = new NORVIDOR.gui.common.DragAndDropGrid();
            this.contextMenuStripCategory.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdjustColumnSize)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetLiveInformation)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDockMain)).BeginInit();
            this.radDockMain.SuspendLayout();
            this.documentWindowDeviceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip2)).BeginInit();
            this.toolTabStrip2.SuspendLayout();
            this.toolWindowCategoriesWPF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip1)).BeginInit();
            this.toolTabStrip1.SuspendLayout();
            this.toolWindowCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDefaultCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).BeginInit();
            this.documentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).BeginInit();
            this.documentTabStrip1.SuspendLayout();
            this.documentWindowLogMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripCategory
            // 
            this.contextMenuStripCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRootCategoryToolStripMenuItem,
            this.addSubCategoryToolStripMenuItem,
            this.renameCategoryToolStripMenuItem,
            this.deleteCategoryToolStripMenuItem,
            this.toolStripSeparator23,
            this.importDeviceListIntoThisCategoryToolStripMenuItem});
            this.contextMenuStripCategory.Name = "contextMenuStripCategory";
            resources.ApplyResources(this.contextMenuStripCategory, "contextMenuStripCategory");
            this.contextMenuStripCategory.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripCategory_Closed);
            this.contextMenuStripCategory.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCategory_Opening);
            // 
            // addRootCategoryToolStripMenuItem
            // 
            this.addRootCategoryToolStripMenuItem.Name = "addRootCategoryToolStripMenuItem";
            resources.ApplyResources(this.addRootCategoryToolStripMenuItem, "addRootCategoryToolStripMenuItem");
            this.addRootCategoryToolStripMenuItem.Click += new System.EventHandler(this.addRootCategoryToolStripMenuItem_Click);
            // 
            // addSubCategoryToolStripMenuItem
            // 
            this.addSubCategoryToolStripMenuItem.Name = "addSubCategoryToolStripMenuItem";
            resources.ApplyResources(this.addSubCategoryToolStripMenuItem, "addSubCategoryToolStripMenuItem");
            this.addSubCategoryToolStripMenuItem.Click += new System.EventHandler(this.addSubCategoryToolStripMenuItem_Click);
            // 
            // renameCategoryToolStripMenuItem
            // 
            this.renameCategoryToolStripMenuItem.Name = "renameCategoryToolStripMenuItem";
            resources.ApplyResources(this.renameCategoryToolStripMenuItem, "renameCategoryToolStripMenuItem");
            this.renameCategoryToolStripMenuItem.Click += new System.EventHandler(this.renameCategoryToolStripMenuItem_Click);
            // 
            // deleteCategoryToolStripMenuItem
            // 
            this.deleteCategoryToolStripMenuItem.Name = "deleteCategoryToolStripMenuItem";
            resources.ApplyResources(this.deleteCategoryToolStripMenuItem, "deleteCategoryToolStripMenuItem");
            this.deleteCategoryToolStripMenuItem.Click += new System.EventHandler(this.deleteCategoryToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // importDeviceListIntoThisCategoryToolStripMenuItem
            // 
            this.importDeviceListIntoThisCategoryToolStripMenuItem.Name = "importDeviceListIntoThisCategoryToolStripMenuItem";
            resources.ApplyResources(this.importDeviceListIntoThisCategoryToolStripMenuItem, "importDeviceListIntoThisCategoryToolStripMenuItem");
            this.importDeviceListIntoThisCategoryToolStripMenuItem.Click += new System.EventHandler(this.importDeviceListIntoThisCategoryToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelRegistration,
            this.toolStripStatusLabelCheckedDevices,
            this.toolStripStatusLabelStatus,
            this.toolStripProgressBarStatus,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelPollInterval});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabelCheckedDevices
            // 
            this.toolStripStatusLabelCheckedDevices.Margin = new System.Windows.Forms.Padding(10, 3, 10, 2);
            this.toolStripStatusLabelCheckedDevices.Name = "toolStripStatusLabelCheckedDevices";
            resources.ApplyResources(this.toolStripStatusLabelCheckedDevices, "toolStripStatusLabelCheckedDevices");
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            resources.ApplyResources(this.toolStripStatusLabelStatus, "toolStripStatusLabelStatus");
            // 
            // toolStripProgressBarStatus
            // 
            this.toolStripProgressBarStatus.Name = "toolStripProgressBarStatus";
            resources.ApplyResources(this.toolStripProgressBarStatus, "toolStripProgressBarStatus");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabelPollInterval
            // 
            this.toolStripStatusLabelPollInterval.Name = "toolStripStatusLabelPollInterval";
            resources.ApplyResources(this.toolStripStatusLabelPollInterval, "toolStripStatusLabelPollInterval");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchlistToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.addSwitchesToolStripMenuItem,
            this.masterConfigToolStripMenuItem,
            this.inventoryToolStripMenuItem,
            this.logfileToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // switchlistToolStripMenuItem
            // 
            this.switchlistToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportSwitchlistIntoDatabaseToolStripMenuItem,
            this.openSwitchlistToolStripMenuItem,
            this.saveSwitchlistAsXMLToolStripMenuItem,
            this.saveSwitchlistToolStripMenuItem,
            this.newSwitchlistToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveAsSwitchlistToolStripMenuItem,
            this.saveCheckedDevicesAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.LogOfftoolStripMenuItem,
            this.exitToolStripMenuItem});
            this.switchlistToolStripMenuItem.Name = "switchlistToolStripMenuItem";
            resources.ApplyResources(this.switchlistToolStripMenuItem, "switchlistToolStripMenuItem");
            // 
            // ImportSwitchlistIntoDatabaseToolStripMenuItem
            // 
            resources.ApplyResources(this.ImportSwitchlistIntoDatabaseToolStripMenuItem, "ImportSwitchlistIntoDatabaseToolStripMenuItem");
            this.ImportSwitchlistIntoDatabaseToolStripMenuItem.Name = "ImportSwitchlistIntoDatabaseToolStripMenuItem";
            this.ImportSwitchlistIntoDatabaseToolStripMenuItem.Click += new System.EventHandler(this.ImportSwitchlistIntoDatabaseToolStripMenuItem_Click);
            // 
            // openSwitchlistToolStripMenuItem
            // 
            resources.ApplyResources(this.openSwitchlistToolStripMenuItem, "openSwitchlistToolStripMenuItem");
            this.openSwitchlistToolStripMenuItem.Name = "openSwitchlistToolStripMenuItem";
            this.openSwitchlistToolStripMenuItem.Click += new System.EventHandler(this.openSwitchlistToolStripMenuItem_Click);
            // 
            // saveSwitchlistAsXMLToolStripMenuItem
            // 
            resources.ApplyResources(this.saveSwitchlistAsXMLToolStripMenuItem, "saveSwitchlistAsXMLToolStripMenuItem");
            this.saveSwitchlistAsXMLToolStripMenuItem.Name = "saveSwitchlistAsXMLToolStripMenuItem";
            this.saveSwitchlistAsXMLToolStripMenuItem.Click += new System.EventHandler(this.saveSwitchlistToolStripMenuItem_Click);
            // 
            // saveSwitchlistToolStripMenuItem
            // 
            resources.ApplyResources(this.saveSwitchlistToolStripMenuItem, "saveSwitchlistToolStripMenuItem");
            this.saveSwitchlistToolStripMenuItem.Name = "saveSwitchlistToolStripMenuItem";
            this.saveSwitchlistToolStripMenuItem.Click += new System.EventHandler(this.saveSwitchlistToolStripMenuItem_Click);
            // 
            // newSwitchlistToolStripMenuItem
            // 
            resources.ApplyResources(this.newSwitchlistToolStripMenuItem, "newSwitchlistToolStripMenuItem");
            this.newSwitchlistToolStripMenuItem.Name = "newSwitchlistToolStripMenuItem";
            this.newSwitchlistToolStripMenuItem.Click += new System.EventHandler(this.newSwitchlistToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // saveAsSwitchlistToolStripMenuItem
            // 
            this.saveAsSwitchlistToolStripMenuItem.Name = "saveAsSwitchlistToolStripMenuItem";
            resources.ApplyResources(this.saveAsSwitchlistToolStripMenuItem, "saveAsSwitchlistToolStripMenuItem");
            this.saveAsSwitchlistToolStripMenuItem.Click += new System.EventHandler(this.saveAsSwitchlistToolStripMenuItem_Click);
            // 
            // saveCheckedDevicesAsToolStripMenuItem
            // 
            this.saveCheckedDevicesAsToolStripMenuItem.Name = "saveCheckedDevicesAsToolStripMenuItem";
            resources.ApplyResources(this.saveCheckedDevicesAsToolStripMenuItem, "saveCheckedDevicesAsToolStripMenuItem");
            this.saveCheckedDevicesAsToolStripMenuItem.Click += new System.EventHandler(this.saveCheckedDevicesAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // LogOfftoolStripMenuItem
            // 
            this.LogOfftoolStripMenuItem.Name = "LogOfftoolStripMenuItem";
            resources.ApplyResources(this.LogOfftoolStripMenuItem, "LogOfftoolStripMenuItem");
            this.LogOfftoolStripMenuItem.Click += new System.EventHandler(this.LogOfftoolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem7,
            this.toolStripSeparator13,
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1,
            this.readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem,
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem,
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem,
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem,
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem,
            this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem,
            this.toolStripSeparator5,
            this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem,
            this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem,
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem,
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem,
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem,
            this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem,
            this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem,
            this.stopSimultaneousReadingToolStripMenuItem,
            this.toolStripSeparator4,
            this.openBasicConfiguratorLocalModeToolStripMenuItem,
            this.toolStripSeparator16,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripSeparator14,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem,
            this.toolStripSeparator24,
            this.updateFirmwareOfCheckDevicestestToolStripMenuItem,
            this.stopFirmwareUpdateToolStripMenuItem,
            this.clearFirmwareUpdateColumnToolStripMenuItem,
            this.toolStripSeparator18,
            this.enableScheduledConfigurationDownloadToolStripMenuItem,
            this.disableScheduledConfigurationDownloadToolStripMenuItem,
            this.toolStripMenuItem10,
            this.clearCustomFiltersToolStripMenuItem,
            this.enableCustomFiltersToolStripMenuItem,
            this.disableCustomFiltersToolStripMenuItem,
            this.enableSearchToolStripMenuItem,
            this.disableSearchToolStripMenuItem,
            this.toolStripSeparator25,
            this.DatabaseManagementToolStripMenuItem,
            this.userManagementToolStripMenuItem,
            this.ChangePasswordtoolStripMenuItem,
            this.toolStripMenuItem9,
            this.preferencesToolStripMenuItem});
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            resources.ApplyResources(this.configureToolStripMenuItem, "configureToolStripMenuItem");
            // 
            // toolStripMenuItem8
            // 
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.uncheckAllSwitchesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.checkAllSwitchesToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1
            // 
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1.Name = "readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1";
            resources.ApplyResources(this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1, "readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1");
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1.Click += new System.EventHandler(this.readConfigOfCheckedSwitchesAndUpdateSwitchlistDatabaseToolStripMenuItem_Click);
            // 
            // readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem
            // 
            this.readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Name = "readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem";
            resources.ApplyResources(this.readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem, "readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem");
            this.readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Click += new System.EventHandler(this.ReadCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItemClick);
            // 
            // readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem
            // 
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem.Name = "readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem, "readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem");
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem_Click);
            // 
            // readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem
            // 
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Name = "readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem";
            resources.ApplyResources(this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem, "readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem");
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Click += new System.EventHandler(this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem_Click);
            // 
            // readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem
            // 
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Name = "readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem";
            resources.ApplyResources(this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem, "readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem");
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem.Click += new System.EventHandler(this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem_Click);
            // 
            // readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem
            // 
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Name = "readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem";
            resources.ApplyResources(this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem, "readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem");
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Click += new System.EventHandler(this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem_Click);
            // 
            // readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem
            // 
            this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Name = "readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem";
            resources.ApplyResources(this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem, "readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem");
            this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem.Click += new System.EventHandler(this.readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem
            // 
            this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Name = "readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem, "readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem");
            this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click);
            // 
            // readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem
            // 
            this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem.Name = "readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem, "readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem");
            this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem_Click);
            // 
            // readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem
            // 
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem.Name = "readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem, "readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem");
            this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem_Click);
            // 
            // readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem
            // 
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Name = "readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem, "readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem");
            this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click);
            // 
            // readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem
            // 
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Name = "readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem, "readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem");
            this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click);
            // 
            // readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem
            // 
            this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Name = "readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem, "readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem");
            this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem_Click);
            // 
            // readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem
            // 
            this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Name = "readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem";
            resources.ApplyResources(this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem, "readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem");
            this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem.Click += new System.EventHandler(this.readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem_Click);
            // 
            // stopSimultaneousReadingToolStripMenuItem
            // 
            resources.ApplyResources(this.stopSimultaneousReadingToolStripMenuItem, "stopSimultaneousReadingToolStripMenuItem");
            this.stopSimultaneousReadingToolStripMenuItem.Name = "stopSimultaneousReadingToolStripMenuItem";
            this.stopSimultaneousReadingToolStripMenuItem.Click += new System.EventHandler(this.stopSimultaneousReadingToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // openBasicConfiguratorLocalModeToolStripMenuItem
            // 
            this.openBasicConfiguratorLocalModeToolStripMenuItem.Name = "openBasicConfiguratorLocalModeToolStripMenuItem";
            resources.ApplyResources(this.openBasicConfiguratorLocalModeToolStripMenuItem, "openBasicConfiguratorLocalModeToolStripMenuItem");
            this.openBasicConfiguratorLocalModeToolStripMenuItem.Click += new System.EventHandler(this.openBasicConfiguratorLocalModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.acknowledgeChangesOfCheckedSwitchesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.resetStatisticCountersOfCheckedSwitchesToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.updateFirmwareOfCheckedSwitchesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Click += new System.EventHandler(this.updateFirmwareOfCheckedSwitchesScheduledToolStripMenuItem_Click);
            // 
            // updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem
            // 
            this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem.Name = "updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem";
            resources.ApplyResources(this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem, "updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem");
            this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // updateFirmwareOfCheckDevicestestToolStripMenuItem
            // 
            this.updateFirmwareOfCheckDevicestestToolStripMenuItem.Name = "updateFirmwareOfCheckDevicestestToolStripMenuItem";
            resources.ApplyResources(this.updateFirmwareOfCheckDevicestestToolStripMenuItem, "updateFirmwareOfCheckDevicestestToolStripMenuItem");
            this.updateFirmwareOfCheckDevicestestToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareOfCheckDevicestestToolStripMenuItem_Click);
            // 
            // stopFirmwareUpdateToolStripMenuItem
            // 
            resources.ApplyResources(this.stopFirmwareUpdateToolStripMenuItem, "stopFirmwareUpdateToolStripMenuItem");
            this.stopFirmwareUpdateToolStripMenuItem.Name = "stopFirmwareUpdateToolStripMenuItem";
            this.stopFirmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.stopFirmwareUpdateToolStripMenuItem_Click);
            // 
            // clearFirmwareUpdateColumnToolStripMenuItem
            // 
            this.clearFirmwareUpdateColumnToolStripMenuItem.Name = "clearFirmwareUpdateColumnToolStripMenuItem";
            resources.ApplyResources(this.clearFirmwareUpdateColumnToolStripMenuItem, "clearFirmwareUpdateColumnToolStripMenuItem");
            this.clearFirmwareUpdateColumnToolStripMenuItem.Click += new System.EventHandler(this.clearFirmwareUpdateColumnToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // enableScheduledConfigurationDownloadToolStripMenuItem
            // 
            this.enableScheduledConfigurationDownloadToolStripMenuItem.Name = "enableScheduledConfigurationDownloadToolStripMenuItem";
            resources.ApplyResources(this.enableScheduledConfigurationDownloadToolStripMenuItem, "enableScheduledConfigurationDownloadToolStripMenuItem");
            this.enableScheduledConfigurationDownloadToolStripMenuItem.Click += new System.EventHandler(this.enableScheduledConfigurationDownloadToolStripMenuItem_Click);
            // 
            // disableScheduledConfigurationDownloadToolStripMenuItem
            // 
            resources.ApplyResources(this.disableScheduledConfigurationDownloadToolStripMenuItem, "disableScheduledConfigurationDownloadToolStripMenuItem");
            this.disableScheduledConfigurationDownloadToolStripMenuItem.Name = "disableScheduledConfigurationDownloadToolStripMenuItem";
            this.disableScheduledConfigurationDownloadToolStripMenuItem.Click += new System.EventHandler(this.disableScheduledConfigurationDownloadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // clearCustomFiltersToolStripMenuItem
            // 
            resources.ApplyResources(this.clearCustomFiltersToolStripMenuItem, "clearCustomFiltersToolStripMenuItem");
            this.clearCustomFiltersToolStripMenuItem.Name = "clearCustomFiltersToolStripMenuItem";
            this.clearCustomFiltersToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonClearFilter_Click);
            // 
            // enableCustomFiltersToolStripMenuItem
            // 
            resources.ApplyResources(this.enableCustomFiltersToolStripMenuItem, "enableCustomFiltersToolStripMenuItem");
            this.enableCustomFiltersToolStripMenuItem.Name = "enableCustomFiltersToolStripMenuItem";
            this.enableCustomFiltersToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridFilter_Toggle);
            // 
            // disableCustomFiltersToolStripMenuItem
            // 
            resources.ApplyResources(this.disableCustomFiltersToolStripMenuItem, "disableCustomFiltersToolStripMenuItem");
            this.disableCustomFiltersToolStripMenuItem.Name = "disableCustomFiltersToolStripMenuItem";
            this.disableCustomFiltersToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridFilter_Toggle);
            // 
            // enableSearchToolStripMenuItem
            // 
            resources.ApplyResources(this.enableSearchToolStripMenuItem, "enableSearchToolStripMenuItem");
            this.enableSearchToolStripMenuItem.Name = "enableSearchToolStripMenuItem";
            this.enableSearchToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridSearch_Toggle);
            // 
            // disableSearchToolStripMenuItem
            // 
            resources.ApplyResources(this.disableSearchToolStripMenuItem, "disableSearchToolStripMenuItem");
            this.disableSearchToolStripMenuItem.Name = "disableSearchToolStripMenuItem";
            this.disableSearchToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridSearch_Toggle);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // DatabaseManagementToolStripMenuItem
            // 
            resources.ApplyResources(this.DatabaseManagementToolStripMenuItem, "DatabaseManagementToolStripMenuItem");
            this.DatabaseManagementToolStripMenuItem.Name = "DatabaseManagementToolStripMenuItem";
            this.DatabaseManagementToolStripMenuItem.Click += new System.EventHandler(this.DatabaseManagementToolStripMenuItem_Click);
            // 
            // userManagementToolStripMenuItem
            // 
            resources.ApplyResources(this.userManagementToolStripMenuItem, "userManagementToolStripMenuItem");
            this.userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            this.userManagementToolStripMenuItem.Click += new System.EventHandler(this.userManagementToolStripMenuItem_Click);
            // 
            // ChangePasswordtoolStripMenuItem
            // 
            resources.ApplyResources(this.ChangePasswordtoolStripMenuItem, "ChangePasswordtoolStripMenuItem");
            this.ChangePasswordtoolStripMenuItem.Name = "ChangePasswordtoolStripMenuItem";
            this.ChangePasswordtoolStripMenuItem.Click += new System.EventHandler(this.ChangePasswordToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.PreferencesToolStripMenuItemClick);
            // 
            // addSwitchesToolStripMenuItem
            // 
            this.addSwitchesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autodisoverKlimatestToolStripMenuItem,
            this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem,
            this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem,
            this.toolStripSeparator27,
            this.manualAddSingleSwitchToolStripMenuItem,
            this.manualAddRangeOfSwitchesToolStripMenuItem,
            this.addFixedIP1722344111ToolStripMenuItem,
            this.toolStripSeparator26,
            this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem,
            this.importNSCMSwitchlistCSVToolStripMenuItem,
            this.toolStripSeparator12,
            this.removeSelectedDevicesFromDeviceListToolStripMenuItem,
            this.removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem,
            this.removeUnknownDevicesFromDeviceListToolStripMenuItem,
            this.toolStripMenuItem1,
            this.removeCheckedDevicesFromCategoryToolStripMenuItem});
            this.addSwitchesToolStripMenuItem.Name = "addSwitchesToolStripMenuItem";
            resources.ApplyResources(this.addSwitchesToolStripMenuItem, "addSwitchesToolStripMenuItem");
            // 
            // autodisoverKlimatestToolStripMenuItem
            // 
            this.autodisoverKlimatestToolStripMenuItem.Name = "autodisoverKlimatestToolStripMenuItem";
            resources.ApplyResources(this.autodisoverKlimatestToolStripMenuItem, "autodisoverKlimatestToolStripMenuItem");
            this.autodisoverKlimatestToolStripMenuItem.Click += new System.EventHandler(this.autodisoverKlimatestToolStripMenuItem_Click);
            // 
            // autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem
            // 
            resources.ApplyResources(this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem, "autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem");
            this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem.Name = "autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem";
            this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem.Click += new System.EventHandler(this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem_Click);
            // 
            // autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem
            // 
            resources.ApplyResources(this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem, "autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem");
            this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem.Name = "autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem";
            this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem.Click += new System.EventHandler(this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // manualAddSingleSwitchToolStripMenuItem
            // 
            resources.ApplyResources(this.manualAddSingleSwitchToolStripMenuItem, "manualAddSingleSwitchToolStripMenuItem");
            this.manualAddSingleSwitchToolStripMenuItem.Name = "manualAddSingleSwitchToolStripMenuItem";
            this.manualAddSingleSwitchToolStripMenuItem.Click += new System.EventHandler(this.manualAddSingleSwitchToolStripMenuItem_Click);
            // 
            // manualAddRangeOfSwitchesToolStripMenuItem
            // 
            resources.ApplyResources(this.manualAddRangeOfSwitchesToolStripMenuItem, "manualAddRangeOfSwitchesToolStripMenuItem");
            this.manualAddRangeOfSwitchesToolStripMenuItem.Name = "manualAddRangeOfSwitchesToolStripMenuItem";
            this.manualAddRangeOfSwitchesToolStripMenuItem.Click += new System.EventHandler(this.manualAddRangeOfSwitchesToolStripMenuItem_Click);
            // 
            // addFixedIP1722344111ToolStripMenuItem
            // 
            this.addFixedIP1722344111ToolStripMenuItem.Name = "addFixedIP1722344111ToolStripMenuItem";
            resources.ApplyResources(this.addFixedIP1722344111ToolStripMenuItem, "addFixedIP1722344111ToolStripMenuItem");
            this.addFixedIP1722344111ToolStripMenuItem.Click += new System.EventHandler(this.addFixedIP1722344111ToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem
            // 
            this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem.Name = "importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem";
            resources.ApplyResources(this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem, "importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem");
            this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem.Click += new System.EventHandler(this.importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem_Click);
            // 
            // importNSCMSwitchlistCSVToolStripMenuItem
            // 
            this.importNSCMSwitchlistCSVToolStripMenuItem.Name = "importNSCMSwitchlistCSVToolStripMenuItem";
            resources.ApplyResources(this.importNSCMSwitchlistCSVToolStripMenuItem, "importNSCMSwitchlistCSVToolStripMenuItem");
            this.importNSCMSwitchlistCSVToolStripMenuItem.Click += new System.EventHandler(this.importNSCMSwitchlistCSVToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // removeSelectedDevicesFromDeviceListToolStripMenuItem
            // 
            resources.ApplyResources(this.removeSelectedDevicesFromDeviceListToolStripMenuItem, "removeSelectedDevicesFromDeviceListToolStripMenuItem");
            this.removeSelectedDevicesFromDeviceListToolStripMenuItem.Name = "removeSelectedDevicesFromDeviceListToolStripMenuItem";
            this.removeSelectedDevicesFromDeviceListToolStripMenuItem.Click += new System.EventHandler(this.removeUnknownSwitchesFromListToolStripMenuItem_Click);
            // 
            // removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem
            // 
            this.removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem.Name = "removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem";
            resources.ApplyResources(this.removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem, "removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem");
            this.removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem.Click += new System.EventHandler(this.removeCheckedSwitchesFromListAndDatabaseToolStripMenuItem_Click);
            // 
            // removeUnknownDevicesFromDeviceListToolStripMenuItem
            // 
            this.removeUnknownDevicesFromDeviceListToolStripMenuItem.Name = "removeUnknownDevicesFromDeviceListToolStripMenuItem";
            resources.ApplyResources(this.removeUnknownDevicesFromDeviceListToolStripMenuItem, "removeUnknownDevicesFromDeviceListToolStripMenuItem");
            this.removeUnknownDevicesFromDeviceListToolStripMenuItem.Click += new System.EventHandler(this.removeUnknownDevicesFromDeviceListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // removeCheckedDevicesFromCategoryToolStripMenuItem
            // 
            this.removeCheckedDevicesFromCategoryToolStripMenuItem.Name = "removeCheckedDevicesFromCategoryToolStripMenuItem";
            resources.ApplyResources(this.removeCheckedDevicesFromCategoryToolStripMenuItem, "removeCheckedDevicesFromCategoryToolStripMenuItem");
            this.removeCheckedDevicesFromCategoryToolStripMenuItem.Click += new System.EventHandler(this.removeCheckedDevicesFromCategoryToolStripMenuItem_Click);
            // 
            // masterConfigToolStripMenuItem
            // 
            this.masterConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMasterToolStripMenuItem,
            this.copyMasterToCheckedSwitchesToolStripMenuItem,
            this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem,
            this.toolStripSeparator11,
            this.openBOOTPConfigToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyTemplatesToolStripMenuItem,
            this.stopCopyTemplatesToolStripMenuItem});
            this.masterConfigToolStripMenuItem.Name = "masterConfigToolStripMenuItem";
            resources.ApplyResources(this.masterConfigToolStripMenuItem, "masterConfigToolStripMenuItem");
            // 
            // openMasterToolStripMenuItem
            // 
            this.openMasterToolStripMenuItem.Name = "openMasterToolStripMenuItem";
            resources.ApplyResources(this.openMasterToolStripMenuItem, "openMasterToolStripMenuItem");
            this.openMasterToolStripMenuItem.Click += new System.EventHandler(this.openMasterToolStripMenuItem_Click);
            // 
            // copyMasterToCheckedSwitchesToolStripMenuItem
            // 
            this.copyMasterToCheckedSwitchesToolStripMenuItem.Name = "copyMasterToCheckedSwitchesToolStripMenuItem";
            resources.ApplyResources(this.copyMasterToCheckedSwitchesToolStripMenuItem, "copyMasterToCheckedSwitchesToolStripMenuItem");
            this.copyMasterToCheckedSwitchesToolStripMenuItem.Click += new System.EventHandler(this.copyMasterToCheckedSwitchesToolStripMenuItem_Click);
            // 
            // copyMasterToCheckedSwitchedScheduledToolStripMenuItem
            // 
            this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem.Name = "copyMasterToCheckedSwitchedScheduledToolStripMenuItem";
            resources.ApplyResources(this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem, "copyMasterToCheckedSwitchedScheduledToolStripMenuItem");
            this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem.Click += new System.EventHandler(this.copyMasterToCheckedSwitchedScheduledToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // openBOOTPConfigToolStripMenuItem
            // 
            this.openBOOTPConfigToolStripMenuItem.Name = "openBOOTPConfigToolStripMenuItem";
            resources.ApplyResources(this.openBOOTPConfigToolStripMenuItem, "openBOOTPConfigToolStripMenuItem");
            this.openBOOTPConfigToolStripMenuItem.Click += new System.EventHandler(this.openBOOTPConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // copyTemplatesToolStripMenuItem
            // 
            this.copyTemplatesToolStripMenuItem.Name = "copyTemplatesToolStripMenuItem";
            resources.ApplyResources(this.copyTemplatesToolStripMenuItem, "copyTemplatesToolStripMenuItem");
            this.copyTemplatesToolStripMenuItem.Click += new System.EventHandler(this.copyTemplatesToolStripMenuItem_Click);
            // 
            // stopCopyTemplatesToolStripMenuItem
            // 
            resources.ApplyResources(this.stopCopyTemplatesToolStripMenuItem, "stopCopyTemplatesToolStripMenuItem");
            this.stopCopyTemplatesToolStripMenuItem.Name = "stopCopyTemplatesToolStripMenuItem";
            this.stopCopyTemplatesToolStripMenuItem.Click += new System.EventHandler(this.stopCopyTemplatesToolStripMenuItem_Click);
            // 
            // inventoryToolStripMenuItem
            // 
            this.inventoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem,
            this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem,
            this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem,
            this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem,
            this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem,
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem,
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem,
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem,
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem,
            this.openInventoryListToolStripMenuItem});
            this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            resources.ApplyResources(this.inventoryToolStripMenuItem, "inventoryToolStripMenuItem");
            // 
            // readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem
            // 
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem.Name = "readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem";
            resources.ApplyResources(this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem, "readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem");
            this.readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem.Click += new System.EventHandler(this.readConfigOfCheckedSwitchesAndUpdateSwitchlistDatabaseToolStripMenuItem_Click);
            // 
            // createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem
            // 
            this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Name = "createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem";
            resources.ApplyResources(this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem, "createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem");
            this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem_Click);
            // 
            // createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem
            // 
            this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem.Name = "createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem";
            resources.ApplyResources(this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem, "createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem");
            this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem.Click += new System.EventHandler(this.createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem_Click);
            // 
            // createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem
            // 
            this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem.Name = "createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem";
            resources.ApplyResources(this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem, "createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem");
            this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem.Click += new System.EventHandler(this.createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem_Click);
            // 
            // createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem
            // 
            this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Name = "createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem";
            resources.ApplyResources(this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem, "createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem");
            this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem_Click);
            // 
            // createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem
            // 
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem.Name = "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem";
            resources.ApplyResources(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem, "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem");
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem.Click += new System.EventHandler(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem_Click);
            // 
            // createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem
            // 
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem.Name = "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem";
            resources.ApplyResources(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem, "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem");
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem.Click += new System.EventHandler(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem_Click);
            // 
            // createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem
            // 
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem.Name = "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem";
            resources.ApplyResources(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem, "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem");
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem.Click += new System.EventHandler(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem_Click);
            // 
            // createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem
            // 
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem.Name = "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem";
            resources.ApplyResources(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem, "createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem");
            this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem.Click += new System.EventHandler(this.createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem_Click);
            // 
            // openInventoryListToolStripMenuItem
            // 
            this.openInventoryListToolStripMenuItem.Name = "openInventoryListToolStripMenuItem";
            resources.ApplyResources(this.openInventoryListToolStripMenuItem, "openInventoryListToolStripMenuItem");
            this.openInventoryListToolStripMenuItem.Click += new System.EventHandler(this.openInventoryListToolStripMenuItem_Click);
            // 
            // logfileToolStripMenuItem
            // 
            this.logfileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.logfileToolStripMenuItem.Name = "logfileToolStripMenuItem";
            resources.ApplyResources(this.logfileToolStripMenuItem, "logfileToolStripMenuItem");
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            resources.ApplyResources(this.showToolStripMenuItem, "showToolStripMenuItem");
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.germanToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.frenshManualToolStripMenuItem,
            this.toolStripSeparator9,
            this.licenseAgreementToolStripMenuItem,
            this.nortavelHomepageToolStripMenuItem,
            this.nortavelSupportPortalToolStripMenuItem,
            this.toolStripSeparator10,
            this.registerNEXMANV3ToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.startToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchFirmwareAndParametersToolStripMenuItem,
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem,
            this.releaseNotesToolStripMenuItem});
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            // 
            // switchFirmwareAndParametersToolStripMenuItem
            // 
            this.switchFirmwareAndParametersToolStripMenuItem.Name = "switchFirmwareAndParametersToolStripMenuItem";
            resources.ApplyResources(this.switchFirmwareAndParametersToolStripMenuItem, "switchFirmwareAndParametersToolStripMenuItem");
            this.switchFirmwareAndParametersToolStripMenuItem.Click += new System.EventHandler(this.switchFirmwareAndParametersToolStripMenuItem_Click);
            // 
            // nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem
            // 
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem.Name = "nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem";
            resources.ApplyResources(this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem, "nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem");
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem.Click += new System.EventHandler(this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem_Click);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            resources.ApplyResources(this.releaseNotesToolStripMenuItem, "releaseNotesToolStripMenuItem");
            this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchFirmwareAndParametersToolStripMenuItem1,
            this.switchFirmwareAndParametersDEToolStripMenuItem,
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1,
            this.releaseNotesToolStripMenuItem1});
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            // 
            // switchFirmwareAndParametersToolStripMenuItem1
            // 
            this.switchFirmwareAndParametersToolStripMenuItem1.Name = "switchFirmwareAndParametersToolStripMenuItem1";
            resources.ApplyResources(this.switchFirmwareAndParametersToolStripMenuItem1, "switchFirmwareAndParametersToolStripMenuItem1");
            this.switchFirmwareAndParametersToolStripMenuItem1.Click += new System.EventHandler(this.switchFirmwareAndParametersToolStripMenuItem1_Click);
            // 
            // switchFirmwareAndParametersDEToolStripMenuItem
            // 
            this.switchFirmwareAndParametersDEToolStripMenuItem.Name = "switchFirmwareAndParametersDEToolStripMenuItem";
            resources.ApplyResources(this.switchFirmwareAndParametersDEToolStripMenuItem, "switchFirmwareAndParametersDEToolStripMenuItem");
            this.switchFirmwareAndParametersDEToolStripMenuItem.Click += new System.EventHandler(this.switchFirmwareAndParametersDEToolStripMenuItem_Click);
            // 
            // nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1
            // 
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1.Name = "nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1";
            resources.ApplyResources(this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1, "nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1");
            this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1.Click += new System.EventHandler(this.nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1_Click);
            // 
            // releaseNotesToolStripMenuItem1
            // 
            this.releaseNotesToolStripMenuItem1.Name = "releaseNotesToolStripMenuItem1";
            resources.ApplyResources(this.releaseNotesToolStripMenuItem1, "releaseNotesToolStripMenuItem1");
            this.releaseNotesToolStripMenuItem1.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem1_Click);
            // 
            // frenshManualToolStripMenuItem
            // 
            this.frenshManualToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchManagerNORVIDORToolStripMenuItem});
            this.frenshManualToolStripMenuItem.Name = "frenshManualToolStripMenuItem";
            resources.ApplyResources(this.frenshManualToolStripMenuItem, "frenshManualToolStripMenuItem");
            this.frenshManualToolStripMenuItem.Click += new System.EventHandler(this.frenshManualToolStripMenuItem_Click);
            // 
            // switchManagerNORVIDORToolStripMenuItem
            // 
            this.switchManagerNORVIDORToolStripMenuItem.Name = "switchManagerNORVIDORToolStripMenuItem";
            resources.ApplyResources(this.switchManagerNORVIDORToolStripMenuItem, "switchManagerNORVIDORToolStripMenuItem");
            this.switchManagerNORVIDORToolStripMenuItem.Click += new System.EventHandler(this.switchManagerNORVIDORToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // licenseAgreementToolStripMenuItem
            // 
            this.licenseAgreementToolStripMenuItem.Name = "licenseAgreementToolStripMenuItem";
            resources.ApplyResources(this.licenseAgreementToolStripMenuItem, "licenseAgreementToolStripMenuItem");
            this.licenseAgreementToolStripMenuItem.Click += new System.EventHandler(this.licenseAgreementToolStripMenuItem_Click);
            // 
            // nortavelHomepageToolStripMenuItem
            // 
            this.nortavelHomepageToolStripMenuItem.Name = "nortavelHomepageToolStripMenuItem";
            resources.ApplyResources(this.nortavelHomepageToolStripMenuItem, "nortavelHomepageToolStripMenuItem");
            this.nortavelHomepageToolStripMenuItem.Click += new System.EventHandler(this.nortavelHomepageToolStripMenuItem_Click);
            // 
            // nortavelSupportPortalToolStripMenuItem
            // 
            resources.ApplyResources(this.nortavelSupportPortalToolStripMenuItem, "nortavelSupportPortalToolStripMenuItem");
            this.nortavelSupportPortalToolStripMenuItem.Name = "nortavelSupportPortalToolStripMenuItem";
            this.nortavelSupportPortalToolStripMenuItem.Click += new System.EventHandler(this.nortavelSupportPortalToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // registerNEXMANV3ToolStripMenuItem
            // 
            this.registerNEXMANV3ToolStripMenuItem.Name = "registerNEXMANV3ToolStripMenuItem";
            resources.ApplyResources(this.registerNEXMANV3ToolStripMenuItem, "registerNEXMANV3ToolStripMenuItem");
            this.registerNEXMANV3ToolStripMenuItem.Click += new System.EventHandler(this.registerNEXMANV3ToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // backgroundWorkerAutoSaveDeviceList
            // 
            this.backgroundWorkerAutoSaveDeviceList.WorkerReportsProgress = true;
            this.backgroundWorkerAutoSaveDeviceList.WorkerSupportsCancellation = true;
            this.backgroundWorkerAutoSaveDeviceList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAutoSaveDeviceList_DoWork);
            this.backgroundWorkerAutoSaveDeviceList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerAutoSaveDeviceList_ProgressChanged);
            this.backgroundWorkerAutoSaveDeviceList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerAutoSaveDeviceList_RunWorkerCompleted);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveSwitchlistToolStripMenuItem_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openSwitchlistToolStripMenuItem_Click);
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.newSwitchlistToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CheckAlltoolStripButton,
            this.UncheckAlltoolStripButton,
            this.toolStripSeparator17,
            this.saveAsXMLToolStripButton,
            this.saveToolStripButton,
            this.ImportSwitchlistIntoDatabaseToolStripButton,
            this.openToolStripButton,
            this.newToolStripButton,
            this.toolStripSeparator28,
            this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton,
            this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton,
            this.addSingleDeviceToolStripButton,
            this.manualAddRangeToolStripButton,
            this.removeCheckedDevicesFromDeviceListToolStripButton,
            this.SearchMACtoolStripButton,
            this.toolStripSeparator22,
            this.UserManagementToolStripButton,
            this.databaseToolStripButton,
            this.SyslogServertoolStripButton,
            this.toolStripSeparator7,
            this.toolStripButtonClearFilter,
            this.toolStripButtonEnableGridFilter,
            this.toolStripButtonDisableGridFilter,
            this.toolStripButtonEnableSearch,
            this.toolStripButtonDisableSearch,
            this.toolStripLabelZeroTouchConfigRunning,
            this.toolStripStatusSeparator,
            this.toolStripLabelLogMessageListenerRunning});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // CheckAlltoolStripButton
            // 
            this.CheckAlltoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.CheckAlltoolStripButton, "CheckAlltoolStripButton");
            this.CheckAlltoolStripButton.Name = "CheckAlltoolStripButton";
            this.CheckAlltoolStripButton.Click += new System.EventHandler(this.checkAllSwitchesToolStripMenuItem_Click);
            // 
            // UncheckAlltoolStripButton
            // 
            this.UncheckAlltoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.UncheckAlltoolStripButton, "UncheckAlltoolStripButton");
            this.UncheckAlltoolStripButton.Name = "UncheckAlltoolStripButton";
            this.UncheckAlltoolStripButton.Click += new System.EventHandler(this.uncheckAllSwitchesToolStripMenuItem_Click);
            // 
            // saveAsXMLToolStripButton
            // 
            this.saveAsXMLToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveAsXMLToolStripButton, "saveAsXMLToolStripButton");
            this.saveAsXMLToolStripButton.Name = "saveAsXMLToolStripButton";
            this.saveAsXMLToolStripButton.Click += new System.EventHandler(this.saveSwitchlistToolStripMenuItem_Click);
            // 
            // ImportSwitchlistIntoDatabaseToolStripButton
            // 
            this.ImportSwitchlistIntoDatabaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ImportSwitchlistIntoDatabaseToolStripButton, "ImportSwitchlistIntoDatabaseToolStripButton");
            this.ImportSwitchlistIntoDatabaseToolStripButton.Name = "ImportSwitchlistIntoDatabaseToolStripButton";
            this.ImportSwitchlistIntoDatabaseToolStripButton.Click += new System.EventHandler(this.ImportSwitchlistIntoDatabaseToolStripButton_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton
            // 
            this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton, "autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton");
            this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton.Name = "autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton";
            this.autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton.Click += new System.EventHandler(this.autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem_Click);
            // 
            // autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton
            // 
            this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton, "autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton");
            this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton.Name = "autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton";
            this.autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton.Click += new System.EventHandler(this.autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem_Click);
            // 
            // addSingleDeviceToolStripButton
            // 
            this.addSingleDeviceToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.addSingleDeviceToolStripButton, "addSingleDeviceToolStripButton");
            this.addSingleDeviceToolStripButton.Name = "addSingleDeviceToolStripButton";
            this.addSingleDeviceToolStripButton.Click += new System.EventHandler(this.manualAddSingleSwitchToolStripMenuItem_Click);
            // 
            // manualAddRangeToolStripButton
            // 
            this.manualAddRangeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.manualAddRangeToolStripButton, "manualAddRangeToolStripButton");
            this.manualAddRangeToolStripButton.Name = "manualAddRangeToolStripButton";
            this.manualAddRangeToolStripButton.Click += new System.EventHandler(this.manualAddRangeOfSwitchesToolStripMenuItem_Click);
            // 
            // removeCheckedDevicesFromDeviceListToolStripButton
            // 
            this.removeCheckedDevicesFromDeviceListToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.removeCheckedDevicesFromDeviceListToolStripButton, "removeCheckedDevicesFromDeviceListToolStripButton");
            this.removeCheckedDevicesFromDeviceListToolStripButton.Name = "removeCheckedDevicesFromDeviceListToolStripButton";
            this.removeCheckedDevicesFromDeviceListToolStripButton.Click += new System.EventHandler(this.removeCheckedSwitchesFromListToolStripMenuItem_Click);
            // 
            // SearchMACtoolStripButton
            // 
            this.SearchMACtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.SearchMACtoolStripButton, "SearchMACtoolStripButton");
            this.SearchMACtoolStripButton.Name = "SearchMACtoolStripButton";
            this.SearchMACtoolStripButton.Click += new System.EventHandler(this.SearchMACtoolStripButton_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // UserManagementToolStripButton
            // 
            this.UserManagementToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.UserManagementToolStripButton, "UserManagementToolStripButton");
            this.UserManagementToolStripButton.Name = "UserManagementToolStripButton";
            this.UserManagementToolStripButton.Click += new System.EventHandler(this.UserManagementToolStripButton_Click);
            // 
            // databaseToolStripButton
            // 
            this.databaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.databaseToolStripButton, "databaseToolStripButton");
            this.databaseToolStripButton.Name = "databaseToolStripButton";
            this.databaseToolStripButton.Click += new System.EventHandler(this.databaseToolStripMenuItem_Click);
            // 
            // SyslogServertoolStripButton
            // 
            this.SyslogServertoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.SyslogServertoolStripButton, "SyslogServertoolStripButton");
            this.SyslogServertoolStripButton.Name = "SyslogServertoolStripButton";
            this.SyslogServertoolStripButton.Click += new System.EventHandler(this.SyslogServertoolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButtonClearFilter
            // 
            this.toolStripButtonClearFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonClearFilter, "toolStripButtonClearFilter");
            this.toolStripButtonClearFilter.Name = "toolStripButtonClearFilter";
            this.toolStripButtonClearFilter.Click += new System.EventHandler(this.toolStripButtonClearFilter_Click);
            // 
            // toolStripButtonEnableGridFilter
            // 
            this.toolStripButtonEnableGridFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEnableGridFilter, "toolStripButtonEnableGridFilter");
            this.toolStripButtonEnableGridFilter.Name = "toolStripButtonEnableGridFilter";
            this.toolStripButtonEnableGridFilter.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridFilter_Toggle);
            // 
            // toolStripButtonDisableGridFilter
            // 
            this.toolStripButtonDisableGridFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDisableGridFilter, "toolStripButtonDisableGridFilter");
            this.toolStripButtonDisableGridFilter.Name = "toolStripButtonDisableGridFilter";
            this.toolStripButtonDisableGridFilter.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridFilter_Toggle);
            // 
            // toolStripButtonEnableSearch
            // 
            this.toolStripButtonEnableSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEnableSearch, "toolStripButtonEnableSearch");
            this.toolStripButtonEnableSearch.Name = "toolStripButtonEnableSearch";
            this.toolStripButtonEnableSearch.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridSearch_Toggle);
            // 
            // toolStripButtonDisableSearch
            // 
            this.toolStripButtonDisableSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDisableSearch, "toolStripButtonDisableSearch");
            this.toolStripButtonDisableSearch.Name = "toolStripButtonDisableSearch";
            this.toolStripButtonDisableSearch.Click += new System.EventHandler(this.toolStripButtonEnableDisableGridSearch_Toggle);
            // 
            // toolStripLabelZeroTouchConfigRunning
            // 
            this.toolStripLabelZeroTouchConfigRunning.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelZeroTouchConfigRunning.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripLabelZeroTouchConfigRunning.Name = "toolStripLabelZeroTouchConfigRunning";
            resources.ApplyResources(this.toolStripLabelZeroTouchConfigRunning, "toolStripLabelZeroTouchConfigRunning");
            // 
            // toolStripStatusSeparator
            // 
            this.toolStripStatusSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripStatusSeparator.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripStatusSeparator.Name = "toolStripStatusSeparator";
            resources.ApplyResources(this.toolStripStatusSeparator, "toolStripStatusSeparator");
            // 
            // toolStripLabelLogMessageListenerRunning
            // 
            this.toolStripLabelLogMessageListenerRunning.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelLogMessageListenerRunning.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripLabelLogMessageListenerRunning.Name = "toolStripLabelLogMessageListenerRunning";
            resources.ApplyResources(this.toolStripLabelLogMessageListenerRunning, "toolStripLabelLogMessageListenerRunning");
            // 
            // bwAlarmIconTreeview
            // 
            this.bwAlarmIconTreeview.WorkerReportsProgress = true;
            this.bwAlarmIconTreeview.WorkerSupportsCancellation = true;
            this.bwAlarmIconTreeview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BwAlarmIconTreeviewDoWork);
            this.bwAlarmIconTreeview.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BwAlarmIconTreeviewProgressChanged);
            // 
            // buttonAdjustColumnSize
            // 
            resources.ApplyResources(this.buttonAdjustColumnSize, "buttonAdjustColumnSize");
            this.buttonAdjustColumnSize.Name = "buttonAdjustColumnSize";
            // 
            // buttonAdjustColumnSize.RootElement
            // 
            this.buttonAdjustColumnSize.RootElement.AccessibleDescription = resources.GetString("buttonAdjustColumnSize.RootElement.AccessibleDescription");
            this.buttonAdjustColumnSize.RootElement.AccessibleName = resources.GetString("buttonAdjustColumnSize.RootElement.AccessibleName");
            this.buttonAdjustColumnSize.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonAdjustColumnSize.RootElement.Alignment")));
            this.buttonAdjustColumnSize.RootElement.AngleTransform = ((float)(resources.GetObject("buttonAdjustColumnSize.RootElement.AngleTransform")));
            this.buttonAdjustColumnSize.RootElement.FlipText = ((bool)(resources.GetObject("buttonAdjustColumnSize.RootElement.FlipText")));
            this.buttonAdjustColumnSize.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("buttonAdjustColumnSize.RootElement.Margin")));
            this.buttonAdjustColumnSize.RootElement.Text = resources.GetString("buttonAdjustColumnSize.RootElement.Text");
            this.buttonAdjustColumnSize.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("buttonAdjustColumnSize.RootElement.TextOrientation")));
            this.buttonAdjustColumnSize.Click += new System.EventHandler(this.buttonAdjustColumnSize_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnGetLiveInformation);
            this.panel2.Controls.Add(this.buttonAdjustColumnSize);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.statusStrip1);
            this.panel3.Name = "panel3";
            // 
            // btnGetLiveInformation
            // 
            resources.ApplyResources(this.btnGetLiveInformation, "btnGetLiveInformation");
            this.btnGetLiveInformation.Name = "btnGetLiveInformation";
            // 
            // btnGetLiveInformation.RootElement
            // 
            this.btnGetLiveInformation.RootElement.AccessibleDescription = resources.GetString("btnGetLiveInformation.RootElement.AccessibleDescription");
            this.btnGetLiveInformation.RootElement.AccessibleName = resources.GetString("btnGetLiveInformation.RootElement.AccessibleName");
            this.btnGetLiveInformation.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGetLiveInformation.RootElement.Alignment")));
            this.btnGetLiveInformation.RootElement.AngleTransform = ((float)(resources.GetObject("btnGetLiveInformation.RootElement.AngleTransform")));
            this.btnGetLiveInformation.RootElement.FlipText = ((bool)(resources.GetObject("btnGetLiveInformation.RootElement.FlipText")));
            this.btnGetLiveInformation.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnGetLiveInformation.RootElement.Margin")));
            this.btnGetLiveInformation.RootElement.Text = resources.GetString("btnGetLiveInformation.RootElement.Text");
            this.btnGetLiveInformation.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnGetLiveInformation.RootElement.TextOrientation")));
            this.btnGetLiveInformation.Click += new System.EventHandler(this.btnGetLiveInformation_Click);
            // 
            // checkSelectedSwitchesToolStripMenuItem
            // 
            this.checkSelectedSwitchesToolStripMenuItem.Name = "checkSelectedSwitchesToolStripMenuItem";
            resources.ApplyResources(this.checkSelectedSwitchesToolStripMenuItem, "checkSelectedSwitchesToolStripMenuItem");
            this.checkSelectedSwitchesToolStripMenuItem.Click += new System.EventHandler(this.checkSelectedSwitchesToolStripMenuItem_Click);
            // 
            // uncheckSelectedSwitchesToolStripMenuItem
            // 
            this.uncheckSelectedSwitchesToolStripMenuItem.Name = "uncheckSelectedSwitchesToolStripMenuItem";
            resources.ApplyResources(this.uncheckSelectedSwitchesToolStripMenuItem, "uncheckSelectedSwitchesToolStripMenuItem");
            this.uncheckSelectedSwitchesToolStripMenuItem.Click += new System.EventHandler(this.uncheckSelectedSwitchesToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkSelectedSwitchesToolStripMenuItem,
            this.uncheckSelectedSwitchesToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // openSwitcheditorFromSwitchToolStripMenuItem
            // 
            this.openSwitcheditorFromSwitchToolStripMenuItem.Name = "openSwitcheditorFromSwitchToolStripMenuItem";
            resources.ApplyResources(this.openSwitcheditorFromSwitchToolStripMenuItem, "openSwitcheditorFromSwitchToolStripMenuItem");
            this.openSwitcheditorFromSwitchToolStripMenuItem.Click += new System.EventHandler(this.openSwitcheditorFromSwitchToolStripMenuItem_Click);
            // 
            // openSwitcheditorFromDatabaseToolStripMenuItem
            // 
            this.openSwitcheditorFromDatabaseToolStripMenuItem.Name = "openSwitcheditorFromDatabaseToolStripMenuItem";
            resources.ApplyResources(this.openSwitcheditorFromDatabaseToolStripMenuItem, "openSwitcheditorFromDatabaseToolStripMenuItem");
            this.openSwitcheditorFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openSwitcheditorFromDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // openWEBBrowserToolStripMenuItem
            // 
            this.openWEBBrowserToolStripMenuItem.Name = "openWEBBrowserToolStripMenuItem";
            resources.ApplyResources(this.openWEBBrowserToolStripMenuItem, "openWEBBrowserToolStripMenuItem");
            this.openWEBBrowserToolStripMenuItem.Click += new System.EventHandler(this.openWEBBrowserToolStripMenuItem_Click);
            // 
            // openWEBBrowserHTTPSToolStripMenuItem1
            // 
            this.openWEBBrowserHTTPSToolStripMenuItem1.Name = "openWEBBrowserHTTPSToolStripMenuItem1";
            resources.ApplyResources(this.openWEBBrowserHTTPSToolStripMenuItem1, "openWEBBrowserHTTPSToolStripMenuItem1");
            this.openWEBBrowserHTTPSToolStripMenuItem1.Click += new System.EventHandler(this.openWEBBrowserHTTPSToolStripMenuItem_Click);
            // 
            // openTelnetConsoleToolStripMenuItem
            // 
            this.openTelnetConsoleToolStripMenuItem.Name = "openTelnetConsoleToolStripMenuItem";
            resources.ApplyResources(this.openTelnetConsoleToolStripMenuItem, "openTelnetConsoleToolStripMenuItem");
            this.openTelnetConsoleToolStripMenuItem.Click += new System.EventHandler(this.openTelnetConsoleToolStripMenuItem_Click);
            // 
            // openSSHClientnoClientDefinedToolStripMenuItem1
            // 
            resources.ApplyResources(this.openSSHClientnoClientDefinedToolStripMenuItem1, "openSSHClientnoClientDefinedToolStripMenuItem1");
            this.openSSHClientnoClientDefinedToolStripMenuItem1.Name = "openSSHClientnoClientDefinedToolStripMenuItem1";
            this.openSSHClientnoClientDefinedToolStripMenuItem1.Click += new System.EventHandler(this.openSSHClientnoClientDefinedToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // showLocalLogToolStripMenuItem
            // 
            this.showLocalLogToolStripMenuItem.Name = "showLocalLogToolStripMenuItem";
            resources.ApplyResources(this.showLocalLogToolStripMenuItem, "showLocalLogToolStripMenuItem");
            this.showLocalLogToolStripMenuItem.Click += new System.EventHandler(this.showLocalLogToolStripMenuItem_Click);
            // 
            // readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1
            // 
            resources.ApplyResources(this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1, "readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1");
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1.Name = "readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1";
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1.Click += new System.EventHandler(this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // readCLIConfigFromDeviceToolStripMenuItem
            // 
            this.readCLIConfigFromDeviceToolStripMenuItem.Name = "readCLIConfigFromDeviceToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigFromDeviceToolStripMenuItem, "readCLIConfigFromDeviceToolStripMenuItem");
            this.readCLIConfigFromDeviceToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigFromDeviceToolStripMenuItem_Click);
            // 
            // readCLIConfigFromDevicewithAllParametersToolStripMenuItem
            // 
            this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem.Name = "readCLIConfigFromDevicewithAllParametersToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem, "readCLIConfigFromDevicewithAllParametersToolStripMenuItem");
            this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem_Click);
            // 
            // readCLIConfigFromDatabaseToolStripMenuItem
            // 
            this.readCLIConfigFromDatabaseToolStripMenuItem.Name = "readCLIConfigFromDatabaseToolStripMenuItem";
            resources.ApplyResources(this.readCLIConfigFromDatabaseToolStripMenuItem, "readCLIConfigFromDatabaseToolStripMenuItem");
            this.readCLIConfigFromDatabaseToolStripMenuItem.Click += new System.EventHandler(this.readCLIConfigFromDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // toolStripMenuItemOpenBasicConfiguratorMacMode
            // 
            this.toolStripMenuItemOpenBasicConfiguratorMacMode.Name = "toolStripMenuItemOpenBasicConfiguratorMacMode";
            resources.ApplyResources(this.toolStripMenuItemOpenBasicConfiguratorMacMode, "toolStripMenuItemOpenBasicConfiguratorMacMode");
            this.toolStripMenuItemOpenBasicConfiguratorMacMode.Click += new System.EventHandler(this.openBasicConfiguratorFromDeviceMACAddressModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem
            // 
            resources.ApplyResources(this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem, "copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem");
            this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem.Name = "copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem";
            this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem.Click += new System.EventHandler(this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem_Click);
            // 
            // copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem
            // 
            resources.ApplyResources(this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem, "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem");
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem.Name = "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem";
            // 
            // copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1
            // 
            resources.ApplyResources(this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1, "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1");
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1.Name = "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1";
            // 
            // copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2
            // 
            resources.ApplyResources(this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2, "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2");
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2.Name = "copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // updateFirmwareToolStripMenuItem
            // 
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            resources.ApplyResources(this.updateFirmwareToolStripMenuItem, "updateFirmwareToolStripMenuItem");
            this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // deviceCategoryToolStripMenuItem
            // 
            this.deviceCategoryToolStripMenuItem.Name = "deviceCategoryToolStripMenuItem";
            resources.ApplyResources(this.deviceCategoryToolStripMenuItem, "deviceCategoryToolStripMenuItem");
            this.deviceCategoryToolStripMenuItem.Click += new System.EventHandler(this.DeviceCategoryToolStripMenuItemClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSwitcheditorFromSwitchToolStripMenuItem,
            this.openSwitcheditorFromDatabaseToolStripMenuItem,
            this.toolStripSeparator2,
            this.openWEBBrowserToolStripMenuItem,
            this.openWEBBrowserHTTPSToolStripMenuItem1,
            this.openTelnetConsoleToolStripMenuItem,
            this.openSSHClientnoClientDefinedToolStripMenuItem1,
            this.toolStripSeparator8,
            this.showLocalLogToolStripMenuItem,
            this.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1,
            this.toolStripSeparator29,
            this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1,
            this.toolStripSeparator15,
            this.readCLIConfigFromDeviceToolStripMenuItem,
            this.readCLIConfigFromDevicewithAllParametersToolStripMenuItem,
            this.readCLIConfigFromDatabaseToolStripMenuItem,
            this.toolStripSeparator20,
            this.toolStripMenuItemOpenBasicConfiguratorMacMode,
            this.toolStripSeparator6,
            this.copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem,
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem,
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1,
            this.copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2,
            this.toolStripSeparator19,
            this.updateFirmwareToolStripMenuItem,
            this.toolStripSeparator21,
            this.deviceCategoryToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1
            // 
            resources.ApplyResources(this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1, "readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1");
            this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1.Name = "readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1";
            this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1.Click += new System.EventHandler(this.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1_Click);
            // 
            // radDockMain
            // 
            this.radDockMain.ActiveWindow = this.documentWindowDeviceList;
            this.radDockMain.CausesValidation = false;
            this.radDockMain.Controls.Add(this.toolTabStrip2);
            this.radDockMain.Controls.Add(this.toolTabStrip1);
            this.radDockMain.Controls.Add(this.documentContainer1);
            resources.ApplyResources(this.radDockMain, "radDockMain");
            this.radDockMain.IsCleanUpTarget = true;
            this.radDockMain.MainDocumentContainer = this.documentContainer1;
            this.radDockMain.Name = "radDockMain";
            // 
            // radDockMain.RootElement
            // 
            this.radDockMain.RootElement.AccessibleDescription = resources.GetString("radDockMain.RootElement.AccessibleDescription");
            this.radDockMain.RootElement.AccessibleName = resources.GetString("radDockMain.RootElement.AccessibleName");
            this.radDockMain.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radDockMain.RootElement.Alignment")));
            this.radDockMain.RootElement.AngleTransform = ((float)(resources.GetObject("radDockMain.RootElement.AngleTransform")));
            this.radDockMain.RootElement.FlipText = ((bool)(resources.GetObject("radDockMain.RootElement.FlipText")));
            this.radDockMain.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radDockMain.RootElement.Margin")));
            this.radDockMain.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radDockMain.RootElement.Text = resources.GetString("radDockMain.RootElement.Text");
            this.radDockMain.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radDockMain.RootElement.TextOrientation")));
            this.radDockMain.SplitterWidth = 3;
            this.radDockMain.TabStop = false;
            this.radDockMain.DockWindowClosing += new Telerik.WinControls.UI.Docking.DockWindowCancelEventHandler(this.radDock1_DockWindowClosing);
            this.radDockMain.FloatingWindowCreated += new Telerik.WinControls.UI.Docking.FloatingWindowEventHandler(this.radDock1_FloatingWindowCreated);
            // 
            // documentWindowDeviceList
            // 
            this.documentWindowDeviceList.BackColor = System.Drawing.SystemColors.ControlLight;
            this.documentWindowDeviceList.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.Hide;
            this.documentWindowDeviceList.Controls.Add(this.radGridViewMain);
            this.documentWindowDeviceList.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            resources.ApplyResources(this.documentWindowDeviceList, "documentWindowDeviceList");
            this.documentWindowDeviceList.Name = "documentWindowDeviceList";
            this.documentWindowDeviceList.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.documentWindowDeviceList.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.None;
            // 
            // toolTabStrip2
            // 
            this.toolTabStrip2.CanUpdateChildIndex = true;
            this.toolTabStrip2.Controls.Add(this.toolWindowCategoriesWPF);
            resources.ApplyResources(this.toolTabStrip2, "toolTabStrip2");
            this.toolTabStrip2.Name = "toolTabStrip2";
            // 
            // toolTabStrip2.RootElement
            // 
            this.toolTabStrip2.RootElement.AccessibleDescription = resources.GetString("toolTabStrip2.RootElement.AccessibleDescription");
            this.toolTabStrip2.RootElement.AccessibleName = resources.GetString("toolTabStrip2.RootElement.AccessibleName");
            this.toolTabStrip2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("toolTabStrip2.RootElement.Alignment")));
            this.toolTabStrip2.RootElement.AngleTransform = ((float)(resources.GetObject("toolTabStrip2.RootElement.AngleTransform")));
            this.toolTabStrip2.RootElement.FlipText = ((bool)(resources.GetObject("toolTabStrip2.RootElement.FlipText")));
            this.toolTabStrip2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("toolTabStrip2.RootElement.Margin")));
            this.toolTabStrip2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.toolTabStrip2.RootElement.Text = resources.GetString("toolTabStrip2.RootElement.Text");
            this.toolTabStrip2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("toolTabStrip2.RootElement.TextOrientation")));
            this.toolTabStrip2.SelectedIndex = 0;
            this.toolTabStrip2.SizeInfo.AbsoluteSize = new System.Drawing.Size(300, 200);
            this.toolTabStrip2.TabStop = false;
            // 
            // toolWindowCategoriesWPF
            // 
            this.toolWindowCategoriesWPF.Caption = null;
            this.toolWindowCategoriesWPF.Controls.Add(this.elementHostCategoryView);
            this.toolWindowCategoriesWPF.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            resources.ApplyResources(this.toolWindowCategoriesWPF, "toolWindowCategoriesWPF");
            this.toolWindowCategoriesWPF.Name = "toolWindowCategoriesWPF";
            this.toolWindowCategoriesWPF.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.Docked;
            this.toolWindowCategoriesWPF.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.AutoHide;
            // 
            // elementHostCategoryView
            // 
            this.elementHostCategoryView.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.elementHostCategoryView, "elementHostCategoryView");
            this.elementHostCategoryView.Name = "elementHostCategoryView";
            // 
            // toolTabStrip1
            // 
            this.toolTabStrip1.AutoHidePosition = Telerik.WinControls.UI.Docking.AutoHidePosition.Left;
            this.toolTabStrip1.CanUpdateChildIndex = true;
            this.toolTabStrip1.Controls.Add(this.toolWindowCategories);
            resources.ApplyResources(this.toolTabStrip1, "toolTabStrip1");
            this.toolTabStrip1.Name = "toolTabStrip1";
            // 
            // toolTabStrip1.RootElement
            // 
            this.toolTabStrip1.RootElement.AccessibleDescription = resources.GetString("toolTabStrip1.RootElement.AccessibleDescription");
            this.toolTabStrip1.RootElement.AccessibleName = resources.GetString("toolTabStrip1.RootElement.AccessibleName");
            this.toolTabStrip1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("toolTabStrip1.RootElement.Alignment")));
            this.toolTabStrip1.RootElement.AngleTransform = ((float)(resources.GetObject("toolTabStrip1.RootElement.AngleTransform")));
            this.toolTabStrip1.RootElement.FlipText = ((bool)(resources.GetObject("toolTabStrip1.RootElement.FlipText")));
            this.toolTabStrip1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("toolTabStrip1.RootElement.Margin")));
            this.toolTabStrip1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.toolTabStrip1.RootElement.Text = resources.GetString("toolTabStrip1.RootElement.Text");
            this.toolTabStrip1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("toolTabStrip1.RootElement.TextOrientation")));
            this.toolTabStrip1.SelectedIndex = 0;
            this.toolTabStrip1.SizeInfo.AbsoluteSize = new System.Drawing.Size(207, 200);
            this.toolTabStrip1.SizeInfo.SplitterCorrection = new System.Drawing.Size(7, 0);
            this.toolTabStrip1.TabStop = false;
            // 
            // toolWindowCategories
            // 
            this.toolWindowCategories.Caption = null;
            this.toolWindowCategories.Controls.Add(this.btnLockTreeView);
            this.toolWindowCategories.Controls.Add(this.label1);
            this.toolWindowCategories.Controls.Add(this.treeViewCategory);
            this.toolWindowCategories.Controls.Add(this.treeViewDefaultCategory);
            this.toolWindowCategories.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.None;
            resources.ApplyResources(this.toolWindowCategories, "toolWindowCategories");
            this.toolWindowCategories.Name = "toolWindowCategories";
            this.toolWindowCategories.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.Docked;
            this.toolWindowCategories.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.AutoHide;
            // 
            // btnLockTreeView
            // 
            resources.ApplyResources(this.btnLockTreeView, "btnLockTreeView");
            this.btnLockTreeView.Name = "btnLockTreeView";
            this.btnLockTreeView.TabStop = false;
            this.toolTipLockUnlockTreeView.SetToolTip(this.btnLockTreeView, resources.GetString("btnLockTreeView.ToolTip"));
            this.btnLockTreeView.UseVisualStyleBackColor = true;
            this.btnLockTreeView.Click += new System.EventHandler(this.btnLockTreeView_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // treeViewCategory
            // 
            this.treeViewCategory.AllowDragDrop = true;
            this.treeViewCategory.AllowDrop = true;
            resources.ApplyResources(this.treeViewCategory, "treeViewCategory");
            this.treeViewCategory.ContextMenuStrip = this.contextMenuStripCategory;
            this.treeViewCategory.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeViewCategory.HideSelection = false;
            this.treeViewCategory.ImageIndex = 0;
            this.treeViewCategory.ImageList = this.imageList1;
            this.treeViewCategory.Name = "treeViewCategory";
            // 
            // treeViewCategory.RootElement
            // 
            this.treeViewCategory.RootElement.AccessibleDescription = resources.GetString("treeViewCategory.RootElement.AccessibleDescription");
            this.treeViewCategory.RootElement.AccessibleName = resources.GetString("treeViewCategory.RootElement.AccessibleName");
            this.treeViewCategory.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("treeViewCategory.RootElement.Alignment")));
            this.treeViewCategory.RootElement.AngleTransform = ((float)(resources.GetObject("treeViewCategory.RootElement.AngleTransform")));
            this.treeViewCategory.RootElement.FlipText = ((bool)(resources.GetObject("treeViewCategory.RootElement.FlipText")));
            this.treeViewCategory.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("treeViewCategory.RootElement.Margin")));
            this.treeViewCategory.RootElement.Text = resources.GetString("treeViewCategory.RootElement.Text");
            this.treeViewCategory.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("treeViewCategory.RootElement.TextOrientation")));
            this.treeViewCategory.SpacingBetweenNodes = -1;
            this.treeViewCategory.Editing += new Telerik.WinControls.UI.TreeNodeEditingEventHandler(this.treeViewCategory_Editing);
            this.treeViewCategory.Edited += new Telerik.WinControls.UI.TreeNodeEditedEventHandler(this.treeViewCategory_Edited);
            this.treeViewCategory.ValueValidating += new Telerik.WinControls.UI.TreeNodeValidatingEventHandler(this.treeViewCategory_ValueValidating);
            this.treeViewCategory.DragEnding += new Telerik.WinControls.UI.RadTreeView.DragEndingHandler(this.treeViewCategory_DragEnding);
            this.treeViewCategory.DragEnded += new Telerik.WinControls.UI.RadTreeView.DragEndedHandler(this.treeViewCategory_DragEnded);
            this.treeViewCategory.DragStarting += new Telerik.WinControls.UI.RadTreeView.DragStartingHandler(this.treeViewCategory_DragStarting);
            this.treeViewCategory.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.treeViewCategory_SelectedNodeChanged);
            this.treeViewCategory.NodeMouseEnter += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseEnter);
            this.treeViewCategory.NodeMouseLeave += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseLeave);
            this.treeViewCategory.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseClick);
            this.treeViewCategory.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewCategory_DragDrop);
            this.treeViewCategory.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treeViewCategory.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewCategory_DragOver);
            this.treeViewCategory.DragLeave += new System.EventHandler(this.treeViewCategory_DragLeave);
            this.treeViewCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewCategory_KeyDown);
            this.treeViewCategory.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeViewCategory_KeyUp);
            // 
            // treeViewDefaultCategory
            // 
            this.treeViewDefaultCategory.AllowDrop = true;
            resources.ApplyResources(this.treeViewDefaultCategory, "treeViewDefaultCategory");
            this.treeViewDefaultCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            this.treeViewDefaultCategory.ForeColor = System.Drawing.Color.Black;
            this.treeViewDefaultCategory.HideSelection = false;
            this.treeViewDefaultCategory.Name = "treeViewDefaultCategory";
            radTreeNode1.Name = "Node1";
            radTreeNode1.Text = "All Devices";
            radTreeNode2.Name = "Node2";
            radTreeNode2.Text = "Unassigned Devices";
            this.treeViewDefaultCategory.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
            radTreeNode1,
            radTreeNode2});
            // 
            // treeViewDefaultCategory.RootElement
            // 
            this.treeViewDefaultCategory.RootElement.AccessibleDescription = resources.GetString("treeViewDefaultCategory.RootElement.AccessibleDescription");
            this.treeViewDefaultCategory.RootElement.AccessibleName = resources.GetString("treeViewDefaultCategory.RootElement.AccessibleName");
            this.treeViewDefaultCategory.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("treeViewDefaultCategory.RootElement.Alignment")));
            this.treeViewDefaultCategory.RootElement.AngleTransform = ((float)(resources.GetObject("treeViewDefaultCategory.RootElement.AngleTransform")));
            this.treeViewDefaultCategory.RootElement.FlipText = ((bool)(resources.GetObject("treeViewDefaultCategory.RootElement.FlipText")));
            this.treeViewDefaultCategory.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("treeViewDefaultCategory.RootElement.Margin")));
            this.treeViewDefaultCategory.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.treeViewDefaultCategory.RootElement.Text = resources.GetString("treeViewDefaultCategory.RootElement.Text");
            this.treeViewDefaultCategory.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("treeViewDefaultCategory.RootElement.TextOrientation")));
            this.treeViewDefaultCategory.SpacingBetweenNodes = -1;
            this.treeViewDefaultCategory.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.treeViewDefaultCategory_SelectedNodeChanged);
            this.treeViewDefaultCategory.NodeMouseEnter += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseEnter);
            this.treeViewDefaultCategory.NodeMouseLeave += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseLeave);
            this.treeViewDefaultCategory.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseClick);
            this.treeViewDefaultCategory.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewDefaultCategory_DragDrop);
            this.treeViewDefaultCategory.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            // 
            // documentContainer1
            // 
            this.documentContainer1.CausesValidation = false;
            this.documentContainer1.Controls.Add(this.documentTabStrip1);
            this.documentContainer1.Name = "documentContainer1";
            // 
            // documentContainer1.RootElement
            // 
            this.documentContainer1.RootElement.AccessibleDescription = resources.GetString("documentContainer1.RootElement.AccessibleDescription");
            this.documentContainer1.RootElement.AccessibleName = resources.GetString("documentContainer1.RootElement.AccessibleName");
            this.documentContainer1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("documentContainer1.RootElement.Alignment")));
            this.documentContainer1.RootElement.AngleTransform = ((float)(resources.GetObject("documentContainer1.RootElement.AngleTransform")));
            this.documentContainer1.RootElement.FlipText = ((bool)(resources.GetObject("documentContainer1.RootElement.FlipText")));
            this.documentContainer1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("documentContainer1.RootElement.Margin")));
            this.documentContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.documentContainer1.RootElement.Text = resources.GetString("documentContainer1.RootElement.Text");
            this.documentContainer1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("documentContainer1.RootElement.TextOrientation")));
            this.documentContainer1.SizeInfo.AbsoluteSize = new System.Drawing.Size(774, 200);
            this.documentContainer1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.documentContainer1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-7, 0);
            this.documentContainer1.SplitterWidth = 3;
            resources.ApplyResources(this.documentContainer1, "documentContainer1");
            // 
            // documentTabStrip1
            // 
            this.documentTabStrip1.CanUpdateChildIndex = true;
            this.documentTabStrip1.CausesValidation = false;
            this.documentTabStrip1.Controls.Add(this.documentWindowDeviceList);
            this.documentTabStrip1.Controls.Add(this.documentWindowLogMessages);
            resources.ApplyResources(this.documentTabStrip1, "documentTabStrip1");
            this.documentTabStrip1.Name = "documentTabStrip1";
            // 
            // documentTabStrip1.RootElement
            // 
            this.documentTabStrip1.RootElement.AccessibleDescription = resources.GetString("documentTabStrip1.RootElement.AccessibleDescription");
            this.documentTabStrip1.RootElement.AccessibleName = resources.GetString("documentTabStrip1.RootElement.AccessibleName");
            this.documentTabStrip1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("documentTabStrip1.RootElement.Alignment")));
            this.documentTabStrip1.RootElement.AngleTransform = ((float)(resources.GetObject("documentTabStrip1.RootElement.AngleTransform")));
            this.documentTabStrip1.RootElement.FlipText = ((bool)(resources.GetObject("documentTabStrip1.RootElement.FlipText")));
            this.documentTabStrip1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("documentTabStrip1.RootElement.Margin")));
            this.documentTabStrip1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.documentTabStrip1.RootElement.Text = resources.GetString("documentTabStrip1.RootElement.Text");
            this.documentTabStrip1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("documentTabStrip1.RootElement.TextOrientation")));
            this.documentTabStrip1.SelectedIndex = 0;
            this.documentTabStrip1.TabStop = false;
            // 
            // documentWindowLogMessages
            // 
            this.documentWindowLogMessages.BackColor = System.Drawing.SystemColors.ControlLight;
            this.documentWindowLogMessages.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.Hide;
            this.documentWindowLogMessages.Controls.Add(this.elementHostLogMessages);
            this.documentWindowLogMessages.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.Close;
            resources.ApplyResources(this.documentWindowLogMessages, "documentWindowLogMessages");
            this.documentWindowLogMessages.Name = "documentWindowLogMessages";
            this.documentWindowLogMessages.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.documentWindowLogMessages.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.Close;
            // 
            // elementHostLogMessages
            // 
            resources.ApplyResources(this.elementHostLogMessages, "elementHostLogMessages");
            this.elementHostLogMessages.Name = "elementHostLogMessages";
            // 
            // toolTabStrip3
            // 
            this.toolTabStrip3.CanUpdateChildIndex = true;
            resources.ApplyResources(this.toolTabStrip3, "toolTabStrip3");
            this.toolTabStrip3.Name = "toolTabStrip3";
            // 
            // toolTabStrip3.RootElement
            // 
            this.toolTabStrip3.RootElement.AccessibleDescription = resources.GetString("toolTabStrip3.RootElement.AccessibleDescription");
            this.toolTabStrip3.RootElement.AccessibleName = resources.GetString("toolTabStrip3.RootElement.AccessibleName");
            this.toolTabStrip3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("toolTabStrip3.RootElement.Alignment")));
            this.toolTabStrip3.RootElement.AngleTransform = ((float)(resources.GetObject("toolTabStrip3.RootElement.AngleTransform")));
            this.toolTabStrip3.RootElement.FlipText = ((bool)(resources.GetObject("toolTabStrip3.RootElement.FlipText")));
            this.toolTabStrip3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("toolTabStrip3.RootElement.Margin")));
            this.toolTabStrip3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.toolTabStrip3.RootElement.Text = resources.GetString("toolTabStrip3.RootElement.Text");
            this.toolTabStrip3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("toolTabStrip3.RootElement.TextOrientation")));
            this.toolTabStrip3.SelectedIndex = 0;
            this.toolTabStrip3.TabStop = false;
            // 
            // toolStripStatusLabelRegistration
            // 
            this.toolStripStatusLabelRegistration.Name = "toolStripStatusLabelRegistration";
            resources.ApplyResources(this.toolStripStatusLabelRegistration, "toolStripStatusLabelRegistration");
            this.toolStripStatusLabelRegistration.Spring = true;
            // 
            // radGridViewMain
            // 
            this.radGridViewMain.BackColor = System.Drawing.SystemColors.Control;
            this.radGridViewMain.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.radGridViewMain, "radGridViewMain");
            // 
            // radGridViewMain.MasterTemplate
            // 
            this.radGridViewMain.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewMain.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewMain.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewMain.MasterTemplate.AllowRowResize = false;
            this.radGridViewMain.MasterTemplate.AllowSearchRow = true;
            this.radGridViewMain.MasterTemplate.AutoGenerateColumns = false;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowGroup = false;
            gridViewCheckBoxColumn1.AllowHide = false;
            gridViewCheckBoxColumn1.AllowReorder = false;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.FieldName = "Check";
            resources.ApplyResources(gridViewCheckBoxColumn1, "gridViewCheckBoxColumn1");
            gridViewCheckBoxColumn1.IsPinned = true;
            gridViewCheckBoxColumn1.Name = "columnCheck";
            gridViewCheckBoxColumn1.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
            gridViewCheckBoxColumn1.VisibleInColumnChooser = false;
            progressBarColumn1.FieldName = "FirmwareUpdate";
            resources.ApplyResources(progressBarColumn1, "progressBarColumn1");
            progressBarColumn1.IsPinned = true;
            progressBarColumn1.Name = "columnFirmwareProgress";
            progressBarColumn1.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
            progressBarColumn1.ReadOnly = true;
            progressBarColumn1.Width = 72;
            gridViewTextBoxColumn1.FieldName = "Device";
            resources.ApplyResources(gridViewTextBoxColumn1, "gridViewTextBoxColumn1");
            gridViewTextBoxColumn1.Name = "columnDevice";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 43;
            gridViewTextBoxColumn2.FieldName = "Alarms";
            resources.ApplyResources(gridViewTextBoxColumn2, "gridViewTextBoxColumn2");
            gridViewTextBoxColumn2.Name = "columnAlarms";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 43;
            gridViewTextBoxColumn3.FieldName = "Redundancy";
            resources.ApplyResources(gridViewTextBoxColumn3, "gridViewTextBoxColumn3");
            gridViewTextBoxColumn3.Name = "columnRedundancy";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 72;
            gridViewTextBoxColumn4.FieldName = "PoE";
            resources.ApplyResources(gridViewTextBoxColumn4, "gridViewTextBoxColumn4");
            gridViewTextBoxColumn4.Name = "columnPoE";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 30;
            gridViewTextBoxColumn5.FieldName = "PowerConsumptionPoE";
            resources.ApplyResources(gridViewTextBoxColumn5, "gridViewTextBoxColumn5");
            gridViewTextBoxColumn5.Name = "columnPowerConsumptionPoE";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 135;
            gridViewTextBoxColumn6.FieldName = "InputVoltagePoE";
            resources.ApplyResources(gridViewTextBoxColumn6, "gridViewTextBoxColumn6");
            gridViewTextBoxColumn6.Name = "columnInputVoltagePoE";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 99;
            gridViewTextBoxColumn7.FieldName = "IPv4Address";
            resources.ApplyResources(gridViewTextBoxColumn7, "gridViewTextBoxColumn7");
            gridViewTextBoxColumn7.Name = "columnIPv4Address";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 75;
            gridViewTextBoxColumn8.FieldName = "ActiveMACAddress";
            resources.ApplyResources(gridViewTextBoxColumn8, "gridViewTextBoxColumn8");
            gridViewTextBoxColumn8.Name = "columnActiveMacAddress";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 112;
            gridViewTextBoxColumn9.FieldName = "Name";
            resources.ApplyResources(gridViewTextBoxColumn9, "gridViewTextBoxColumn9");
            gridViewTextBoxColumn9.Name = "columnName";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 38;
            gridViewTextBoxColumn10.FieldName = "Location";
            resources.ApplyResources(gridViewTextBoxColumn10, "gridViewTextBoxColumn10");
            gridViewTextBoxColumn10.Name = "columnLocation";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 51;
            gridViewTextBoxColumn11.FieldName = "Description";
            resources.ApplyResources(gridViewTextBoxColumn11, "gridViewTextBoxColumn11");
            gridViewTextBoxColumn11.Name = "columnDescription";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 65;
            gridViewTextBoxColumn12.FieldName = "Type";
            resources.ApplyResources(gridViewTextBoxColumn12, "gridViewTextBoxColumn12");
            gridViewTextBoxColumn12.Name = "columnSwitchType";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 33;
            gridViewTextBoxColumn13.FieldName = "MgmtFirmwareVers";
            resources.ApplyResources(gridViewTextBoxColumn13, "gridViewTextBoxColumn13");
            gridViewTextBoxColumn13.Name = "columnMgmtFirmwareVers";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 116;
            gridViewTextBoxColumn14.FieldName = "MgmtHardwareVers";
            resources.ApplyResources(gridViewTextBoxColumn14, "gridViewTextBoxColumn14");
            gridViewTextBoxColumn14.Name = "columnMgmtHardwareVers";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 118;
            gridViewTextBoxColumn15.FieldName = "VoiceVLAN";
            resources.ApplyResources(gridViewTextBoxColumn15, "gridViewTextBoxColumn15");
            gridViewTextBoxColumn15.Name = "columnVoiceVLAN";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 69;
            gridViewTextBoxColumn16.FieldName = "DefVLAN";
            resources.ApplyResources(gridViewTextBoxColumn16, "gridViewTextBoxColumn16");
            gridViewTextBoxColumn16.Name = "columnDefVLAN";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 62;
            gridViewTextBoxColumn17.FieldName = "Uptime";
            resources.ApplyResources(gridViewTextBoxColumn17, "gridViewTextBoxColumn17");
            gridViewTextBoxColumn17.Name = "columnUptime";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 44;
            gridViewTextBoxColumn18.FieldName = "LastSeen";
            resources.ApplyResources(gridViewTextBoxColumn18, "gridViewTextBoxColumn18");
            gridViewTextBoxColumn18.Name = "columnLastSeen";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.Width = 59;
            gridViewTextBoxColumn19.FieldName = "SerieNo";
            resources.ApplyResources(gridViewTextBoxColumn19, "gridViewTextBoxColumn19");
            gridViewTextBoxColumn19.Name = "columnSerieNo";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 110;
            gridViewTextBoxColumn20.FieldName = "DeviceMACAddress";
            resources.ApplyResources(gridViewTextBoxColumn20, "gridViewTextBoxColumn20");
            gridViewTextBoxColumn20.Name = "columnDeviceMACAddress";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.Width = 116;
            gridViewTextBoxColumn21.FieldName = "McMACAddress";
            resources.ApplyResources(gridViewTextBoxColumn21, "gridViewTextBoxColumn21");
            gridViewTextBoxColumn21.Name = "columnMcMACAddress";
            gridViewTextBoxColumn21.ReadOnly = true;
            gridViewTextBoxColumn21.Width = 99;
            gridViewTextBoxColumn22.FieldName = "McFirmware";
            resources.ApplyResources(gridViewTextBoxColumn22, "gridViewTextBoxColumn22");
            gridViewTextBoxColumn22.Name = "columnMcFirmware";
            gridViewTextBoxColumn22.ReadOnly = true;
            gridViewTextBoxColumn22.Width = 76;
            gridViewTextBoxColumn23.FieldName = "CustomerRebootConfigSize";
            resources.ApplyResources(gridViewTextBoxColumn23, "gridViewTextBoxColumn23");
            gridViewTextBoxColumn23.Name = "columnCustomerRebootConfigSize";
            gridViewTextBoxColumn23.ReadOnly = true;
            gridViewTextBoxColumn23.Width = 158;
            gridViewTextBoxColumn24.FieldName = "CustomerRebootConfigChecksum";
            resources.ApplyResources(gridViewTextBoxColumn24, "gridViewTextBoxColumn24");
            gridViewTextBoxColumn24.Name = "columnCustomerRebootConfigChecksum";
            gridViewTextBoxColumn24.ReadOnly = true;
            gridViewTextBoxColumn24.Width = 189;
            gridViewTextBoxColumn25.FieldName = "CustomerDefaultConfigSize";
            resources.ApplyResources(gridViewTextBoxColumn25, "gridViewTextBoxColumn25");
            gridViewTextBoxColumn25.Name = "columnCustomerDefaultConfigSize";
            gridViewTextBoxColumn25.ReadOnly = true;
            gridViewTextBoxColumn25.Width = 157;
            gridViewTextBoxColumn26.FieldName = "CustomerDefaultConfigChecksum";
            resources.ApplyResources(gridViewTextBoxColumn26, "gridViewTextBoxColumn26");
            gridViewTextBoxColumn26.Name = "columnCustomerDefaultConfigChecksum";
            gridViewTextBoxColumn26.ReadOnly = true;
            gridViewTextBoxColumn26.Width = 189;
            gridViewTextBoxColumn27.FieldName = "TotalBoots";
            resources.ApplyResources(gridViewTextBoxColumn27, "gridViewTextBoxColumn27");
            gridViewTextBoxColumn27.Name = "columnTotalBoots";
            gridViewTextBoxColumn27.ReadOnly = true;
            gridViewTextBoxColumn27.Width = 65;
            gridViewTextBoxColumn28.FieldName = "TPHeadPosition";
            resources.ApplyResources(gridViewTextBoxColumn28, "gridViewTextBoxColumn28");
            gridViewTextBoxColumn28.Name = "columnTPHeadPosition";
            gridViewTextBoxColumn28.ReadOnly = true;
            gridViewTextBoxColumn28.Width = 97;
            gridViewTextBoxColumn29.FieldName = "PortDefaultVoiceVLANs";
            resources.ApplyResources(gridViewTextBoxColumn29, "gridViewTextBoxColumn29");
            gridViewTextBoxColumn29.Name = "columnPortDefaultVoiceVLANs";
            gridViewTextBoxColumn29.ReadOnly = true;
            gridViewTextBoxColumn29.Width = 141;
            gridViewTextBoxColumn30.FieldName = "PortSecuritySetup";
            resources.ApplyResources(gridViewTextBoxColumn30, "gridViewTextBoxColumn30");
            gridViewTextBoxColumn30.Name = "columnPortSecuritySetup";
            gridViewTextBoxColumn30.ReadOnly = true;
            gridViewTextBoxColumn30.Width = 106;
            gridViewTextBoxColumn31.FieldName = "TimeScheduledFirmwareUpdate";
            resources.ApplyResources(gridViewTextBoxColumn31, "gridViewTextBoxColumn31");
            gridViewTextBoxColumn31.Name = "columnTimeScheduledFirmwareUpdate";
            gridViewTextBoxColumn31.ReadOnly = true;
            gridViewTextBoxColumn31.Width = 172;
            gridViewTextBoxColumn32.FieldName = "IPv6Address";
            resources.ApplyResources(gridViewTextBoxColumn32, "gridViewTextBoxColumn32");
            gridViewTextBoxColumn32.Name = "columnIPv6Address";
            gridViewTextBoxColumn32.ReadOnly = true;
            gridViewTextBoxColumn32.Width = 75;
            gridViewTextBoxColumn33.FieldName = "IPv6LinkLokalAddress";
            resources.ApplyResources(gridViewTextBoxColumn33, "gridViewTextBoxColumn33");
            gridViewTextBoxColumn33.Name = "columnIPv6LinkLokalAddress";
            gridViewTextBoxColumn33.ReadOnly = true;
            gridViewTextBoxColumn33.Width = 129;
            gridViewTextBoxColumn34.FieldName = "LocalLog";
            resources.ApplyResources(gridViewTextBoxColumn34, "gridViewTextBoxColumn34");
            gridViewTextBoxColumn34.Name = "columnLocalLog";
            gridViewTextBoxColumn34.ReadOnly = true;
            gridViewTextBoxColumn34.Width = 57;
            gridViewTextBoxColumn35.FieldName = "Contact";
            resources.ApplyResources(gridViewTextBoxColumn35, "gridViewTextBoxColumn35");
            gridViewTextBoxColumn35.Name = "columnContact";
            gridViewTextBoxColumn35.ReadOnly = true;
            gridViewTextBoxColumn35.Width = 47;
            gridViewTextBoxColumn36.FieldName = "Domain";
            resources.ApplyResources(gridViewTextBoxColumn36, "gridViewTextBoxColumn36");
            gridViewTextBoxColumn36.Name = "columnDomain";
            gridViewTextBoxColumn36.ReadOnly = true;
            gridViewTextBoxColumn36.Width = 47;
            gridViewTextBoxColumn37.FieldName = "RedundancyDetails";
            resources.ApplyResources(gridViewTextBoxColumn37, "gridViewTextBoxColumn37");
            gridViewTextBoxColumn37.Name = "columnRedundancyDetails";
            gridViewTextBoxColumn37.ReadOnly = true;
            gridViewTextBoxColumn37.Width = 214;
            gridViewTextBoxColumn38.FieldName = "ActiveLinks";
            resources.ApplyResources(gridViewTextBoxColumn38, "gridViewTextBoxColumn38");
            gridViewTextBoxColumn38.Name = "columnActiveLinks";
            gridViewTextBoxColumn38.ReadOnly = true;
            gridViewTextBoxColumn38.Width = 69;
            gridViewTextBoxColumn39.FieldName = "Category";
            resources.ApplyResources(gridViewTextBoxColumn39, "gridViewTextBoxColumn39");
            gridViewTextBoxColumn39.Name = ColumnCategoryName;
            gridViewTextBoxColumn39.ReadOnly = true;
            gridViewTextBoxColumn39.Width = 54;
            gridViewTextBoxColumn40.FieldName = "CustomCounter";
            resources.ApplyResources(gridViewTextBoxColumn40, "gridViewTextBoxColumn40");
            gridViewTextBoxColumn40.Name = "columnCustomCounter";
            gridViewTextBoxColumn40.ReadOnly = true;
            gridViewTextBoxColumn40.VisibleInColumnChooser = false;
            gridViewTextBoxColumn40.Width = 91;
            gridViewTextBoxColumn41.FieldName = "BackupFirmwareVersion";
            resources.ApplyResources(gridViewTextBoxColumn41, "gridViewTextBoxColumn41");
            gridViewTextBoxColumn41.Name = "columnBackupFirmwareVersion";
            gridViewTextBoxColumn41.ReadOnly = true;
            gridViewTextBoxColumn41.Width = 189;
            gridViewTextBoxColumn42.FieldName = "CliScriptFileChecksum";
            resources.ApplyResources(gridViewTextBoxColumn42, "gridViewTextBoxColumn42");
            gridViewTextBoxColumn42.Name = "columnCliScriptFileChecksum";
            gridViewTextBoxColumn42.ReadOnly = true;
            gridViewTextBoxColumn42.Width = 115;
            gridViewTextBoxColumn43.FieldName = "CliScriptFileSize";
            resources.ApplyResources(gridViewTextBoxColumn43, "gridViewTextBoxColumn43");
            gridViewTextBoxColumn43.Name = "columnCliScriptFileSize";
            gridViewTextBoxColumn43.ReadOnly = true;
            gridViewTextBoxColumn43.Width = 84;
            gridViewTextBoxColumn44.FieldName = "Temperature";
            resources.ApplyResources(gridViewTextBoxColumn44, "gridViewTextBoxColumn44");
            gridViewTextBoxColumn44.Name = "columnTemperature";
            gridViewTextBoxColumn44.ReadOnly = true;
            gridViewTextBoxColumn44.Width = 73;
            this.radGridViewMain.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            progressBarColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewTextBoxColumn22,
            gridViewTextBoxColumn23,
            gridViewTextBoxColumn24,
            gridViewTextBoxColumn25,
            gridViewTextBoxColumn26,
            gridViewTextBoxColumn27,
            gridViewTextBoxColumn28,
            gridViewTextBoxColumn29,
            gridViewTextBoxColumn30,
            gridViewTextBoxColumn31,
            gridViewTextBoxColumn32,
            gridViewTextBoxColumn33,
            gridViewTextBoxColumn34,
            gridViewTextBoxColumn35,
            gridViewTextBoxColumn36,
            gridViewTextBoxColumn37,
            gridViewTextBoxColumn38,
            gridViewTextBoxColumn39,
            gridViewTextBoxColumn40,
            gridViewTextBoxColumn41,
            gridViewTextBoxColumn42,
            gridViewTextBoxColumn43,
            gridViewTextBoxColumn44});
            this.radGridViewMain.MasterTemplate.EnableAlternatingRowColor = true;
            this.radGridViewMain.MasterTemplate.EnableFiltering = true;
            this.radGridViewMain.MasterTemplate.MultiSelect = true;
            this.radGridViewMain.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewMain.Name = "radGridViewMain";
            this.radGridViewMain.ReadOnly = true;
            // 
            // radGridViewMain.RootElement
            // 
            this.radGridViewMain.RootElement.AccessibleDescription = resources.GetString("radGridViewMain.RootElement.AccessibleDescription");
            this.radGridViewMain.RootElement.AccessibleName = resources.GetString("radGridViewMain.RootElement.AccessibleName");
            this.radGridViewMain.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGridViewMain.RootElement.Alignment")));
            this.radGridViewMain.RootElement.AngleTransform = ((float)(resources.GetObject("radGridViewMain.RootElement.AngleTransform")));
            this.radGridViewMain.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.radGridViewMain.RootElement.FlipText = ((bool)(resources.GetObject("radGridViewMain.RootElement.FlipText")));
            this.radGridViewMain.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGridViewMain.RootElement.Margin")));
            this.radGridViewMain.RootElement.Text = resources.GetString("radGridViewMain.RootElement.Text");
            this.radGridViewMain.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGridViewMain.RootElement.TextOrientation")));
            this.radGridViewMain.ShowGroupPanel = false;
            this.radGridViewMain.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewMain_CellFormatting);
            this.radGridViewMain.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewMain_ViewCellFormatting);
            this.radGridViewMain.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.RadGridViewMainCellEditorInitialized);
            this.radGridViewMain.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewMain_CellDoubleClick);
            this.radGridViewMain.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewMain_ContextMenuOpening);
            this.radGridViewMain.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewMain_FilterChanged);
            this.radGridViewMain.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.radGridViewMain_ToolTipTextNeeded);
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.radDockMain);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            // 
            // Main.RootElement
            // 
            this.RootElement.AccessibleDescription = resources.GetString("Main.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("Main.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("Main.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("Main.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("Main.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("Main.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("Main.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("Main.RootElement.TextOrientation")));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.contextMenuStripCategory.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAdjustColumnSize)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetLiveInformation)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radDockMain)).EndInit();
            this.radDockMain.ResumeLayout(false);
            this.documentWindowDeviceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip2)).EndInit();
            this.toolTabStrip2.ResumeLayout(false);
            this.toolWindowCategoriesWPF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip1)).EndInit();
            this.toolTabStrip1.ResumeLayout(false);
            this.toolWindowCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDefaultCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer1)).EndInit();
            this.documentContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentTabStrip1)).EndInit();
            this.documentTabStrip1.ResumeLayout(false);
            this.documentWindowLogMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolTabStrip3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
