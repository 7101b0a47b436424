/*
 * Holds the main window's fields: the designer-made menus, tool strips, docking windows and grid,
 * the grid context-menu items, and the flags, file names, counters, workers and timers shared
 * across the partial class. A few members add behaviour. The NorvoNia setter publishes the
 * settings to NorvoNia.Current as well as to the backing field. NewElementHost picks a WPF host or
 * a plain panel depending on the mode. SwitchListDictionary and SwitchListSorted rebuild
 * address-keyed views of _switchListViewModels on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Logdialogs;
using RalreTra.Application.Controls;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Net;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    // The fields of the main window: the controls InitializeComponent (Main.Designer.cs) creates,
    // the grid context menu items PrepareContextMenuEntries (Main.GridCellsAndContextMenu.cs) builds, and the state the
    // other parts of the class share.
    public partial class Main
    {
        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCategory;
        private System.Windows.Forms.ToolStripMenuItem addRootCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSubCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem importDeviceListIntoThisCategoryToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCheckedDevices;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPollInterval;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem switchlistToolStripMenuItem;
        /// <summary>
        /// In client-server mode this item and the tool button of the same name both start the
        /// device-list import. The button's handler just calls the item's handler, so both share
        /// its busy check.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ImportSwitchlistIntoDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSwitchlistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSwitchlistAsXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSwitchlistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSwitchlistToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveAsSwitchlistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCheckedDevicesAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem LogOfftoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem readCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readScriptFilesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopSimultaneousReadingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem openBasicConfiguratorLocalModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareOfCheckedDevicesBySNTPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareOfCheckDevicestestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopFirmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearFirmwareUpdateColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem enableScheduledConfigurationDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableScheduledConfigurationDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem clearCustomFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableCustomFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableCustomFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem DatabaseManagementToolStripMenuItem;
        /// <summary>
        /// The user management tool button's handler forwards to this item's handler, so both
        /// execute the ribbon menu's UserManagementCommand.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem userManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangePasswordtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSwitchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autodisoverKlimatestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem manualAddSingleSwitchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualAddRangeOfSwitchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFixedIP1722344111ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem importNORVIDOROrNexConSwitchlistXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importNSCMSwitchlistCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedDevicesFromDeviceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCheckedDevicesFromDeviceListAndDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeUnknownDevicesFromDeviceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeCheckedDevicesFromCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMasterToCheckedSwitchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMasterToCheckedSwitchedScheduledToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem openBOOTPConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopCopyTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readConfigOfCheckedDevicesAndUpdateDeviceListDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createExcelInventoryListForCheckedDevicesFromSwitchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createExcelInventoryListForCheckedDevicesFromSwitchMacAndLldpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationContactDomainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openInventoryListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchFirmwareAndParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchFirmwareAndParametersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem switchFirmwareAndParametersDEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nortavelSwitchManagerV3NEXMANV3ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem frenshManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchManagerNORVIDORToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem licenseAgreementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nortavelHomepageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nortavelSupportPortalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem registerNEXMANV3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAutoSaveDeviceList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton CheckAlltoolStripButton;
        private System.Windows.Forms.ToolStripButton UncheckAlltoolStripButton;
        private System.Windows.Forms.ToolStripButton saveAsXMLToolStripButton;
        private System.Windows.Forms.ToolStripButton ImportSwitchlistIntoDatabaseToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripButton autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton;
        private System.Windows.Forms.ToolStripButton autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton;
        private System.Windows.Forms.ToolStripButton addSingleDeviceToolStripButton;
        private System.Windows.Forms.ToolStripButton manualAddRangeToolStripButton;
        private System.Windows.Forms.ToolStripButton removeCheckedDevicesFromDeviceListToolStripButton;
        private System.Windows.Forms.ToolStripButton SearchMACtoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton UserManagementToolStripButton;
        private System.Windows.Forms.ToolStripButton databaseToolStripButton;
        private System.Windows.Forms.ToolStripButton SyslogServertoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonEnableGridFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisableGridFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonEnableSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisableSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZeroTouchConfigRunning;
        private System.Windows.Forms.ToolStripSeparator toolStripStatusSeparator;
        private System.Windows.Forms.ToolStripLabel toolStripLabelLogMessageListenerRunning;
        private System.ComponentModel.BackgroundWorker bwAlarmIconTreeview;
        private Telerik.WinControls.UI.RadButton buttonAdjustColumnSize;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Clicking it triggers the SynchUsersListJob job through the view-model locator.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnGetLiveInformation;
        private System.Windows.Forms.ToolStripMenuItem checkSelectedSwitchesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckSelectedSwitchesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem openSwitcheditorFromSwitchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSwitcheditorFromDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem openWEBBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWEBBrowserHTTPSToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openTelnetConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSSHClientnoClientDefinedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem showLocalLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigFromDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigFromDevicewithAllParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readCLIConfigFromDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenBasicConfiguratorMacMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyActiveMACToClipboardXXXXXXXXXXXXToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem deviceCategoryToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1;
        private Telerik.WinControls.UI.Docking.RadDock radDockMain;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindowDeviceList;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip2;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindowCategoriesWPF;
        /// <summary>
        /// Typed as Control, like elementHostLogMessages, so no field names the WPF host type. It
        /// can hold either the ElementHost or the Panel that NewElementHost gives.
        /// </summary>
        private System.Windows.Forms.Control elementHostCategoryView;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip1;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindowCategories;
        private System.Windows.Forms.Button btnLockTreeView;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadTreeView treeViewCategory;
        private Telerik.WinControls.UI.RadTreeView treeViewDefaultCategory;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        /// <summary>
        /// The syslog button floats this window when NorvoNia.logMessagesDockingState equals the
        /// name of DockState.Floating. Any other stored text docks it as a tabbed document. In both
        /// cases the window is then made active.
        /// </summary>
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindowLogMessages;
        private System.Windows.Forms.Control elementHostLogMessages;

        /// <summary>
        /// The WPF hosts are made only in client-server mode. Mono has no WindowsFormsIntegration, so a field or a
        /// method of the form naming the host's type would stop standalone mode from loading; it gets a plain panel.
        /// </summary>
        private static Control NewElementHost()
        {
            // The ElementHost is constructed inside a lambda, so NewElementHost's own body names
            // no Integration type. That type is resolved only when the lambda runs, which happens
            // only when ClientServer is true.
            return RalreTra.Controller.Globals.Globals.ClientServer ? new Func<Control>(() => new System.Windows.Forms.Integration.ElementHost())() : new Panel();
        }
        private Telerik.WinControls.Themes.Office2010SilverTheme office2010SilverTheme1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip3;
        private System.Windows.Forms.ToolTip toolTipLockUnlockTreeView;
        private NORVIDOR.gui.common.ToolStripStatusLableWithEllipsis toolStripStatusLabelRegistration;
        private NORVIDOR.gui.common.DragAndDropGrid radGridViewMain;

        // Grid context menu entries, built anew each time the menu opens.
        private RadMenuItem MenuItemOpenBasicConfiguratorMacMode;
        private RadMenuItem checkSelectedSwitchesMenuItem;
        private RadMenuItem copyActiveMACToClipboardXXXXXXXXXXXXMenuItem;
        private RadMenuItem copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1;
        private RadMenuItem copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2;
        private RadMenuItem copyIPAddressToClipboardXxxxxxxxxxxxMenuItem;
        private RadMenuItem deviceCategoryMenuItem;
        private RadMenuItem openSSHClientMenuItem;
        private RadMenuItem openSwitcheditorFromDatabaseMenuItem;
        private RadMenuItem openSwitcheditorFromSwitchMenuItem;
        private RadMenuItem openTelnetClientMenuItem;
        private RadMenuItem openWEBBrowserHTTPSMenuItem;
        private RadMenuItem openWEBBrowserMenuItem;
        private RadMenuItem readCLIConfigFromDatabaseMenuItem;
        private RadMenuItem readCLIConfigFromDeviceMenuItem;
        private RadMenuItem readCLIConfigFromDevicewithAllParametersMenuItem;
        private RadMenuItem readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItem;
        private RadMenuItem readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem;
        private RadMenuItem setMaintenanceModeMenuItem;
        private RadMenuItem showLocalLogMenuItem;
        private RadMenuItem uncheckSelectedSwitchesMenuItem;
        private RadMenuItem updateFirmwareMenuItem;
        private RadMenuItem _checkAllGroupItems;
        private RadMenuItem _uncheckAllGroupItems;

        #endregion

        #region State

        // Name of the grid column bound to the device category; the category filter works on it.
        private const string ColumnCategoryName = "columnCategory";

        // Dock layout file in the application folder (client-server mode only).
        private readonly string _layoutFile = "DockLayout.xml";

        /// <summary>
        /// Backing field of NorvoNia. Assign through the property, because writing the field
        /// directly would leave NorvoNia.Current on the old object.
        /// </summary>
        private NorvoNia _norvoNia;
        private IApplicationState _appState;

        /// <summary>
        /// When true, the database import passes -1 as the device limit to Switchlist; when false,
        /// it passes MaxDevicesInEvaluationMode.
        /// </summary>
        private bool _isRegisteredVersion;
        private bool _gridHasChanges;
        private bool _changingSwitchList;
        private bool _closing;
        private bool _bReopenWithTempFile;
        private bool _useScheduler;
        private bool _readcliall;
        private bool _singleGridActionRunning;
        private bool _restartWorker;
        private bool _collectNewList;
        private bool _threadAutoSaveDeviceListDone;
        private bool _autoSizeAfterFirstAddOrUpdateSwitch;
        private bool _ignoreCategoryActionOnClick;

        private string _openSwitchlistFilename;
        private string _masterConfigFilename;
        private string _firmwareFilename;
        private string _getConfigFilename;
        // Device time of a firmware update scheduled by the device's time client ("yyyyMMdd_HHmm");
        // null when the update is not scheduled that way.
        private string _updatetime;

        private DateTime _dateTimeSchedule;
        // Last write time of the open device list file when it was loaded or saved.
        private DateTime _dateTimeSwitchList;
        private DateTime _checkLastChanged;

        private RemoteRequests _remoteRequest;
        private int? _deviceListId;
        private int _categoryId;
        private int _currentDevice;
        private int _checkedCount;
        private int _pollingSendCounter;
        private int _pollingReceivedCounter;

        /// <summary>
        /// A BackgroundWorker throws InvalidOperationException from RunWorkerAsync while it is
        /// still busy. Check IsBusy before starting one, as the import handler does.
        /// </summary>
        private BackgroundWorker _interactSwitchBackgroundWorker;
        private BackgroundWorker _loadSwitchlistBackgroundWorker;
        /// <summary>
        /// The import menu handler returns at once while this worker is busy, so at most one import
        /// runs at a time. It sets the wait cursor and hands the worker the list's switches,
        /// categories and name.
        /// </summary>
        private BackgroundWorker _importSwitchlistIntoDatabaseBackgroundWorker;
        private BackgroundWorker _pingSwitchlistControlWorker;
        private BackgroundWorker _writeInventoryListWorker;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set. Handlers of either timer that touch controls must therefore marshal to the
        /// window's thread.
        /// </summary>
        private System.Timers.Timer _checkBlinkingTimer;
        private System.Timers.Timer _checkedChangedDelayTimer;

        private WorkerThreadPool _threadArray;
        private FirmwareUpdate _firmwareUpdate;
        private SCP_file_transfere _scpfiletransfer;
        private BackgroundThreadLogDialog _logMessages;
        private TreeViewHelper _treeViewHelper;

        private RadTreeNode _selectedTreeNode;
        private RadTreeNode _treeNodeAllDevices;
        private RadTreeNode _treeNodeUnassignedDevices;
        private RadTreeNode _categoryDragAndDropParentNode;

        private Dictionary<int, GridViewColumn> _originalColumnsIndex;
        private Dictionary<string, OnlineStatusObject> _onlineStatusAllDevices;
        private FormWindowState _currentWindowState;

        /// <summary>
        /// Public and null until something assigns it, so a call through it needs a null check.
        /// </summary>
        public DelegateResizeForm2DefaultSize delegateResizeForm2DefaultSize;

        #endregion

        #region Properties

        /// <summary>
        /// The settings of the program. They are also handed on as NorvoNia.Current, which the
        /// device polling reads.
        /// </summary>
        public NorvoNia NorvoNia
        {
            get { return _norvoNia; }
            set
            {
                // The field and NorvoNia.Current receive the same object; assigning null makes
                // both null.
                _norvoNia = value;
                NorvoNia.Current = value;
            }
        }

        /// <summary>
        /// Climate test mode (command line -klimatest): offers the climate test discovery.
        /// </summary>
        public bool KlimaTest { get; set; }

        private static ViewModelLocator Locator
        {
            // Read anew on each use, so the handlers always reach the locator's current instance
            // rather than one kept from startup.
            get { return ViewModelLocator.Current; }
        }

        public bool EditorIsOpen
        {
            get { return _openEditors.Count > 0; }
        }

        /// <summary>
        /// All devices of the list, keyed by their address in the manager's IP version.
        /// </summary>
        private Dictionary<string, SwitchlistObject> SwitchListDictionary
        {
            get
            {
                // A new dictionary on every read. Adding or removing keys in the result does not
                // change the device list.
                var switchList = new Dictionary<string, SwitchlistObject>();
                // ToList copies the view models first, so the loop walks a fixed snapshot.
                foreach (var viewModel in _switchListViewModels.ToList())
                {
                    switchList[viewModel.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString()] = viewModel.SwitchlistObject;
                }
                return switchList;
            }
        }

        /// <summary>
        /// The same devices sorted by address.
        /// </summary>
        private SortedList<string, SwitchlistObject> SwitchListSorted
        {
            // Each read rebuilds the dictionary and then sorts it with IPComparerGeneric. Code
            // that needs the sorted list more than once should keep it in a local variable.
            get { return new SortedList<string, SwitchlistObject>(SwitchListDictionary, new IPComparerGeneric()); }
        }

        #endregion
    }
}
