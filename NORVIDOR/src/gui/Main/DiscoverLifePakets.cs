/*
 * Discovers network devices by UDP broadcast and shows each responder as a row in a Telerik grid.
 * From the grid the user can move a device into the main form's device list or open a configurator
 * for it. On load, a dedicated listener thread runs nscmUDPClient while the form sends a broadcast
 * and starts backgroundWorker_AutoDiscover. When that worker's round ends, its completion handler
 * checks last-seen times and sends the next broadcast, so discovery loops until StopBroadcast is
 * set. Each received packet passes through NscmUDPClient_OnDataReceived, _layer2DataReceived and
 * AddSwitch2Grid to AddOrUpdateGridRow on the UI thread, which keeps SwitchListForDiscovery (keyed
 * by MAC address without ":MC") and the bound _switchListDiscoveryViewModels list in step.
 * Climate-test mode adds chain order, reboot and not-seen counters, a RunIn CSV log and firmware
 * updates; normal mode offers autoconfiguration, which writes IP addresses from a range or CSV
 * file to unconfigured devices.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.net;
using RalreTra.Application.Controls.Model;
using RalreTra.Common.Managers;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using NLog;
using Telerik.WinControls.UI;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Search for devices on current subnet.
    /// </summary>
    public sealed class DiscoverLifePakets : Form
    {
        /// <summary>
        /// Upper bound for one discovery round in backgroundWorker_AutoDiscoverDoWork, counted from
        /// the start of the round. Add the 2-second pause after the round, and a round under steady
        /// traffic lasts about 12 seconds before the completion handler sends the next broadcast.
        /// </summary>
        private const int _broadcastIntervallInSeconds = 10;
        /// <summary>
        /// CheckLastSeen passes this value times 60 to PacketMissed. With 1, a device silent for 60
        /// seconds produces a "Not seen for 1 minute" RunIn log entry; the number is also put into
        /// that message text.
        /// </summary>
        private const int _logNotSeenAfterMinutes = 1;

        #region  Private Member

        /// <summary>
        /// Owner form. It supplies the current device list through GetAllDevicesSwitchList and
        /// receives moved devices through AddOrUpdateSwitch and MarkGridHasChanges.
        /// </summary>
        private readonly Main mainForm;
        /// <summary>
        /// Settings object that supplies the protocol version, GUI language, saved window size and
        /// autoconfiguration log path. Window size changes are written back into it.
        /// </summary>
        private readonly NORVIDOR.common.NorvoNia norvoNia;
        /// <summary>
        /// Listener for life packets. It is created once in the constructor and restarted by each
        /// DiscoverThread call, while broadcasts go out through the static
        /// NscmUDPClient.SendBroadcastPaket.
        /// </summary>
        private readonly NscmUDPClient nscmUDPClient;

        /// <summary>
        /// Runs one discovery round per broadcast. Its completion handler decides whether the next
        /// broadcast is sent, so cancelling it is what ends the broadcast loop.
        /// </summary>
        private BackgroundWorker backgroundWorker_AutoDiscover;
        /// <summary>
        /// Set by UpdateSwitches and kept afterwards. While it is not null, AddOrUpdateGridRow
        /// copies each device's FirmwareUpdateStatus from its action list into the row, matching
        /// MAC addresses case-insensitively.
        /// </summary>
        private LinuxFirmwareUpdate _linuxFirmwareUpdate;
        /// <summary>
        /// Holds the device currently being handled. It is overwritten by the firmware update
        /// buttons on the UI thread and by the autoconfiguration worker loop on its own thread.
        /// </summary>
        private SwitchlistObject _switchlistObject;
        /// <summary>
        /// Temperature history per device, keyed by MAC address without ":MC". It is filled only in
        /// climate-test mode, read by CreateLogMessage, and not emptied by Clear List.
        /// </summary>
        private readonly Dictionary<string, DiscoverLifePaketLogInfo> _loggingInformation;
        /// <summary>
        /// Path chosen when RunIn logging is switched on. While it is null or empty,
        /// LogToRunInLogfile and LogFailedToRunInLogfile return without writing.
        /// </summary>
        private string _currentRunInLogFileName;

        #endregion Private Member

        /// <summary>
        /// Designer container. The error provider and the time-of-day timer are registered in it,
        /// and Dispose releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Last window state that was not minimized.
        /// </summary>
        private FormWindowState currentWindowState;
        /// <summary>
        /// Wraps the SwitchlistObject overload of AddSwitch2Grid, so a holder of the delegate can
        /// add a device row. That overload marshals itself to the UI thread.
        /// </summary>
        public DelegateAddSwitch2Grid delegateAddSwitch2Grid;
        /// <summary>
        /// Closes the form. StartDiscover invokes it on the UI thread when the listener fails to
        /// start.
        /// </summary>
        public DelegateClose delegateClose;
        /// <summary>
        /// Thread running StartDiscover. DiscoverThread replaces it with a new thread on load and
        /// on each restart, and Dispose interrupts only the thread held here.
        /// </summary>
        private Thread ListenThread;

        /// <summary>
        /// Range list of ip addresses to use for autoconfiguration.
        /// </summary>
        private SortedList<string, SwitchlistObject> autoConfigIPRangeList;

        /// <summary>
        /// Class to get information of user input on autoconfiguration process.
        /// </summary>
        private IPAddress_Range4AutoConfiguration ipAddress_Range4AutoConfiguration;

        /// <summary>
        /// Class to read/write device configuration.
        /// </summary>
        private RalreTra.Controller.Configuration.BasicConfigurator _basicConfigurator;

        /// <summary>
        /// Counter for successful autoconfiguration.
        /// </summary>
        private int autoConfigSuccessCounter;

        /// <summary>
        /// Counter for unsuccessful autoconfiguration.
        /// </summary>
        private int autoConfigFailedCounter;

        /// <summary>
        /// Indicator for wrong trunk port number
        /// </summary>
        private bool autoConfigPortError;

        /// <summary>
        /// Status, ob Broadcasts nach neuen Geräten gesendet werden oder nicht.
        /// </summary>
        private bool _stopBroadcast;
        /// <summary>
        /// Setting true disables buttonStopContinue and relabels it "Continue Autodiscover".
        /// backgroundWorker_AutoDiscoverRunWorkerCompleted enables it again once the running round
        /// ends, so Continue cannot be pressed mid-round. Assigning the current value changes
        /// nothing.
        /// </summary>
        private bool StopBroadcast
        {
            get { return this._stopBroadcast; }
            set
            {
                if (value != this._stopBroadcast)
                {
                    this._stopBroadcast = value;
                    if (StopBroadcast)
                    {
                        this.buttonStopContinue.Enabled = false;
                        this.buttonStopContinue.Text = "Continue Autodiscover";
                    }
                    else
                    {
                        this.buttonStopContinue.Text = "Stop Autodiscover";
                    }
                }
            }
        }

        /// <summary>
        /// Status, ob Autoconfig gestartet ist.
        /// </summary>
        private bool _startAutoConfig;
        /// <summary>
        /// Mirrors the autoconfiguration state on btn_Start_Auto_Config through text and colours.
        /// StartAutoBaseConfig sets it; the worker completion handler and form closing clear it.
        /// ButtonBasicConfiguratorClick reads it to block manual configuration during a run.
        /// </summary>
        private bool StartAutoConfig
        {
            get { return _startAutoConfig; }
            set
            {
                if (value != this._startAutoConfig)
                {
                    this._startAutoConfig = value;
                    if (_startAutoConfig)
                    {
                        this.btn_Start_Auto_Config.Text = "Stop Autoconfiguration";
                        this.btn_Start_Auto_Config.BackColor = Colors.BackColorRed;
                        this.btn_Start_Auto_Config.ForeColor = Colors.ForeColorRed;
                    }
                    else
                    {
                        this.btn_Start_Auto_Config.Text = "Start Autoconfiguration";
                        this.btn_Start_Auto_Config.BackColor = SystemColors.Control;
                        this.btn_Start_Auto_Config.ForeColor = Colors.ForeColorDefault;
                    }
                }
            }
        }

        /// <summary>
        /// Bound list behind the grid; the constructor replaces this initial instance and binds the
        /// new one. Every row must have an entry in SwitchListForDiscovery under
        /// GetMACAddressWithoutMC, because many handlers read the dictionary through its indexer.
        /// </summary>
        private readonly BindingList<SwitchListDiscoveryViewModel> _switchListDiscoveryViewModels = new BindingList<SwitchListDiscoveryViewModel>();
        /// <summary>
        /// Latest SwitchlistObject per device, keyed by Converter.MacAddrWithoutMC of its MAC
        /// address. Entries are added and removed together with the rows of
        /// _switchListDiscoveryViewModels.
        /// </summary>
        private SortedList<string, SwitchlistObject> SwitchListForDiscovery;
        /// <summary>
        /// Fetched from the main form on every access, so each check sees the device list as it is
        /// at that moment. Lookups use the device's IP address text as the key.
        /// </summary>
        private Dictionary<string, SwitchlistObject> switchListFromMain
        {
            get
            {
                return this.mainForm.GetAllDevicesSwitchList();
            }
        }
        /// <summary>
        /// Time of the last row change. AddOrUpdateGridRow writes it on the UI thread and the
        /// discovery worker polls it; a round ends once it is more than 5 seconds old.
        /// </summary>
        private DateTime _lastTimeAddOrUpdateGrid;
        /// <summary>
        /// Fixed at construction. It selects the column set, the visible buttons, IPv4 for the
        /// grid, the address filter, and all counter and order tracking.
        /// </summary>
        private readonly bool KlimaTest;
        /// <summary>
        /// Address family used for the grid. It is always V4 in climate-test mode and otherwise the
        /// configured version.
        /// </summary>
        private readonly Internet_Protocol_Version_Values _ipVersion;
        /// <summary>
        /// Created when the first neighbour change is found and reused while it is open. A new one
        /// is made after the user closes it.
        /// </summary>
        private MessageListForm _logMessagesForm;
        /// <summary>
        /// Created on the first RunIn log write error and reused while open, collecting later
        /// errors from LogToRunInLogfile and LogFailedToRunInLogfile.
        /// </summary>
        private MessageListForm _errorMessagesForm;
        /// <summary>
        /// RunIn rows that could not be written, kept in the order they occurred.
        /// LogFailedToRunInLogfile writes them first and clears the list only after a successful
        /// flush.
        /// </summary>
        private List<IEnumerable<string>> _failedLogs = new List<IEnumerable<string>>();

        #region ColumnsNames
        // In case an additional column is added make sure to handle the name in the "radGridViewMain_CellFormatting" method.

        // There's a short description after every row where "1" means normal device
        readonly string[] ColumnsNamesNormal = new[]    // 1
                                        {
                                            ResourcesGlobal.ColumnState,
                                            ResourcesGlobal.ColumnBasicConfigurator,  // 1
                                            ResourcesGlobal.ColumnMoveToDeviceList,// 1
                                            ResourcesGlobal.ColumnActiveMacAddress,  // 1
                                            ResourcesGlobal.ColumnIpAdress,   // 1
                                            ResourcesGlobal.ColumnIPv6Address,
                                            ResourcesGlobal.ColumnIPv6LinkLocalAddress,
                                            ResourcesGlobal.ColumnName,
                                            ResourcesGlobal.ColumnLocation,
                                            ResourcesGlobal.ColumnDescription,
                                            ResourcesGlobal.ColumnType,   // 1
                                            ResourcesGlobal.ColumnMgmtFw,                // 1
                                            ResourcesGlobal.ColumnMgmtHw,                // 1
                                            ResourcesGlobal.ColumnUptime,// 1
                                            ResourcesGlobal.ColumnLastSeen       
                                        };
        /// <summary>
        /// Columns written by BtnSaveCsvClick, in this order. Each name, stripped of special
        /// characters, is looked up as a grid column. All 20 of them are in ColumnsNamesSWUpdate,
        /// which is the grid layout whenever the save button is visible.
        /// </summary>
        readonly string[] ColumnsNamesKlimaTest = new[]    // 1
                                        {
                                            ResourcesGlobal.ColumnFWRequestType,    // KLIMATEST
                                            ResourcesGlobal.ColumnOrder,  // KLIMATEST
                                            ResourcesGlobal.ColumnErzNr,    // KLIMATEST
                                            ResourcesGlobal.ColumnLfdNr,     // KLIMATEST
                                            ResourcesGlobal.ColumnActiveMacAddress,  // 1
                                            ResourcesGlobal.ColumnIpAdress,   // 1
                                            ResourcesGlobal.ColumnName,
                                            ResourcesGlobal.ColumnDescription,
                                            ResourcesGlobal.ColumnType,   // 1
                                            ResourcesGlobal.ColumnMgmtFw,                // 1
                                            ResourcesGlobal.ColumnMgmtHw,                // 1
                                            ResourcesGlobal.ColumnUptime,// 1
                                            ResourcesGlobal.ColumnLastSeen, // 1
                                            ResourcesGlobal.ColumnReboots,  // KLIMATEST
                                            ResourcesGlobal.ColumnNotSeen,  // KLIMATEST
                                            ResourcesGlobal.ColumnTotalErr,  // KLIMATEST
                                            ResourcesGlobal.ColumnTemp,  // KLIMATEST
                                            ResourcesGlobal.ColumnTempMin,  // KLIMATEST
                                            ResourcesGlobal.ColumnTempMax,  // KLIMATEST
                                            ResourcesGlobal.ColumnNextMacAddress  // KLIMATEST
                                        };
        /// <summary>
        /// Grid layout in climate-test mode, 22 columns. It has no command columns, so the Basic
        /// Configurator and Move buttons and their click handlers exist only in normal mode.
        /// </summary>
        readonly string[] ColumnsNamesSWUpdate = new[]
                                       {
                                           ResourcesGlobal.ColumnOrder,  // KLIMATEST
                                           ResourcesGlobal.ColumnFWRequestType,
                                           ResourcesGlobal.ColumnFWFamilie,
                                           ResourcesGlobal.ColumnLinuxFWUpdate,// 1
                                           ResourcesGlobal.ColumnErzNr,    // KLIMATEST
                                           ResourcesGlobal.ColumnLfdNr,     // KLIMATEST
                                           ResourcesGlobal.ColumnActiveMacAddress,  // 1
                                           ResourcesGlobal.ColumnIpAdress,   // 1
                                           ResourcesGlobal.ColumnName,
                                           ResourcesGlobal.ColumnDescription,
                                           ResourcesGlobal.ColumnType,   // 1
                                           ResourcesGlobal.ColumnMgmtFw,                // 1
                                           ResourcesGlobal.ColumnMgmtHw,                // 1
                                           ResourcesGlobal.ColumnUptime,// 1
                                           ResourcesGlobal.ColumnLastSeen, // 1
                                           ResourcesGlobal.ColumnReboots,  // KLIMATEST
                                           ResourcesGlobal.ColumnNotSeen,  // KLIMATEST
                                           ResourcesGlobal.ColumnTotalErr,  // KLIMATEST
                                           ResourcesGlobal.ColumnTemp,  // KLIMATEST
                                           ResourcesGlobal.ColumnTempMin,  // KLIMATEST
                                           ResourcesGlobal.ColumnTempMax,  // KLIMATEST
                                           ResourcesGlobal.ColumnNextMacAddress  // KLIMATEST
                                       };

        /// <summary>Columns used for logging (for RunIn)</summary>
        readonly string[] ColumnsNamesKlimaTestOld = new[]
                                        {
                                            ResourcesGlobal.ColumnActiveMacAddress,  // 1
                                            ResourcesGlobal.ColumnIpAdress,   // 1
                                            ResourcesGlobal.ColumnName,
                                            ResourcesGlobal.ColumnDescription,
                                            ResourcesGlobal.ColumnType,   // 1
                                            ResourcesGlobal.ColumnMgmtFw,                // 1
                                            ResourcesGlobal.ColumnMgmtHw,                // 1
                                            ResourcesGlobal.ColumnUptime,// 1
                                            ResourcesGlobal.ColumnLastSeen, // 1
                                            ResourcesGlobal.ColumnReboots,  // KLIMATEST
                                            ResourcesGlobal.ColumnNotSeen,  // KLIMATEST
                                            ResourcesGlobal.ColumnTotalErr,  // KLIMATEST
                                            ResourcesGlobal.ColumnErzNr,    // KLIMATEST
                                            ResourcesGlobal.ColumnLfdNr,     // KLIMATEST
                                            ResourcesGlobal.ColumnTemp,
                                            ResourcesGlobal.ColumnTempMin,  // KLIMATEST
                                            ResourcesGlobal.ColumnTempMax,  // KLIMATEST
                                            ResourcesGlobal.ColumnNextMacAddress,
                                            ResourcesGlobal.ColumnOrder
                                        };
    #endregion

        /// <summary>
        /// Set after the first row arrives, when the columns are autosized once to fit real data.
        /// </summary>
        private bool _autoSizeDone = false;
        private NetworkDevice _interfaceToSend;
        /// <summary>
        /// Digit count of int.MaxValue, which is 10.
        /// </summary>
        private readonly int _integerPadding = int.MaxValue.ToString(CultureInfo.InvariantCulture).Length;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Digit count of uint.MaxValue, which is also 10.
        /// </summary>
        private readonly int _unsignedIntegerPadding = uint.MaxValue.ToString(CultureInfo.InvariantCulture).Length;
        private BackgroundWorker backgroundWorker_AutoConfig;
        /// <summary>
        /// Checks the bound rows for repeated LfdNr values after each discovery round. It is reset
        /// on load and on Clear List, and disposed with the form.
        /// </summary>
        private KlimatestDoubleLfdNrCheck _doubleLfdNrCheck = new KlimatestDoubleLfdNrCheck();
        /// <summary>
        /// Raised by NscmUDPClient_OnDataReceived for every accepted packet. The constructor
        /// subscribes the event-args overload of AddSwitch2Grid.
        /// </summary>
        private EventHandler<UdpLifePacketResponseEventArgs> _layer2DataReceived;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelKlimaTest;
        private System.Windows.Forms.Label labelDiscoveredDevices;
        private System.Windows.Forms.Label labelStatusAutoDiscover;
        private System.Windows.Forms.CheckBox cb_IgnoreSwitches;
        private System.Windows.Forms.Button btn_ClearList;
        private System.Windows.Forms.Panel panelDiscoverLifePakets;
        private NORVIDOR.gui.common.DragAndDropGrid gridDiscoverLifePakets;
        private System.Windows.Forms.Label labelWatingSwitches;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Open_Autoconfig_Log;
        private System.Windows.Forms.Button btn_Setup_Autoconfig;
        private System.Windows.Forms.Button btn_Start_Auto_Config;
        private System.Windows.Forms.Button btn_UpdateAllSwitches;
        private System.Windows.Forms.Button btn_reset_all_switches;
        private System.Windows.Forms.Button buttonStopContinue;
        private System.Windows.Forms.CheckBox checkBoxRunInLogging;
        private System.Windows.Forms.Button btn_MoveAll;
        private System.Windows.Forms.Button btn_SaveCSV;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_RebootAllSwitches;
        private System.Windows.Forms.Button btn_RebootSelectedSwitch;
        private System.Windows.Forms.Button btn_ResetAllDebugCounters;
        private System.Windows.Forms.Label labelRedInfo;
        private System.Windows.Forms.Label labelStatusAutoConfig;
        /// <summary>
        /// Lowest chain Order among timed-out devices, recomputed by UpdateLastSeenIndex before
        /// each CheckLastSeen pass; int.MaxValue means no chained device is timed out.
        /// UpdateNotSeen compares against it to tell the first missing device from those behind it.
        /// </summary>
        private int _smallestNotSeenOrder = int.MaxValue;
        private System.Windows.Forms.Button btn_UpdateSelectedSwitches;
        private System.Windows.Forms.Label lbl_TimeOfDay;
        private Timer timer_TimeOfDay;
        private System.Windows.Forms.Button btn_cancelUpdate;


        #region constructor

        /// <param name="mainForm"></param>
        /// <param name="norvoNia"></param>
        /// <param name="klimaTest">Check for Klimatest.</param>
        /// <param name="interfaceToSend">Network interface to send broadcast. If interface is null, all (valid) interfaces are used.</param>
        public DiscoverLifePakets(Main mainForm, ref NORVIDOR.common.NorvoNia norvoNia, bool klimaTest, NetworkDevice interfaceToSend)
        {
            // Creates the controls and background workers. Every later line reads or changes them,
            // so this must run first.
            InitializeComponent();

            this._interfaceToSend = interfaceToSend;
            if (this._interfaceToSend != null)
            {
                // The title joins the interface address, the designer title and the tool name with
                // " - ", so windows for different interfaces can be told apart.
                this.Text = String.Format(" {0} - {1} - {2}", this._interfaceToSend.IPAddress, this.Text, Resources.ToolName);
            }
            else
            {
                this.Text = String.Format(" All interfaces - {0} - {1}", this.Text, Resources.ToolName);
            }
            this.Icon = Resources.StandardIcon;
            this.mainForm = mainForm;
            this.norvoNia = norvoNia;

            // Must be set before SetUpForStandardOrKlimaTest, which chooses the columns from it.
            this.KlimaTest = klimaTest;
            // The climate test always works with IPv4 addresses, whatever is configured.
            if (this.KlimaTest)
            {
                this._ipVersion = Internet_Protocol_Version_Values.V4;
            }
            else
            {
                this._ipVersion = norvoNia.managerInternetProtocolVersion;
            }

            // Grid options are applied before the next call adds the columns.
            SetUpDataGrid();
            
            SetUpForStandardOrKlimaTest();

            // used for comparing with Main.cs devices for devicelist
            this.SwitchListForDiscovery = new SortedList<string, SwitchlistObject>();

            // The grid is bound to this instance, so adding or removing items here adds or removes
            // grid rows.
            this._switchListDiscoveryViewModels = new BindingList<SwitchListDiscoveryViewModel>();
            this.gridDiscoverLifePakets.DataSource = this._switchListDiscoveryViewModels;

            btn_MoveAll.Enabled = false;

            // The field is already false, so the setter does nothing and the button keeps its
            // designer text "Stop Autodiscover".
            this.StopBroadcast = false;

            // Seeds the round timer. The discovery worker resets it again at the start of each
            // round.
            this._lastTimeAddOrUpdateGrid = DateTime.Now;

            this.delegateAddSwitch2Grid = new DelegateAddSwitch2Grid(this.AddSwitch2Grid);
            this.delegateClose = new DelegateClose(Close);

            // The listener uses the configured protocol version, even in climate-test mode where
            // the grid forces IPv4.
            this.nscmUDPClient = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), this.norvoNia.managerInternetProtocolVersion);
            // Every packet reaches NscmUDPClient_OnDataReceived, which drops it unless the current
            // listener token is live.
            this.nscmUDPClient.DataReceived += NscmUDPClient_OnDataReceived;

            //Schreibt die empfangen Pakete 
            this._layer2DataReceived += this.AddSwitch2Grid;

            // The label text holds format placeholders. They are filled with the accepted address
            // pattern and the fixed IP address, matching the filter applied in AddOrUpdateGridRow.
            if (this.KlimaTest)
            {
                this.labelRedInfo.Visible = false;
                this.labelKlimaTest.Visible = true;
                this.labelKlimaTest.Text = String.Format(this.labelKlimaTest.Text, "0.0.0.0/192.x.x.x", Resources.FixedIPAddress);
            }

            this._loggingInformation = new Dictionary<string, DiscoverLifePaketLogInfo>();

            // Stays disabled until btn_Setup_Autoconfig_Click produces an address list.
            this.btn_Start_Auto_Config.Enabled = false;
            // Used by WriteBasicConfigToDevice to send read and write requests. Its network
            // interface is set again before each write.
            this._basicConfigurator = new RalreTra.Controller.Configuration.BasicConfigurator();
        }

        /// <summary>
        /// Applies grid options and hooks the formatting and context-menu handlers. It is called
        /// once from the constructor; a second call would attach the handlers twice.
        /// </summary>
        private void SetUpDataGrid()
        {
            this.gridDiscoverLifePakets.SetDefaultSettings();
            this.gridDiscoverLifePakets.EnableFastScrolling = true;
            this.gridDiscoverLifePakets.ShowFilteringRow = true;
            this.gridDiscoverLifePakets.SetDragNDrop(false);
            // Replaces the designer value true. Each text column is instead made read-only on its
            // own in SetUpForStandardOrKlimaTest.
            this.gridDiscoverLifePakets.ReadOnly = false;
            this.gridDiscoverLifePakets.EnableFitLastColumnToMaxWidth(false);
            this.gridDiscoverLifePakets.AllowColumnReorder = true;
            this.gridDiscoverLifePakets.AllowSearchRow = false;
            this.gridDiscoverLifePakets.MasterTemplate.EnableSorting = true;
            // Sorting is delegated to DiscoveryRecordComparer, which receives the grid.
            this.gridDiscoverLifePakets.MasterTemplate.SortComparer = new NORVIDOR.gui.Main.StandAloneDiscovery.DiscoveryRecordComparer(gridDiscoverLifePakets);

            this.gridDiscoverLifePakets.MultiSelect = true;

            // Replaces the designer's Fill mode, so columns keep their own widths instead of
            // sharing the grid width.
            this.gridDiscoverLifePakets.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;
            this.gridDiscoverLifePakets.AutoSizeGridViewColumns(true);

            this.gridDiscoverLifePakets.EnableAlternatingRowColor = true;
            this.gridDiscoverLifePakets.EnableGrouping = true;
            this.gridDiscoverLifePakets.ShowGroupPanel = true;
            // Rows added by incoming packets do not take the selection, which the reboot and
            // update buttons for selected switches read.
            this.gridDiscoverLifePakets.MasterTemplate.SelectLastAddedRow = false;

            this.gridDiscoverLifePakets.EnableSorting = true;

            this.gridDiscoverLifePakets.CellFormatting += this.radGridViewMain_CellFormatting;
            this.gridDiscoverLifePakets.ContextMenuOpening += this.radGridViewMain_ContextMenuOpening;
        }

        /// <summary>
        /// Adds the columns for the current mode and a default ascending sort. The sort is by Order
        /// in climate-test mode and by active MAC address otherwise.
        /// </summary>
        private void SetUpForStandardOrKlimaTest()
        {
            // The climate test shows the firmware-update column set. ColumnsNamesKlimaTest is used
            // only for CSV export, and ColumnsNamesKlimaTestOld only for the RunIn log.
            var columnNames = this.KlimaTest ? ColumnsNamesSWUpdate : ColumnsNamesNormal;

            this.gridDiscoverLifePakets.SortDescriptors.Clear();
            // The sort descriptor is registered before the columns exist. The MAC column name has
            // its spaces removed to match the column name built below.
            this.gridDiscoverLifePakets.SortDescriptors.Add(
                (this.KlimaTest ? ResourcesGlobal.ColumnOrder : ResourcesGlobal.ColumnActiveMacAddress.Replace(" ", String.Empty)),
                System.ComponentModel.ListSortDirection.Ascending);

            // Add columns to grid.
            foreach (var column in columnNames)
            {
                // we need to use special columns with buttons
                if (column == ResourcesGlobal.ColumnBasicConfigurator)
                {
                    // The grid passes the clicked command cell as sender to CommandCellClick, and
                    // each handler uses it to find the row.
                    GridViewCommandColumn buttonColumn = new GridViewCommandColumn();
                    buttonColumn.Name = Converter.GetColumnNameWithoutSpecialChars(column);
                    buttonColumn.HeaderText = ResourcesGlobal.ColumnBasicConfigurator;
                    // Each command column adds its own handler to the shared CommandCellClick
                    // event. Every handler must check the column name of the clicked cell.
                    this.gridDiscoverLifePakets.CommandCellClick += this.ButtonBasicConfiguratorClick;
                    this.gridDiscoverLifePakets.Columns.Add(buttonColumn);
                }
                else if (column == ResourcesGlobal.ColumnMoveToDeviceList)
                {
                    GridViewCommandColumn buttonColumn = new GridViewCommandColumn();
                    buttonColumn.Name = Converter.GetColumnNameWithoutSpecialChars(column);
                    buttonColumn.HeaderText = ResourcesGlobal.ColumnMoveToDeviceList;
                    this.gridDiscoverLifePakets.CommandCellClick += this.ButtonMoveToDeviceListClick;
                    this.gridDiscoverLifePakets.Columns.Add(buttonColumn);
                }
                else
                {
                    // The stripped name is the bound field name, so it must equal a property of
                    // SwitchListDiscoveryViewModel. The header keeps the readable text without
                    // line breaks.
                    var gridDataColumn = new GridViewTextBoxColumn(Converter.GetColumnNameWithoutSpecialChars(column));
                    gridDataColumn.HeaderText = Converter.GetColumnNameWithoutLfAndCr(column);
                    gridDataColumn.Name = Converter.GetColumnNameWithoutSpecialChars(column);
                    gridDataColumn.ReadOnly = true;
                    this.gridDiscoverLifePakets.Columns.Add(gridDataColumn);
                }
            }
        }

        /// <summary>If user clicks on "Basic Configurator" on a device, the basic configurator is started with the devices mac address.</summary>
        private void ButtonBasicConfiguratorClick(object sender, EventArgs e)
        {
            GridCommandCellElement cell = sender as GridCommandCellElement;
            // Cells without bound data, such as those of group rows, are ignored.
            if (cell == null || cell.RowInfo == null || cell.RowInfo.DataBoundItem == null) { return; }
            // Clicks on the other command column also reach this handler through the shared grid
            // event, and they are filtered out here.
            if (cell.ColumnInfo == null || cell.ColumnInfo.Name != Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnBasicConfigurator)) { return; }

            var switchListDiscoveryViewModel = cell.RowInfo.DataBoundItem as SwitchListDiscoveryViewModel;
            if (switchListDiscoveryViewModel == null) { return; }

            // The indexer throws if the MAC address is no longer in the discovery list, so the
            // null check below does not catch a missing key.
            var switchlistObject = this.SwitchListForDiscovery[switchListDiscoveryViewModel.GetMACAddressWithoutMC()];
            if (switchlistObject == null) { return; }

            // Manual configuration of a device without an address is blocked while
            // autoconfiguration may be writing to it.
            if (this.StartAutoConfig && Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(this._ipVersion)))
            {
                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorAutoConfigBasicConfigNotAllowed);
                return;
            }

            // A device reporting an empty description gets a not-supported warning instead of the
            // configurator.
            if (switchlistObject.SwitchDescription == String.Empty)
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorNotSupportedV330);
                return; 
            }
            
            // Discovery is paused while the modal configurator is open and restarted once it
            // closes.
            StopDiscover();

            // The configurator is given the device's MAC address and the shared settings object.
            var nexConMainForm = new NORVIDOR.gui.BasicConfigurator.NexConMainForm(norvoNia);
            nexConMainForm.Macadress = switchlistObject.MacAddress;
            nexConMainForm.ShowDialog(this); // won't come back until closing the window

            // when we're here, the window was closed. Restart discover.
            RestartDiscover();
        }

        #endregion constructor

        #region private Methods

        /// <summary>
        /// Sets up the mode-specific controls and then starts discovery. It runs once, when the
        /// form is first shown.
        /// </summary>
        private void DiscoverLifePaketsLoad(object sender, EventArgs e)
        {
            this.btn_MoveAll.Visible = !this.KlimaTest;
            this.cb_IgnoreSwitches.Visible = !this.KlimaTest;
            this.labelStatusAutoConfig.Visible = !this.KlimaTest;
            this.btn_Setup_Autoconfig.Visible = !this.KlimaTest;
            this.btn_Start_Auto_Config.Visible = !this.KlimaTest;
            this.btn_Open_Autoconfig_Log.Visible = !this.KlimaTest;
            this.btn_ResetAllDebugCounters.Visible = this.KlimaTest;
            this.btn_RebootSelectedSwitch.Visible = this.KlimaTest;
            this.btn_RebootAllSwitches.Visible = this.KlimaTest;
            this.btn_UpdateAllSwitches.Visible = this.KlimaTest;
            this.btn_UpdateSelectedSwitches.Visible = this.KlimaTest;
            this.btn_cancelUpdate.Visible = this.KlimaTest;
            this.btn_SaveCSV.Visible = this.KlimaTest;
            this.checkBoxRunInLogging.Visible = this.KlimaTest;
            this.btn_reset_all_switches.Visible = this.KlimaTest;
            this.lbl_TimeOfDay.Visible = this.KlimaTest;
            // The designer enables the timer, so normal mode turns it off here and climate-test
            // mode starts it explicitly.
            this.timer_TimeOfDay.Enabled = this.KlimaTest;
            if (this.KlimaTest)
            {
                this.timer_TimeOfDay.Start();
            }

            DisplayWaitingLabel();
            // The listener must be running before the first broadcast, or early replies would be
            // lost. DiscoverThread spins until the thread is alive.
            DiscoverThread();
            SendUDPRequestLifePaket();

            // Restores the last saved window state and size. currentWindowState tracks the last
            // state that was not minimized.
            if (this.norvoNia.saveWindowSize)
            {
                this.WindowState = this.norvoNia.discoverLifePaketWinMaximize ? FormWindowState.Maximized : FormWindowState.Normal;
                this.currentWindowState = this.WindowState;
                this.Size = UtilFuncs.String2Size(this.norvoNia.discoverLifePaketWinSize);
            }

            // Hides the status label again after the visibility line above; StartAutoBaseConfig
            // shows it when a run starts.
            this.labelStatusAutoConfig.Visible = false;
            // Starts the repeated-LfdNr check from a clean state for this window.
            this._doubleLfdNrCheck.Reset();
        }

        /// <summary>
        /// Ticks every 1000 ms per the designer and shows the local time as HH:mm:ss.
        /// </summary>
        private void Timer_TimeOfDay_Tick(object sender, EventArgs e)
        {
            this.lbl_TimeOfDay.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void ButtonMoveToDeviceListClick(object sender, EventArgs e)
        {
            // This ButtonClick fires also on ROW CLICK. :(
            // Therefore we need to test, if the click was on a button.
            // The parameter comes from the event and is the clicked cell.

            GridCommandCellElement clickedCell =  sender as GridCommandCellElement;
            // Null checks cover group rows and header cells, which have no bound view model.
            if (clickedCell == null || clickedCell.RowInfo == null || clickedCell.RowInfo.DataBoundItem == null) { return; }
            // The shared CommandCellClick event also fires for the Basic Configurator column, so
            // clicks on any other column stop here.
            if (clickedCell.ColumnInfo == null || clickedCell.ColumnInfo.Name != Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnMoveToDeviceList)) { return; }
            
            var switchListDiscoveryViewModel = clickedCell.RowInfo.DataBoundItem as SwitchListDiscoveryViewModel;
            if (switchListDiscoveryViewModel == null) { return; }

            var switchlistObject = this.SwitchListForDiscovery[switchListDiscoveryViewModel.GetMACAddressWithoutMC()];
            if (switchlistObject == null) { return; }

            // A device whose IPv4 or IPv6 address is already a key of the main list is refused
            // with a warning that names that address.
            if (this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetwork).ToString()))
            {
                MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorDeviceXYZInDeviceListIPv4, switchlistObject.IPAddressVX(AddressFamily.InterNetwork).ToString()));
                return;
            }

            if (this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6).ToString()))
            {
                MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorDeviceXYZInDeviceListIPv6, switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6).ToString()));
                return;
            }

            try
            {
                var keepMacAddresses = false;
                // A main-list device matches when its DeviceMacAdress or MacAddress equals the
                // discovered one. Each side is compared only when the discovered value is a valid
                // MAC. With no match, FirstOrDefault yields the default pair, whose Value is null.
                SwitchlistObject existingDevice = switchListFromMain.Where(i => (Checks.IsMacAddress(switchlistObject.DeviceMacAdress) && Checks.MACAdressesIdentical(i.Value.DeviceMacAdress, switchlistObject.DeviceMacAdress)) || (Checks.IsMacAddress(switchlistObject.MacAddress) && Checks.MACAdressesIdentical(i.Value.MacAddress, switchlistObject.MacAddress))).FirstOrDefault().Value;
                if (existingDevice != null) 
                {
                    // Both branches yield DeviceMacAdress, so the comparison does not change the
                    // result.
                    var existingMacAddress = (Checks.MACAdressesIdentical(existingDevice.MacAddress, switchlistObject.MacAddress)) ? existingDevice.DeviceMacAdress : existingDevice.DeviceMacAdress;
                    var addDeviceQuestionResult = AddDeviceQuestion.ShowDialog(new AddDeviceQuestionParams
                    {
                        IPAddressNew = switchlistObject.IPAddressVX(this._ipVersion).ToString(),
                        IPAddressOld = existingDevice.IPAddressVX(this._ipVersion).ToString(),
                        MACAddress = existingMacAddress
                    });
                    // Only "Replace" continues. Any other answer aborts the move. Replace also
                    // keeps the existing MAC addresses in the main list.
                    switch (addDeviceQuestionResult)
                        {
                        case AddDeviceQuestionResult.Replace:
                            keepMacAddresses = true;
                            break;
                        default:
                            return;
                    }
                }

                // avoid storing the ":MC" last characters of the MAC Address
                string macAddress = switchlistObject.MacAddress; // for removing from rglMain
                // The ":MC" suffix is added when MacState is 1. The unsuffixed address is kept in
                // macAddress so the discovery entry can still be removed by its key.
                if (switchlistObject.MacState == 1 && switchlistObject.MacAddress.EndsWith(":MC") == false)
                {
                    switchlistObject.MacAddress += ":MC";
                }

                // The third to fifth arguments depend on whether the user chose to replace an
                // existing entry with the same MAC address.
                var result = this.mainForm.AddOrUpdateSwitch(switchlistObject, true, !keepMacAddresses, keepMacAddresses, keepMacAddresses);
                this.mainForm.MarkGridHasChanges();

                // A NotAdded result leaves the row in the discovery grid.
                if (result == Main.AddOrUpdateSwitchState.NotAdded)
                {
                    MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningMoveToDeviceList);
                }
                else
                {
                    // Removal uses the address saved before the ":MC" suffix was appended,
                    // converted to the dictionary key form.
                    if (this.SwitchListForDiscovery.ContainsKey(Converter.MacAddrWithoutMC(macAddress)))
                    {
                        this.SwitchListForDiscovery.Remove(Converter.MacAddrWithoutMC(macAddress));
                    }
                    // The row leaves both collections so the grid and SwitchListForDiscovery stay
                    // in step.
                    this._switchListDiscoveryViewModels.Remove(switchListDiscoveryViewModel);
                    if (this.SwitchListForDiscovery.Count == 0)
                    {
                        btn_MoveAll.Enabled = false;
                        btn_ClearList.Enabled = false;
                    }
                    this.gridDiscoverLifePakets.ClearSelection();

                    // With the last row gone, the waiting label reappears.
                    DisplayWaitingLabel();
                    UpdateDeviceCount();
                }
            }
            catch (Exception ex)
            {
                // Exceptions inside the try block are shown in a message box and logged, not
                // rethrown.
                MessageBoxes.ShowError(String.Format("MoveToDeviceList failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace));
                Logger.Error("[DiscoverLifePakets]ButtonMoveToDeviceListClick failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the overlay label only while the grid is empty, with the running or stopped text
        /// chosen by StopBroadcast. BringToFront places it above the grid panel.
        /// </summary>
        private void DisplayWaitingLabel()
        {
            if (this._switchListDiscoveryViewModels.Count == 0)
            {
                this.labelWatingSwitches.Text = StopBroadcast ? ResourcesGlobal.TextAutodiscoverStoppedStatus : ResourcesGlobal.TextAutodiscoverRunningStatus;
                this.labelWatingSwitches.Visible = true;
                this.labelWatingSwitches.BringToFront();
            }
            else
            {
                this.labelWatingSwitches.Visible = false;
            }
        }

        /// <summary>
        /// Runs before the form closes. If the user declines in climate-test mode, e.Cancel keeps
        /// the window open and nothing is stopped.
        /// </summary>
        private void DiscoverLifePaketsFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the climate test needs confirmation. Pending log rows are written before
            // discovery stops.
            if (this.KlimaTest)
            {
                var result = MessageBox.Show(this, ResourcesMessageBox.mbtQuestionCloseKlimaTest, ResourcesGlobal.Text_CloseKlimaTest, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }

                timer_TimeOfDay.Stop();

                LogFailedToRunInLogfile();
            }

            StopDiscover();

            this.StopBroadcast = true;
            this.backgroundWorker_AutoDiscover.CancelAsync();

            // Autoconfiguration is cancelled as well. Its worker sees the request only at the top
            // of its loop, so it finishes its current pass and sleep first.
            this.StartAutoConfig = false;
            this.backgroundWorker_AutoConfig.CancelAsync();
        }

        /// <summary>
        /// Removes a device from both the dictionary and the bound list, and does nothing when the
        /// dictionary has no entry for it. A MAC carrying ":MC" is stripped for both lookups.
        /// </summary>
        private void RemoveSwitch(string macAddress)
        {
            if (this.SwitchListForDiscovery.ContainsKey(Converter.MacAddrWithoutMC(macAddress)))
            {
                // remove device from grid list
                this.SwitchListForDiscovery.Remove(Converter.MacAddrWithoutMC(macAddress));
                var viewModel = _switchListDiscoveryViewModels.FirstOrDefault(m => m.GetMACAddressWithoutMC() == Converter.MacAddrWithoutMC(macAddress));
                if (viewModel != null) { _switchListDiscoveryViewModels.Remove(viewModel); }
                if (this.SwitchListForDiscovery.Count == 0)
                {
                    btn_MoveAll.Enabled = false;
                    btn_ClearList.Enabled = false;
                }

                UpdateDeviceCount();
            }
        }

        /// <summary>
        /// Remembers the window state and, if enabled, saves the maximized state and size into the
        /// settings object. Any exception here is ignored.
        /// </summary>
        private void DiscoverLifePaketsSizeChanged(object sender, EventArgs e)
        {
            //wenn minimiert, nicht merken.
            try
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.currentWindowState = this.WindowState;
                }

                if (this.norvoNia.saveWindowSize)
                {
                    this.norvoNia.discoverLifePaketWinMaximize = WindowState == FormWindowState.Maximized;
                    this.norvoNia.discoverLifePaketWinSize = UtilFuncs.Size2String(Size);
                }
            }
            catch
            {
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts StartDiscover on a new named thread that carries the caller's UI culture, so
        /// resource texts on that thread use the same language.
        /// </summary>
        private void DiscoverThread()
        {
            this.ListenThread = new Thread(this.StartDiscover);
            this.ListenThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.ListenThread.Name = "DiscoverLifePakets Thread";
            this.ListenThread.Start();

            // wait until the thread is running
            do
            {
            } while (!this.ListenThread.IsAlive);
        }
        /// <summary>
        /// Created by StartDiscover on the listener thread, and cancelled, disposed and cleared by
        /// StopNscmUDPListener on the UI thread. NscmUDPClient_OnDataReceived accepts packets only
        /// while it exists and is not cancelled.
        /// </summary>
        CancellationTokenSource nscmUDPClientCancellationTokenSource;

        /// <summary>
        /// Body of the listener thread; the thread ends when the listener task ends.
        /// </summary>
        private void StartDiscover()
        {
            try
            {
                // A new source per start, so a restart after StopNscmUDPListener has a live token
                // again.
                nscmUDPClientCancellationTokenSource = new CancellationTokenSource();
                // Blocks this thread until the listener token is cancelled. Cancellation surfaces
                // as a TaskCanceledException wrapped in an AggregateException and is logged only
                // at debug level.
                this.nscmUDPClient.StartListenerLifePakets(nscmUDPClientCancellationTokenSource, _interfaceToSend).Wait();
            }
            catch (ThreadInterruptedException ex)
            {
                Logger.Debug("[DiscovelifePackets]Discover thread interrupted. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Debug("[DiscovelifePackets]Discover thread OperationCanceled. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
            }
            catch (AggregateException ex)
            {
                // The failure is logged as an error, with every inner exception in full, only if
                // some inner exception is not a task cancellation.
                if (ex.InnerExceptions.Any(t => !(t is System.Threading.Tasks.TaskCanceledException)))
                {
                    Logger.Error("[DiscovelifePackets]Discover thread failed (AggregateException).\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}", ex.Message, ex.Source, ex.StackTrace);
                    for (var i = 0; i < ex.InnerExceptions.Count; i++)
                    {
                        Logger.Error("\n-------------------------------------------------\n{0}", ex.InnerExceptions[i].ToString());
                    }
                }
                else
                {
                    Logger.Debug("[DiscovelifePackets]Discover thread TaskCanceld. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                // Any other exception counts as a failed start and is shown together with the
                // window title.
                Logger.Error("[DiscovelifePackets]StartDiscover failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
                MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorAutoDiscoverCantStart, Text.Trim()));
                // On an unexpected start failure the listener is stopped and the form is closed on
                // the UI thread.
                StopNscmUDPListener();
                Invoke((Delegate) this.delegateClose);
                Application.ExitThread();
            }
        }

        /// <summary>
        /// Stops listening and ends the broadcast loop. The worker's completion handler later
        /// replaces the red "cancelling" text with the stopped text and enables the Continue
        /// button.
        /// </summary>
        private void StopDiscover()
        {
            //Listen ausschalten.
            if (this.nscmUDPClient != null)
            {
                StopNscmUDPListener();
            }

            this.StopBroadcast = true;
            this.backgroundWorker_AutoDiscover.CancelAsync();
            this.labelStatusAutoDiscover.ForeColor = Color.Red;
            this.labelStatusAutoDiscover.Text = ResourcesGlobal.TextAutodiscoverCancelling;
            this.labelWatingSwitches.Text = ResourcesGlobal.TextAutodiscoverStoppedStatus;
        }

        /// <summary>
        /// Cancelling the token ends the listener task that StartDiscover waits on, so the listener
        /// thread returns.
        /// </summary>
        private void StopNscmUDPListener()
        {
            if (this.nscmUDPClientCancellationTokenSource != null)
            {
                // The source is set to null after disposal. This lets NscmUDPClient_OnDataReceived
                // and a second stop recognise the stopped state.
                this.nscmUDPClientCancellationTokenSource.Cancel();
                this.nscmUDPClientCancellationTokenSource.Dispose();
                this.nscmUDPClientCancellationTokenSource = null;
            }
        }

        /// <summary>
        /// Resumes discovery after StopDiscover. It is called from the Continue button, from Clear
        /// List and after the configurator closes.
        /// </summary>
        private void RestartDiscover()
        {
            // Setting false relabels the button to "Stop Autodiscover" but leaves its Enabled
            // state alone.
            StopBroadcast = false;
            
            this.labelWatingSwitches.Text = ResourcesGlobal.TextAutodiscoverRunningStatus;
            
            // Starts a new listener thread and token; the previous thread has ended or is ending
            // after its token was cancelled.
            DiscoverThread();
            // A round still in progress will send the next broadcast itself, so a second
            // broadcast start is skipped.
            if (this.backgroundWorker_AutoDiscover.IsBusy)
            {
                // The completion handler enables the button only in its stopped branch, which this
                // round will no longer take, so it is enabled here.
                this.buttonStopContinue.Enabled = true;
                return;
            }
            SendUDPRequestLifePaket();
        }

        #endregion private Methods

        #region public Methods

        /// <summary>
        /// Callback from nscmUDPClient for each life packet. It may run off the UI thread, which
        /// the AddSwitch2Grid handler deals with by marshalling.
        /// </summary>
        private void NscmUDPClient_OnDataReceived(UDP_Response_Life_Packet response)
        {
            // Packets arriving after StopNscmUDPListener has cancelled or cleared the token are
            // dropped. This keeps a stopped discovery from refilling the grid.
            if (nscmUDPClientCancellationTokenSource != null &&
                nscmUDPClientCancellationTokenSource.IsCancellationRequested == false)
            {
                this._layer2DataReceived?.Invoke(this, new UdpLifePacketResponseEventArgs(response));
            }
        }

        /// <summary>
        /// Group header cells get a menu with select and deselect items for the group's rows. Data
        /// cells get an extra "Autosize columns" item added to the default menu.
        /// </summary>
        private void radGridViewMain_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            if (e.ContextMenuProvider is GridGroupContentCellElement || e.ContextMenuProvider is GridGroupExpanderCellElement)
            {
                this.InitializeContextMenuForGroupHeader(e);
            }
            else if(e.ContextMenuProvider is GridDataCellElement)
            {
                // A new menu item is made on each opening, and the click handler is attached to
                // that new item.
                this._autosizeColumns = new RadMenuItem("Autosize columns");
                if (!e.ContextMenu.Items.Contains(this._autosizeColumns))
                {
                    this._autosizeColumns.Click += this.autosizeColumnsToolStripMenuItem_Click;
                    e.ContextMenu.Items.Add(this._autosizeColumns);
                }
            }
        }
        /// <summary>
        /// Recreated on each context-menu opening. Tag carries the group's child rows for the click
        /// handlers.
        /// </summary>
        private RadMenuItem _selectAllGroupItems;
        private RadMenuItem _deselectAllGroupItems;
        private RadMenuItem _autosizeColumns;

        /// <summary>
        /// Replaces the whole default menu of a group header with the two items. Nothing is added
        /// when the header row or its child rows cannot be found.
        /// </summary>
        private void InitializeContextMenuForGroupHeader(ContextMenuOpeningEventArgs e)
        {
            if (e == null || e.ContextMenu == null) { return; }

            e.ContextMenu.Items.Clear();

            GridGroupHeaderRowElement groupRowElement = GetGridGroupHeaderRowElement(e.ContextMenuProvider as Telerik.WinControls.RadElement);

            if (groupRowElement != null && groupRowElement.RowInfo != null &&
                groupRowElement.RowInfo.ChildRows != null)
            {

                this._selectAllGroupItems = new RadMenuItem(ResourcesGlobal.SelectAllGroupItemsText);
                this._selectAllGroupItems.Click += this.CheckAllGroupItemsOnClick;
                this._selectAllGroupItems.Tag = groupRowElement.RowInfo.ChildRows;

                this._deselectAllGroupItems = new RadMenuItem(ResourcesGlobal.DeselectAllGroupItemsText);
                this._deselectAllGroupItems.Click += this.UncheckAllGroupItemsOnClick;
                this._deselectAllGroupItems.Tag = groupRowElement.RowInfo.ChildRows;

                e.ContextMenu.Items.Add(this._selectAllGroupItems);
                e.ContextMenu.Items.Add(this._deselectAllGroupItems);
            }
        }

        /// <summary>
        /// Walks up the element's Parent chain and returns the first group header row element, or
        /// null when the top is reached.
        /// </summary>
        private static GridGroupHeaderRowElement GetGridGroupHeaderRowElement(Telerik.WinControls.RadElement cellElement)
        {
            while (cellElement != null)
            {
                var result = cellElement as GridGroupHeaderRowElement;
                if (result != null)
                {
                    return result;
                }

                cellElement = cellElement.Parent;
            }
            return null;
        }

        /// <summary>
        /// Deselects every data row of the group whose child rows were stored in the menu item's
        /// Tag.
        /// </summary>
        private void UncheckAllGroupItemsOnClick(object sender, EventArgs eventArgs)
        {
            RadMenuItem item = sender as RadMenuItem;
            if (item == null) { return; }

            GridViewChildRowCollection childRowCollection = item.Tag as GridViewChildRowCollection;
            this.CheckGroupRows(childRowCollection, false);
        }

        /// <summary>
        /// Selects every data row of the group stored in the menu item's Tag.
        /// </summary>
        private void CheckAllGroupItemsOnClick(object sender, EventArgs eventArgs)
        {
            RadMenuItem item = sender as RadMenuItem;
            if (item == null) { return; }

            GridViewChildRowCollection childRowCollection = item.Tag as GridViewChildRowCollection;
            this.CheckGroupRows(childRowCollection, true);
        }

        /// <summary>
        /// Checking here means selecting, which the reboot and update buttons for selected switches
        /// read. Nested group rows have no bound item but have children, so they are descended
        /// into; only data rows change.
        /// </summary>
        private void CheckGroupRows(IEnumerable<GridViewRowInfo> rows, bool check)
        {
            if (rows == null)
            {
                return;
            }
            foreach (GridViewRowInfo row in rows)
            {
                if (row.DataBoundItem == null && row.ChildRows != null && row.ChildRows.Count > 0)
                {
                    this.CheckGroupRows(row.ChildRows, check);
                }
                else
                {
                    row.IsSelected = check;
                }
            }
        }

        #region SwitchList

        /// <summary>
        /// Gefundenes Gerät in die lokale Switchliste übernehmen, und  de Grid-Anzeige aktualieren.
        /// </summary>
        /// <param name="switchlistObject">Zu übernehmednes Gerät</param>
        private void AddSwitch2Grid(SwitchlistObject switchlistObject)
        {
            // Packets come in on the listener thread and are marshalled to the UI thread. Once the
            // form is disposing, the call runs directly instead of invoking.
            if(!this.Disposing && !this.IsDisposed && this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the call.
                this.Invoke(new MethodInvoker(() =>
                {
                    AddSwitch2Grid(switchlistObject);
                }));
                return;
            }

            // The discovery list is keyed by MAC address without the ":MC" suffix, so both
            // spellings map to the same row.
            if (SwitchListForDiscovery.ContainsKey(Converter.MacAddrWithoutMC(switchlistObject.MacAddress)))
            {
                //Gerät schon vorhanden. Nötigenfalls Informationen an der Darstellung aktualisieren.
                //Zeile im Grid suchen.
                if (!SwitchListForDiscovery[Converter.MacAddrWithoutMC(switchlistObject.MacAddress)].Equals(switchlistObject))
                {
                    // A packet updates the row only when its object does not Equals the stored
                    // one. An equal packet leaves the row and _lastTimeAddOrUpdateGrid untouched.
                    SwitchListDiscoveryViewModel srec = _switchListDiscoveryViewModels.FirstOrDefault(m => m.GetMACAddressWithoutMC() == Converter.MacAddrWithoutMC(switchlistObject.MacAddress));

                    if (srec != null)
                    {
                        AddOrUpdateGridRow(srec, switchlistObject);
                    }
                }
                // The buttons are enabled even when nothing changed, since the list holds at least
                // this device.
                btn_MoveAll.Enabled = true;
                btn_ClearList.Enabled = true;
            }
            else
            {
                // check if fixed IP address or if IP address is not in device list                   
                if (switchlistObject.IpAddress == Resources.FixedIPAddress ||
                    cb_IgnoreSwitches.Checked == false ||
                    (cb_IgnoreSwitches.Checked == true && switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(this._ipVersion).ToString()) == false)
                    )
                {
                    // An unknown device gets a new row when it uses the fixed IP address, when
                    // "Don't discover Devices already in Device-List" is off, or when its address
                    // is not a main-list key. With the box checked, a device whose address is
                    // already in the main list gets no row.
                    SwitchListDiscoveryViewModel discoveryViewModel = new SwitchListDiscoveryViewModel();
                    AddOrUpdateGridRow(discoveryViewModel, switchlistObject);
                    btn_MoveAll.Enabled = true;
                    btn_ClearList.Enabled = true;
                }
            }
            // The waiting label hides once a row exists.
            DisplayWaitingLabel();
        }

        /// <summary>
        /// Event path for each accepted packet. It maps the packet to a SwitchlistObject and then
        /// applies the same add-or-update rules as the other overload.
        /// </summary>
        private void AddSwitch2Grid(object sender, UdpLifePacketResponseEventArgs e)
        {
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddSwitch2Grid(sender, e);
                }));
                return;
            }

            // Packets the mapper cannot turn into an object are dropped.
            SwitchlistObject switchlistObject = UdpResponse2SwitchObjMapper.ToSwitchObj(e.LifePacket);
            if (switchlistObject == null) { return; }

            if (SwitchListForDiscovery.ContainsKey(Converter.MacAddrWithoutMC(switchlistObject.MacAddress)))
            {
                //Gerät schon vorhanden. Nötigenfalls Informationen an der Darstellung aktualisieren.
                //Zeile im Grid suchen.
                if (!SwitchListForDiscovery[Converter.MacAddrWithoutMC(switchlistObject.MacAddress)].Equals(switchlistObject))
                {
                    // As in the other overload, an equal object skips the update.
                    SwitchListDiscoveryViewModel srec = _switchListDiscoveryViewModels.FirstOrDefault(m => m.GetMACAddressWithoutMC() == Converter.MacAddrWithoutMC(switchlistObject.MacAddress));

                    if (srec != null)
                    {

                        AddOrUpdateGridRow(srec, switchlistObject);
                    }
                }

                btn_MoveAll.Enabled = true;
                btn_ClearList.Enabled = true;
            }
            else
            {
                // check if fixed IP address or if IP address is not in device list                   
                if (switchlistObject.IpAddress == Resources.FixedIPAddress ||
                    cb_IgnoreSwitches.Checked == false ||
                    (cb_IgnoreSwitches.Checked == true && switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(this._ipVersion).ToString()) == false)
                    )
                {
                    SwitchListDiscoveryViewModel discoveryViewModel = new SwitchListDiscoveryViewModel();
                    AddOrUpdateGridRow(discoveryViewModel, switchlistObject);
                    btn_MoveAll.Enabled = true;
                    btn_ClearList.Enabled = true;
                }
            }



            DisplayWaitingLabel();

            // DoEvents keeps the window responsive while packets arrive one after another.
            Application.DoEvents();
        }

        /// <summary>
        /// Brings one row in line with a device object and is the only place rows are added. It
        /// filters by address in climate-test mode, keeps the dictionary and bound list in step,
        /// and derives state, counters and labels. It also triggers order recalculation and
        /// logging.
        /// </summary>
        private void AddOrUpdateGridRow(SwitchListDiscoveryViewModel switchListDiscoveryViewModel, SwitchlistObject switchlistObject)
        {
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddOrUpdateGridRow(switchListDiscoveryViewModel, switchlistObject);
                }));
                return;
            }


            bool firstOrderIsBeingSet = false;
            bool haveToCalculateOrder = false;

            if (this.KlimaTest && !switchlistObject.isFixedIpAddress && switchlistObject.IpAddress != "0.0.0.0" && !switchlistObject.IpAddress.StartsWith("192"))
            {
                RemoveSwitch(switchlistObject.MacAddress);
                return;
            }


            // A view model fresh from AddSwitch2Grid still has an empty ActiveMACAddress, which is
            // set further down, so this marks the first fill of a new row.
            if (switchListDiscoveryViewModel.ActiveMACAddress == string.Empty)
            {
                firstOrderIsBeingSet = true;
            }

            SwitchlistObject oldSwitchlistObject = null;

            switchlistObject.Check = true;

            if (!SwitchListForDiscovery.ContainsKey(Converter.MacAddrWithoutMC(switchlistObject.MacAddress)))
            {
                // The view model is filled before it is added, so the grid never shows a blank
                // row.
                switchListDiscoveryViewModel.UpdateFromSwitchListObject(switchlistObject, this._ipVersion);

                SwitchListForDiscovery.Add(Converter.MacAddrWithoutMC(switchlistObject.MacAddress), switchlistObject);
                _switchListDiscoveryViewModels.Add(switchListDiscoveryViewModel);
            }
            else
            {
                // For a known device the stored object is replaced. The previous object is kept in
                // oldSwitchlistObject for the reboot check below.
                oldSwitchlistObject = SwitchListForDiscovery[Converter.MacAddrWithoutMC(switchlistObject.MacAddress)];
                SwitchListForDiscovery[Converter.MacAddrWithoutMC(switchlistObject.MacAddress)] = switchlistObject;
                // A separate view model holds the previous state. Later reads of
                // "Previous...NextMACAddress" therefore see the NextMACAddress stored in this
                // view model before UpdateFromSwitchListObject overwrites it. This only works
                // because the snapshot is taken before the update call.
                var previousViewModel = new SwitchListDiscoveryViewModel();
                previousViewModel.UpdateFromSwitchListObject(oldSwitchlistObject, this._ipVersion);
                previousViewModel.NextMACAddress = switchListDiscoveryViewModel.NextMACAddress;
                switchListDiscoveryViewModel.PreviousSwitchListDiscoveryViewModel = previousViewModel;
                switchListDiscoveryViewModel.UpdateFromSwitchListObject(switchlistObject, this._ipVersion);
            }
            // State is chosen in this order: fixed IP, empty address (new device), duplicate
            // address, already in the main list, otherwise new device. For example, a valid
            // address that another MAC also reports gives Double IP even if the address is in the
            // main list.
            if (switchlistObject.IpAddress == Resources.FixedIPAddress)
            {
                switchListDiscoveryViewModel.State = "Fixed IP";
            }
            else if (Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(this._ipVersion)))
            {
                switchListDiscoveryViewModel.State = ResourcesGlobal.Text_New_Device;
            }
            else if (MarkDoubleIP(switchListDiscoveryViewModel))
            {
                switchListDiscoveryViewModel.State = ResourcesGlobal.Text_Double_IP;
            }
            else if (this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetwork).ToString()) ||
                this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6).ToString()))
            {
                switchListDiscoveryViewModel.State = ResourcesGlobal.Text_Already_in_Device_List;
            }
            else
            {
                switchListDiscoveryViewModel.State = ResourcesGlobal.Text_New_Device;
            }

            // While an update object exists, its status for this device overrides the status from
            // the packet.
            if (_linuxFirmwareUpdate != null)
            {
                var selected = _linuxFirmwareUpdate._actionList.FirstOrDefault(a => a.Value.MacAddress.ToUpper() == switchlistObject.MacAddress.ToUpper());
                if (selected.Value != null)
                {
                    switchlistObject.FirmwareUpdateStatus = selected.Value.FirmwareUpdateStatus;
                }
            }
            
            switchListDiscoveryViewModel.FWUploadStatus = switchlistObject.FirmwareUpdateStatus;
            // The displayed MAC gets the ":MC" suffix when MacState is 1 and the suffix is not
            // already there. This matches how the address is stored in the device list.
            switchListDiscoveryViewModel.ActiveMACAddress =
                switchlistObject.MacState == 1 && switchlistObject.MacAddress.ToUpper().EndsWith(":MC") == false
                    ? string.Format("{0}:MC", switchlistObject.MacAddress.ToUpper())
                    : switchlistObject.MacAddress.ToUpper();

            // A positive Order was set by an earlier CalculateOrder and is kept. Anything else
            // becomes -1, meaning the device is not placed in the chain. haveToCalculateOrder true
            // here means the row is already placed.
            if (switchListDiscoveryViewModel.Order > 0)
            {
                haveToCalculateOrder = true;
            }
            else
            {
                switchListDiscoveryViewModel.Order = -1;
            }

            // A type of -1 shows an empty cell instead of the number.
            if (switchlistObject.SwitchType == -1)
            {
                switchListDiscoveryViewModel.Type = string.Empty;
            }
            else
            {
            switchListDiscoveryViewModel.Type = switchlistObject.SwitchType.ToString();
            }

            if (switchlistObject.MgmtHWVersion == -1)
            {
                switchListDiscoveryViewModel.MgmtHW = string.Empty;
            }
            else
            {
            switchListDiscoveryViewModel.MgmtHW = switchlistObject.GetFullMgmtHWVersion();
            }

            // Reboots are tracked only when the Reboots column exists, which is the climate-test
            // layout.
            if (gridDiscoverLifePakets.Columns.Contains(Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnReboots)))
            {
                bool gotRebooted = false;
                int oldReboots = 0;
                if (switchListDiscoveryViewModel.Reboots > 0)
                {
                    oldReboots = switchListDiscoveryViewModel.Reboots;
                }

                // A reboot is detected when the reported uptime is lower than the uptime stored
                // for the same MAC address. For example, 5000 s followed by 12 s counts one
                // reboot. The first packet from a device has no previous object, so it can never
                // count as a reboot.
                if (oldSwitchlistObject != null && switchlistObject.SystemUptime < oldSwitchlistObject.SystemUptime)
                {
                    oldReboots++;
                    gotRebooted = true;
                }

                // An uptime of exactly 0 resets the reboot count to 0 instead of adding to it.
                switchListDiscoveryViewModel.Reboots = switchlistObject.SystemUptime == 0 ? 0 : oldReboots;
                // A detected reboot raises TotalErr and writes a RunIn log row.
                if (gotRebooted)
                {
                    UpdateTotalErr(switchListDiscoveryViewModel);
                    LogEvent("Device Reboot", switchListDiscoveryViewModel);
                }
            }

            // Negative counters are clamped to 0.
            if (switchListDiscoveryViewModel.NotSeen_Counter <= 0)
            {
                switchListDiscoveryViewModel.NotSeen_Counter = 0;
            }

            if (switchListDiscoveryViewModel.TotalErr <= 0)
            {
                switchListDiscoveryViewModel.TotalErr = 0;
            }

            // A missing ErzNr or LfdNr shows the not-supported text instead of an empty cell.
            if (string.IsNullOrEmpty(switchlistObject.ErzNr))
            {
                switchListDiscoveryViewModel.ErzNr = ResourcesGlobal.Text_Not_supported_by_FW;
            }
            else
            {
                switchListDiscoveryViewModel.ErzNr = switchlistObject.ErzNr;
            }

            if (string.IsNullOrEmpty(switchlistObject.LfdNr))
            {
                switchListDiscoveryViewModel.LfdNr = ResourcesGlobal.Text_Not_supported_by_FW;
            }
            else
            {
                switchListDiscoveryViewModel.LfdNr = switchlistObject.LfdNr;
            }

            // NextMACAddress is stored only in the climate-test layout, where it drives
            // CalculateOrder and the not-seen marking.
            if (gridDiscoverLifePakets.Columns.Contains(Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnNextMacAddress)))
            {
                if (switchlistObject.NextMacAddress == "00:00:00:00:00:00")
                {
                    switchListDiscoveryViewModel.NextMACAddress = ResourcesGlobal.Text_Not_supported_by_FW;
                }
                else
                {
                    switchListDiscoveryViewModel.NextMACAddress = switchlistObject.NextMacAddress;
                }

                // This block runs when the neighbour MAC held before this update differs from the
                // newly reported one, and the new one is not the all-zero placeholder. In that
                // case the chain order is recalculated and a possible neighbour change is
                // reported.
                if (switchListDiscoveryViewModel.PreviousSwitchListDiscoveryViewModel != null &&
                    switchlistObject != null && 
                    !string.IsNullOrEmpty(switchListDiscoveryViewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress) && 
                    switchListDiscoveryViewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress != switchlistObject.NextMacAddress &&
                    switchlistObject.NextMacAddress != "00:00:00:00:00:00")
                {
                    haveToCalculateOrder = false;
                    CheckforChangedNeighbors(switchlistObject, switchListDiscoveryViewModel);
                }
            }

            // FW_request_type codes 0 to 4 map to fixed German texts, and any other code shows the
            // not-supported text.
            if (gridDiscoverLifePakets.Columns.Contains(Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnFWRequestType)))
            {
                if (switchlistObject.FW_request_type == 0)
                {
                    switchListDiscoveryViewModel.FWRequestType = "Update nicht möglich";
                }
                else if (switchlistObject.FW_request_type == 1)
                {
                    switchListDiscoveryViewModel.FWRequestType = "Initiales Update mit Zufalls MAC";
                }
                else if (switchlistObject.FW_request_type == 2)
                {
                    switchListDiscoveryViewModel.FWRequestType = "Initiales Update mit EEPROM MAC";
                }
                else if (switchlistObject.FW_request_type == 3)
                {
                    switchListDiscoveryViewModel.FWRequestType = "Release Update mit EEPROM MAC";
                }
                else if (switchlistObject.FW_request_type == 4)
                {
                    switchListDiscoveryViewModel.FWRequestType = "Flashing Firmware";
                }
                else
                {
                    switchListDiscoveryViewModel.FWRequestType = ResourcesGlobal.Text_Not_supported_by_FW;
                }
            }

            if (!this._autoSizeDone)
            {
                this.gridDiscoverLifePakets.AutoSizeGridViewColumns(false);
                this._autoSizeDone = true;
            }

            UpdateDeviceCount();
            // Each row change pushes the end of the current discovery round back by 5 seconds, up
            // to the 10-second limit.
            this._lastTimeAddOrUpdateGrid = DateTime.Now;

            if (this.KlimaTest)
            {
                // Adds the packet's temperature to the device's history on every update.
                RememberLoggingInformation(switchListDiscoveryViewModel);

                // Order is recalculated on the first fill of a row (its ActiveMACAddress was
                // empty), or when the row had no positive Order yet. Order is also recalculated
                // when a neighbour change cleared the flag.
                if (firstOrderIsBeingSet || haveToCalculateOrder == false)
                {
                    CalculateOrder();
                }
            }

            // Tells the grid to redraw this row, which reruns radGridViewMain_CellFormatting for
            // its cells.
            RadGridViewHelper.UpdateRowInGrid(switchListDiscoveryViewModel, this.gridDiscoverLifePakets);
        }

        #endregion SwitchList

        #region  Event Handler

        /// <summary>
        /// Colours cells per column from the bound view model. The column names tested here are the
        /// stripped names made in SetUpForStandardOrKlimaTest, and any other column has its colour
        /// reset.
        /// </summary>
        private void radGridViewMain_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            SwitchListDiscoveryViewModel viewModel = e.Row.DataBoundItem as SwitchListDiscoveryViewModel;
            if (viewModel == null) { return; }

            // Climate-test mode right-aligns all cell text.
            if (this.KlimaTest)
            {
                e.CellElement.TextAlignment = ContentAlignment.MiddleRight;
            }

            string colName = e.CellElement.ColumnInfo.Name;
            // Follows the State priority from AddOrUpdateGridRow but tests the IPv4 text. The
            // colours are yellow for the fixed IP, green for empty or invalid addresses and new
            // devices, red for duplicates, and blue for devices already in the main list.
            if (colName == "State")
            {
                if (viewModel.IPv4Address == Resources.FixedIPAddress)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Yellow);
                }
                else if (Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv4Address))
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                }
                else if (MarkDoubleIP(viewModel))
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else if (this.switchListFromMain.ContainsKey(viewModel.IPv4Address) ||
                    this.switchListFromMain.ContainsKey(viewModel.IPv6Address))
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                }
                else
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                }
            }
            else if (colName == "Uptime")
            {
                // In the climate test a lower uptime than before is shown in red, because it means
                // a reboot.
                if (this.KlimaTest && viewModel.PreviousSwitchListDiscoveryViewModel != null)
                {
                    // The current uptime is compared with the uptime kept in the snapshot from the
                    // previous update.
                    if (viewModel.Uptime.CompareTo(viewModel.PreviousSwitchListDiscoveryViewModel.Uptime) < 0)
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                }
            }
            else if (colName == "LastSeen")
            {
                // IsLastSeenTimedOut decides the red LastSeen cell; CheckLastSeen uses the same
                // test for the counters.
                if (viewModel.IsLastSeenTimedOut())
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                }
            }
            else if (colName == "Reboots")
            {
                if (viewModel.Reboots > 0)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                }
            }
            else if (colName == "Notseenfor2minutes")
            {
                if (viewModel.NotSeen_Counter > 0)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                }
            }
            else if (colName == "TotalErr")
            {
                if (viewModel.TotalErr > 0)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                }
            }
            else if (colName == "FWRequestType")
            {
                // Codes 1, 3 and 4 have fixed colours, and code 2 is red only in climate-test
                // mode. Other codes leave the cell colour unchanged.
                if (viewModel.FWRequestType_Code == 1)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                }
                else if (viewModel.FWRequestType_Code == 2)
                {
                    if (this.KlimaTest)
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Yellow);
                    }
                }
                else if (viewModel.FWRequestType_Code == 3)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                }
                else if (viewModel.FWRequestType_Code == 4)
                {
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                }
            }
            else if (colName == "BasicConfigurator")
            {
                GridCommandCellElement commandCellElement = e.CellElement as GridCommandCellElement;
                if (commandCellElement == null) { return; }

                // The button always shows the configurator's tool name and stays enabled.
                commandCellElement.CommandButton.Text = ResourcesGlobal.NexCon_ToolName;

                commandCellElement.CommandButton.Enabled = true;
            }
            else if (colName == "MovetoDeviceList")
            {
                GridCommandCellElement commandCellElement = e.CellElement as GridCommandCellElement;
                if (commandCellElement == null) { return; }

                // The move button needs a usable address for the active version and the state "new
                // device". For V6 either the global or the link-local address suffices; for Both
                // either family suffices. For example, V4 with an empty IPv4 address disables the
                // button.
                bool ipv4IsInvalid = Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv4Address);
                bool ipv6IsInvalid = Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv6Address)
                                    && Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv6LinkLocalAddress);

                // IPv4 needs to be valid for IPv4. IPv6 Addr OR Link Local must be valid for IPv6.
                if ((this._ipVersion == Internet_Protocol_Version_Values.V4 && ipv4IsInvalid) ||
                    (this._ipVersion == Internet_Protocol_Version_Values.V6 && ipv6IsInvalid) ||
                    (this._ipVersion == Internet_Protocol_Version_Values.Both && ipv4IsInvalid && ipv6IsInvalid) ||
                    viewModel.State != ResourcesGlobal.Text_New_Device)
                {
                    commandCellElement.CommandButton.Enabled = false;
                }
                else
                {
                    commandCellElement.CommandButton.Enabled = true;
                }

                commandCellElement.CommandButton.Text = ResourcesGlobal.MoveToDeviceList;
                
            }
            else
            {
                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
            }
        }

        #endregion  Event Handler

        /// <summary>
        /// Assigns Order values along the neighbour chain, then refreshes the grid so the Order
        /// sort is applied. It is called from AddOrUpdateGridRow in climate-test mode only.
        /// </summary>
        private void CalculateOrder()
        {
            try
            {
                // A stack reverses the backward walk, so popping yields the chain from its first
                // device.
                Stack<SwitchListDiscoveryViewModel> allViewModelsFromLeftToRight = new Stack<SwitchListDiscoveryViewModel>();
                
                // The last device in the chain is the one that reports FF:FF:FF:FF:FF:FF as its
                // next MAC. SingleOrDefault throws if two devices report it, and the catch below
                // then silently skips the recalculation.
                var lastViewModel = this._switchListDiscoveryViewModels.SingleOrDefault(vm => vm.NextMACAddress == "FF:FF:FF:FF:FF:FF");
                
                // Without a chain end, for example before that device has answered, no Order
                // changes.
                if (lastViewModel == null)
                {
                    return;
                }
                allViewModelsFromLeftToRight.Push(lastViewModel);

                // The walk goes backwards from the last device, each step finding the row whose
                // NextMACAddress equals the current ActiveMACAddress. A cycle in the reported
                // neighbours would make this loop run forever.
                for (var currentViewModel = this.FindPreviousViewModelInRow(lastViewModel);
                        currentViewModel != null;
                        currentViewModel = this.FindPreviousViewModelInRow(currentViewModel))
                {
                    allViewModelsFromLeftToRight.Push(currentViewModel);
                }

                var count = allViewModelsFromLeftToRight.Count;
                // The stack is popped so the first device of the chain gets Order 1. For example,
                // a chain A→B→C pushed as C, B, A gives A=1, B=2, C=3. Devices not reachable from
                // the end keep their previous Order.
                for (var i = 0; i < count; i++)
                {
                    allViewModelsFromLeftToRight.Pop().Order = (i + 1);
                }

                // Refresh reapplies the Order sort after the numbers change.
                this.gridDiscoverLifePakets.MasterTemplate.Refresh();
            }
            catch
            {
                // don't know where this is thrown when pulling the net-wire
            }
        }

        /// <summary>
        /// Counts the devices from this one back to the chain start, itself included. For A→B→C, C
        /// gives 3 and A gives 1; null gives 0.
        /// </summary>
        private int CountPreviousViewModels(SwitchListDiscoveryViewModel viewModel)
        {
            int result = 0;

            if (viewModel == null)
            {
                return result;
            }

            result++;

            SwitchListDiscoveryViewModel temp;

            for (SwitchListDiscoveryViewModel viewModel1 = FindPreviousViewModelInRow(viewModel);
                    viewModel1 != null;
                    viewModel1 = temp)
            {
                result++;
                temp = FindPreviousViewModelInRow(viewModel1);
            }
            return result;
        }

        /// <summary>
        /// Returns the grid row index of the device that names this MAC as its next neighbour, that
        /// is, its predecessor. It returns -1 for an empty MAC, for no such device, or when the
        /// device has no grid row. The MAC is upper-cased first.
        /// </summary>
        private int FindNextMacAddress(string macAddress)
        {
            if (string.IsNullOrEmpty(macAddress))
            {
                return -1;
            }

            macAddress = macAddress.ToUpper();

            SwitchListDiscoveryViewModel viewModel = this._switchListDiscoveryViewModels.FirstOrDefault(vm => Checks.MACAdressesIdentical(vm.NextMACAddress, macAddress));

            if (viewModel != null)
            {
                GridViewRowInfo rowInfo = RadGridViewHelper.GetRowInfoFromGrid(viewModel, this.gridDiscoverLifePakets);
                if (rowInfo != null)
                {
                    return rowInfo.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the row of the device named as this one's next neighbour, taking the last match
        /// among the grid's rows. It returns null at the chain end or when no row has that active
        /// MAC.
        /// </summary>
        private SwitchListDiscoveryViewModel FindNextViewModelInRow(SwitchListDiscoveryViewModel viewModel)
        {
            // NextMacAddress couldn't be found
            if (string.IsNullOrEmpty(viewModel.NextMACAddress) || viewModel.NextMACAddress == "FF:FF:FF:FF:FF:FF")
            {
                return null;
            }

            // try to find nextMacAddress in given row
            GridViewRowInfo viewModelRow = this.gridDiscoverLifePakets.ChildRows.LastOrDefault(
                    r => Checks.MACAdressesIdentical(((SwitchListDiscoveryViewModel)r.DataBoundItem).ActiveMACAddress, viewModel.NextMACAddress));

            if (viewModelRow != null)
            {
                return viewModelRow.DataBoundItem as SwitchListDiscoveryViewModel;
            }
            return null;
        }

        /// <summary>
        /// Returns the row whose next neighbour is this device, taking the first match among the
        /// grid's rows, or null at the chain start.
        /// </summary>
        private SwitchListDiscoveryViewModel FindPreviousViewModelInRow(SwitchListDiscoveryViewModel viewModel)
        {
            // ActiveMacAddress is also valid, so there should always be a ActiveMacAddress in this case.
            if (string.IsNullOrEmpty(viewModel.ActiveMACAddress))
            {
                return null;
            }

            // try to find nextMacAddress in given row
            GridViewRowInfo viewModelRow = this.gridDiscoverLifePakets.ChildRows.FirstOrDefault(
                    r => Checks.MACAdressesIdentical(((SwitchListDiscoveryViewModel)r.DataBoundItem).NextMACAddress, viewModel.ActiveMACAddress));

            if (viewModelRow != null)
            {
                return viewModelRow.DataBoundItem as SwitchListDiscoveryViewModel;
            }
            return null;
        }


        /// <summary>
        /// Keeps a temperature history per device for the RunIn log. Rows without an active MAC are
        /// skipped.
        /// </summary>
        private void RememberLoggingInformation(SwitchListDiscoveryViewModel viewModel)
        {
            if (string.IsNullOrEmpty(viewModel.ActiveMACAddress))
            {
                return;
            }

            DiscoverLifePaketLogInfo logInfo;
            if (this._loggingInformation.ContainsKey(viewModel.GetMACAddressWithoutMC()))
            {
                logInfo = this._loggingInformation[viewModel.GetMACAddressWithoutMC()];
            }
            else
            {
                logInfo = new DiscoverLifePaketLogInfo();
                this._loggingInformation.Add(viewModel.GetMACAddressWithoutMC(), logInfo);
            }

            logInfo.AddNewTemperatureLog(viewModel.Temp);
        }

        private bool MarkDoubleIP(SwitchListDiscoveryViewModel viewModel)
        {
            // Prüft, ob die bei diesem Switch gemeldete IP-Adresse die gleiche ist wie die eines anderen
            if (_switchListDiscoveryViewModels.Any(sldvm =>
                    ((sldvm.IPv4Address == viewModel.IPv4Address && Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv4Address) == false)
                    || (sldvm.IPv6Address == viewModel.IPv6Address && Checks.IsEmptyOrInvalidIPAddress(viewModel.IPv6Address) == false)
                    ) &&
                    !Checks.MACAdressesIdentical(sldvm.ActiveMACAddress, viewModel.ActiveMACAddress)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends one broadcast and starts the round worker, unless a cancellation is pending.
        /// Normal mode asks for life packets. Climate-test mode sends a counter request and a
        /// route-table request 200 ms apart, blocking the calling thread for that pause.
        /// </summary>
        private void SendUDPRequestLifePaket()
        {
            if (this.backgroundWorker_AutoDiscover.CancellationPending == false)
            {
                this.labelStatusAutoDiscover.Text = ResourcesGlobal.TextAutodiscoverSending;
                this.labelStatusAutoDiscover.ForeColor = Color.Green;

                if (this.KlimaTest)
                {
                    NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_ENABLE_DISABLE_COUNTER, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
                    // The climate test sends two requests in turn, with a short pause between
                    // them. The switches answer both, and the responses include counters and the
                    // neighbour MAC.
                    Thread.Sleep(200);
                    NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_ROUTE_TABLE, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
                }
                else
                {
                    NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_DOWNLOAD_LIFE, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
                }
                // BackgroundWorker raises RunWorkerCompleted after it has stopped being busy, so
                // starting the next run from the completion handler works. RestartDiscover checks
                // IsBusy before calling this.
                backgroundWorker_AutoDiscover.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Closes the helper message windows whether or not disposing is true. On explicit disposal
        /// it also interrupts the listener thread, cancels both workers, and releases the designer
        /// components and the LfdNr check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Ggf ein noch offens LogMessageForm schließen
            if (this._logMessagesForm != null && !this._logMessagesForm.IsDisposed)
            {
                // Errors while closing these windows are ignored, so disposal continues.
                try
                {
                    this._logMessagesForm.Close();
                    this._logMessagesForm.Dispose();
                }
                catch
                {

                }
            }
            //Ggf ein noch offenes ErrorMessageForm schließen
            if (this._errorMessagesForm != null && !this._errorMessagesForm.IsDisposed)
            {
                try
                {
                    this._errorMessagesForm.Close();
                    this._errorMessagesForm.Dispose();
                }
                catch
                {

                }
            }

            if (disposing)
            {
                if (this.ListenThread != null)
                {
                    // Interrupts the listener thread, which may be blocked waiting on the listener
                    // task.
                    this.ListenThread.Interrupt();
                }
                if (this.backgroundWorker_AutoDiscover != null)
                {
                    this.backgroundWorker_AutoDiscover.CancelAsync();    
                }

                if (this.backgroundWorker_AutoConfig != null)
                {
                    this.backgroundWorker_AutoConfig.CancelAsync();    
                }

                if (components != null)
                {
                    components.Dispose();
                }

                this._doubleLfdNrCheck.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves every row with a valid address for the active version to the main list, using the
        /// same duplicate checks as the single move. Rows refused by address get one warning each
        /// and stay; rows without an address are skipped.
        /// </summary>
        private void BtnMoveAllClick(object sender, EventArgs e)
        {
            // go through list
            this.Cursor = Cursors.WaitCursor;
            // Iterates over a copy because rows are removed from the bound list inside the loop.
            foreach (SwitchListDiscoveryViewModel srec in this._switchListDiscoveryViewModels.ToList())
            {
                // Each row is looked up in the dictionary by its MAC without ":MC".
                SwitchlistObject switchlistObject = this.SwitchListForDiscovery[srec.GetMACAddressWithoutMC()];
                // move only lines with a valid device IP address
                if (!Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(this._ipVersion)))
                {
                    // Don't allow to add duplicate switches!

                    // No matchin MAC Address: Check for IP address
                    if (this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetwork).ToString()))
                    {
                        MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorDeviceXYZInDeviceListIPv4, switchlistObject.IPAddressVX(AddressFamily.InterNetwork).ToString()));
                        continue;
                    }
                    else if (this.switchListFromMain.ContainsKey(switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6).ToString()))
                    {
                        MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorDeviceXYZInDeviceListIPv6, switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6).ToString()));
                        continue;
                    }
                    else
                    {
                        var keepMacAddresses = false;
                        SwitchlistObject existingDevice = switchListFromMain.Where(i => (Checks.IsMacAddress(switchlistObject.DeviceMacAdress) && Checks.MACAdressesIdentical(i.Value.DeviceMacAdress, switchlistObject.DeviceMacAdress)) || (Checks.IsMacAddress(switchlistObject.MacAddress) && Checks.MACAdressesIdentical(i.Value.MacAddress, switchlistObject.MacAddress))).FirstOrDefault().Value;

                        if (existingDevice != null)
                        {
                            var existingMacAddress = (Checks.MACAdressesIdentical(existingDevice.MacAddress, switchlistObject.MacAddress)) ? existingDevice.DeviceMacAdress : existingDevice.DeviceMacAdress;

                            var addDeviceQuestionResult = AddDeviceQuestion.ShowDialog(new AddDeviceQuestionParams
                            {
                                IPAddressNew = switchlistObject.IPAddressVX(this._ipVersion).ToString(),
                                IPAddressOld = existingDevice.IPAddressVX(this._ipVersion).ToString(),
                                MACAddress = existingMacAddress
                            });

                            switch (addDeviceQuestionResult)
                            {
                                case AddDeviceQuestionResult.Replace:
                                    keepMacAddresses = true;
                                    break;
                                default:
                                    // Inside the switch, continue moves on to the next device, so
                                    // declining the dialog skips only this device.
                                    continue;
                            }
                        }

                        // avoid storing the ":MC" last characters of the MAC Address
                        string macAddress = switchlistObject.MacAddress; // for removing from rglMain
                        if (switchlistObject.MacState == 1  && switchlistObject.MacAddress.EndsWith(":MC") == false)
                        {
                            switchlistObject.MacAddress += ":MC";
                        }
                        try
                        {
                                // Unlike the single move, the returned state is not examined.
                                this.mainForm.AddOrUpdateSwitch(switchlistObject,
                                                                true,
                                                                !keepMacAddresses,
                                                                keepMacAddresses,
                                                                keepMacAddresses);

                            this.mainForm.MarkGridHasChanges();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("[DiscoverLifePakets]BtnMoveAllClick failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
                        }


                        // The row is removed even if AddOrUpdateSwitch threw. The error is only
                        // logged.
                        this.SwitchListForDiscovery.Remove(Converter.MacAddrWithoutMC(macAddress));
                        this._switchListDiscoveryViewModels.Remove(srec);
                        UpdateDeviceCount();
                    }
                }
            }
            if (this.SwitchListForDiscovery.Count == 0)
            {
                btn_MoveAll.Enabled = false;
                btn_ClearList.Enabled = false;
            }
            DisplayWaitingLabel();
            UpdateDeviceCount();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empties both collections and resets the LfdNr check; the temperature histories and
        /// queued RunIn rows stay. Discovery restarts only if it is stopped and its last round has
        /// ended, which the enabled Continue button shows.
        /// </summary>
        private void BtnClearListClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SwitchListForDiscovery.Clear();
            this._switchListDiscoveryViewModels.Clear();
            btn_ClearList.Enabled = false;
            btn_MoveAll.Enabled = false;
            DisplayWaitingLabel();
            UpdateDeviceCount();

            this._doubleLfdNrCheck.Reset();

            if (this.StopBroadcast && this.buttonStopContinue.Enabled)
            {
                RestartDiscover();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs one round on a worker thread: a 1-second start pause, polling every 300 ms until
        /// the round ends, then a 2-second pause for the finish text. An idle round takes about 7
        /// seconds: 5 seconds without updates after the reset below, plus 2.
        /// </summary>
        private void backgroundWorker_AutoDiscoverDoWork(object sender, DoWorkEventArgs e)
        {
            // Resource strings passed to ReportProgress are read on this thread, so it takes the
            // configured GUI language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.norvoNia.GuiLanguage);
            // The reset gives each round a fresh 5-second window, even if the last row change was
            // long ago.
            this._lastTimeAddOrUpdateGrid = DateTime.Now;
            DateTime timeout = DateTime.Now;
            if (this.backgroundWorker_AutoDiscover.CancellationPending)
            {
                return;
            }
            // at least one second to start listening
            Thread.Sleep(1000);
            if (this.backgroundWorker_AutoDiscover.CancellationPending)
            {
                return;
            }
            this.backgroundWorker_AutoDiscover.ReportProgress(0, ResourcesGlobal.TextAutodiscoverWaiting);

            // wait until timeout or 5 seconds after last device was added
            while (true)
            {
                // A round ends 5 seconds after the last grid update, or after
                // _broadcastIntervallInSeconds (10 s) since the round started, whichever comes
                // first. Steady traffic therefore still stops the round at 10 s.
                if (this._lastTimeAddOrUpdateGrid < DateTime.Now.AddSeconds(-5) ||
                    timeout < DateTime.Now.AddSeconds(-_broadcastIntervallInSeconds))
                {
                    break;
                }
                Thread.Sleep(300);
            }
            // The finish text is reported even if cancellation arrived during polling;
            // ProgressChanged then ignores it.
            this.backgroundWorker_AutoDiscover.ReportProgress(0, ResourcesGlobal.TextAutodiscoverFinished);
            if (this.backgroundWorker_AutoDiscover.CancellationPending)
            {
                return;
            }
            // two more seconds to display the finish message
            Thread.Sleep(2000);
        }

        /// <summary>
        /// Runs on the UI thread. After a cancellation request, the "cancelling" text set by
        /// StopDiscover is left in place.
        /// </summary>
        private void backgroundWorker_AutoDiscoverProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.backgroundWorker_AutoDiscover.CancellationPending == false)
            {
                this.labelStatusAutoDiscover.ResetForeColor();
                this.labelStatusAutoDiscover.Text = (string)e.UserState;
            }
        }

        /// <summary>
        /// Runs on the UI thread after each round. It updates the count, checks LfdNr values, and
        /// then either starts the next round or shows the stopped state.
        /// </summary>
        private void backgroundWorker_AutoDiscoverRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateDeviceCount();

            // The LfdNr check runs after every round, whether discovery continues or not.
            CheckLfdNr();

            // The completed handler starts the next broadcast, so discovery keeps looping until
            // StopBroadcast is set. Last-seen checks run once per round, only while discovery is
            // active.
            if (!this.StopBroadcast)
            {
                this.CheckLastSeen();
                this.SendUDPRequestLifePaket();
            }
            else
            {
                this.labelStatusAutoDiscover.ResetForeColor();
                this.labelStatusAutoDiscover.Text = ResourcesGlobal.TextAutodiscoverStoppedStatus;
                this.buttonStopContinue.Enabled = true;
            }

            // DoEvents seems to be necessary in some situations.
            Application.DoEvents();
        }

        /// <summary>
        /// Counts the rows in the bound list, not the rows passing the grid filter.
        /// </summary>
        private void UpdateDeviceCount()
        {
            this.labelDiscoveredDevices.Text = string.Format("Discovered Devices: {0}", this._switchListDiscoveryViewModels.Count);
        }

        /// <summary>
        /// Climate-test only. It shows the check's message as an error icon beside Clear List, or
        /// clears all error icons when there is no message.
        /// </summary>
        private void CheckLfdNr()
        {
            if (!this.KlimaTest)
            {
                return;
            }

            var errorMessage = this._doubleLfdNrCheck.CheckForDoubleLfdNr(this._switchListDiscoveryViewModels.ToList());
            if (!string.IsNullOrEmpty(errorMessage))
            {
                errorProvider.SetIconAlignment(btn_ClearList, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(btn_ClearList, errorMessage);
            }
            else
            {
                errorProvider.Clear();
            }
        }

        /// <summary>
        /// Climate-test only. When the previous and the new next-neighbour values are valid MAC
        /// addresses that differ, the change is added to a warning window and logged.
        /// AddOrUpdateGridRow calls it after storing the new neighbour.
        /// </summary>
        private void CheckforChangedNeighbors(SwitchlistObject obj, SwitchListDiscoveryViewModel viewModel)
        {
            if (this.KlimaTest)
            {
                if (string.IsNullOrEmpty(obj.NextMacAddress) == false)
                {
                    if (string.IsNullOrEmpty(viewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress) == false)
                    {
                        if (Checks.IsMacAddress(obj.NextMacAddress) &&
                            Checks.IsMacAddress(viewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress) &&
                            !Checks.MACAdressesIdentical(obj.NextMacAddress, viewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress))
                        {
                            if (this._logMessagesForm == null || this._logMessagesForm.IsDisposed)
                            {
                                this._logMessagesForm = new MessageListForm(
                                    MessageListForm.MessageType.Warning,
                                    "Changed neighbour/s detected!",
                                    "The following switches changed their next MAC Address. If the order has been changed manually, ignore this message. Otherwise please check the EEPROM states:");
                            }

                            this._logMessagesForm.SetMessages(string.Format("The switch {0} changed its next MAC Address from {1} to {2}.", obj.MacAddress, viewModel.PreviousSwitchListDiscoveryViewModel.NextMACAddress, obj.NextMacAddress), true);
                            if (!this._logMessagesForm.IsShown)
                            {
                                this._logMessagesForm.Show();
                            }

                            this.LogEvent("Changed neighbour detected", viewModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per discovery round. It counts or relabels devices whose last packet is too
        /// old and logs short gaps. UpdateLastSeenIndex must run first, so UpdateNotSeen can tell
        /// the first missing chain device from those after it.
        /// </summary>
        private void CheckLastSeen()
        {
            UpdateLastSeenIndex();

            foreach (SwitchListDiscoveryViewModel viewModel in this._switchListDiscoveryViewModels)
            {
                try
                {
                    if (viewModel.IsLastSeenTimedOut())
                    {
                        // A device already counted as offline is only processed again while its
                        // LastSeen text still shows the disturbed state. Otherwise each round
                        // would increase its counter.
                        if (!viewModel.SwitchalreadyMarkedAsOffline || viewModel.LastSeen.Contains(ResourcesGlobal.TextTestDisturbed))
                        {
                            UpdateNotSeen(viewModel);
                        }
                        // Timed-out rows are redrawn on each pass, so the red LastSeen cell
                        // appears even when the counters did not change.
                        RadGridViewHelper.UpdateRowInGrid(viewModel, this.gridDiscoverLifePakets);
                    }
                    else
                    {
                        // A device that is not timed out is checked for a shorter 60-second gap,
                        // which is only logged.
                        if (viewModel.PacketMissed(_logNotSeenAfterMinutes*60))
                        {
                            LogEvent(String.Format("Not seen for {0} minute", _logNotSeenAfterMinutes), viewModel);
                        }

                        ResetNotSeenAfterTestDisturbedIfNecessary(viewModel);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("[DiscoverLifePakets]CheckLastSeen failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Called for a device seen again. It clears the "test disturbed" or "vague" wording and
        /// the offline flag, so a later outage counts again. Rows with no not-seen text return
        /// early and keep their flag.
        /// </summary>
        private void ResetNotSeenAfterTestDisturbedIfNecessary(SwitchListDiscoveryViewModel viewModel)
        {
            if (string.IsNullOrEmpty(viewModel.Notseenfor2minutes))
            {
                return;
            }
            // When a device is seen again, a "test disturbed" label is replaced by the plain
            // counter. A "vague" label is cleared only after its next neighbour is back as well.
            if (viewModel.Notseenfor2minutes.Contains(ResourcesGlobal.TextTestDisturbed))
            {
                int countNotSeen = this.getCountNotSeen(viewModel);
                viewModel.NotSeen_Counter = countNotSeen;
                // For example, "Test disturbed | 3" with a counter of 3 becomes "3"; with nothing
                // counted it becomes empty.
                viewModel.Notseenfor2minutes = countNotSeen > 0 ? countNotSeen.ToString() : String.Empty;
            }
            else if (viewModel.Notseenfor2minutes.Contains(ResourcesGlobal.TextOutgoingConnectionVague))
            {
                SwitchListDiscoveryViewModel temp = this.FindNextViewModelInRow(viewModel);
                if (temp != null && temp.IsLastSeenTimedOut() == false)
                {
                    int countNotSeen = this.getCountNotSeen(viewModel);
                    viewModel.NotSeen_Counter = countNotSeen;
                    viewModel.Notseenfor2minutes = countNotSeen > 0 ? countNotSeen.ToString() : String.Empty;
                }
            }

            viewModel.SwitchalreadyMarkedAsOffline = false;
        }

        /// <summary>
        /// Handles one timed-out device. Example with chain devices 3, 4 and 5 timed out: device 3
        /// holds the smallest order, device 2 is labelled vague, and device 3's counter rises by
        /// one. Devices 4 and 5 get "test disturbed" with their unchanged count and no log entry.
        /// </summary>
        private void UpdateNotSeen(SwitchListDiscoveryViewModel viewModel)
        {
            int order = viewModel.Order;
            int countNotSeen = this.getCountNotSeen(viewModel);
            if (order != -1)
            {
                // Only the timed-out device with the lowest chain order is counted as really
                // offline. The one before it is marked with "outgoing connection vague", because a
                // break at this point also hides every device behind it.
                if (order <= this._smallestNotSeenOrder)
                {
                    this._smallestNotSeenOrder = order;
                    // Order 1 is the chain start and has no predecessor to label.
                    if (order > 1)
                    {
                        SwitchListDiscoveryViewModel temp = this.FindPreviousViewModelInRow(viewModel);
                        if (temp != null)
                        {
                            int previousCountNotSeen = this.getCountNotSeen(temp);
                            temp.Notseenfor2minutes = previousCountNotSeen > 0 ?
                                string.Format("{0} | {1}", ResourcesGlobal.TextOutgoingConnectionVague, previousCountNotSeen) : ResourcesGlobal.TextOutgoingConnectionVague;
                            temp.NotSeen_Counter = previousCountNotSeen;
                        }
                    }
                }
                else
                {
                    // Devices behind the first missing one keep their count; only their label and
                    // TotalErr change.
                    viewModel.Notseenfor2minutes = countNotSeen > 0 ?
                        string.Format("{0} | {1}", ResourcesGlobal.TextTestDisturbed, countNotSeen) : ResourcesGlobal.TextTestDisturbed;
                    viewModel.NotSeen_Counter = countNotSeen;
                    UpdateTotalErr(viewModel);
                    return;
                }
            }

            // A device with Order -1 (not in the chain) or the first offline device gets its
            // not-seen counter raised by one. It is then flagged so the next round does not count
            // it again.
            countNotSeen++;
            viewModel.NotSeen_Counter = countNotSeen;
            viewModel.Notseenfor2minutes = countNotSeen.ToString();
            viewModel.SwitchalreadyMarkedAsOffline = true;
            UpdateTotalErr(viewModel);
            this.LogEvent("Not seen for 2 minutes", viewModel);
        }

        /// <summary>
        /// Finds the lowest Order among timed-out chain devices, ignoring -1. The result stays
        /// int.MaxValue if there is none.
        /// </summary>
        private void UpdateLastSeenIndex()
        {
            this._smallestNotSeenOrder = int.MaxValue;

            foreach (SwitchListDiscoveryViewModel viewModel in this._switchListDiscoveryViewModels)
            {
                int order = viewModel.Order;
                if (order != -1 && viewModel.IsLastSeenTimedOut() && order < this._smallestNotSeenOrder)
                {
                    this._smallestNotSeenOrder = order;
                }
            }
        }

        /// <summary>
        /// NotSeen_Counter takes precedence. The text is parsed as a plain number, or else the
        /// number after the last '|'. For example, "Test disturbed | 3" gives 3, and text without a
        /// number gives 0.
        /// </summary>
        private int getCountNotSeen(SwitchListDiscoveryViewModel viewModel)
        {
            if (viewModel.NotSeen_Counter > 0)
                return viewModel.NotSeen_Counter;

            if (string.IsNullOrEmpty(viewModel.Notseenfor2minutes))
            {
                return 0;
            }

            // event messages "Not seen for 2 minute|x", where x is counter.
            int countNotSeen;
            if (int.TryParse(viewModel.Notseenfor2minutes, out countNotSeen))
            {
                return countNotSeen;
            }

            // old event messages "Not seen for 2 minutes"
            string[] splitted = viewModel.Notseenfor2minutes.Split('|');
            if (splitted.Length != 0 && int.TryParse(splitted[splitted.Length - 1], out countNotSeen))
            {
                return countNotSeen;
            }

            return 0;
        }

        /// <summary>
        /// Updates the TotalErr Column.
        /// </summary>
        private void UpdateTotalErr(SwitchListDiscoveryViewModel switchListDiscoveryViewModel)
        {
            int reboots = 0;
            if (switchListDiscoveryViewModel.Reboots > 0)
            {
                reboots = switchListDiscoveryViewModel.Reboots;
            }

            int notSeenFor2Minutes = this.getCountNotSeen(switchListDiscoveryViewModel);
            // TotalErr is reboots plus not-seen events. For example, 2 reboots and 3 not-seen
            // events give 5.
            switchListDiscoveryViewModel.TotalErr = reboots + notSeenFor2Minutes;
        }

        /// <summary>
        /// The request is broadcast and carries no device address.
        /// </summary>
        private void BtnResetAllDebugCountersClick(object sender, EventArgs e)
        {
            NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_RESET_DEBUG_COUNTERS, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
        }

        /// <summary>
        /// Sends one reboot broadcast per selected row, carrying that device's MAC address, without
        /// ":MC" and colons, in the 14-byte Username field. A failure for one device is logged and
        /// the rest continue.
        /// </summary>
        private void BtnRebootSelectedSwitchClick(object sender, EventArgs e)
        {
            List<SwitchListDiscoveryViewModel> selectedViewModels = RadGridViewHelper.GetSelectedDiscoveryViewModelsFromGrid(this.gridDiscoverLifePakets);
            if (selectedViewModels == null) { return; }

            foreach (SwitchListDiscoveryViewModel selectedViewModel in selectedViewModels)
            {
                try
                {
                    SwitchlistObject switchObject = this.SwitchListForDiscovery[selectedViewModel.GetMACAddressWithoutMC()];
                    NscmUDPClient.SendBroadcastPaket(new UDP_Request
                    {
                        request_type = (ushort)UDP_Request.request_type_Type.REQUEST_REBOOT,
                        Username = Converter.String2Byte(Converter.MacAddrWithoutColon(Converter.MacAddrWithoutMC(switchObject.MacAddress)), 14)
                    }, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
                }
                catch (Exception ex)
                {
                    Logger.Error("[DiscovelifePackets]BtnRebootSelectedSwitchClick failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
                }
            }

            this.gridDiscoverLifePakets.ClearSelection();
        }

        /// <summary>
        /// Sends the reboot request as a broadcast with no device address in it.
        /// </summary>
        private void BtnRebootAllSwitchesClick(object sender, EventArgs e)
        {
            NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_REBOOT, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
        }

        /// <summary>
        /// Exports the grid rows, in their current grid order, to a CSV file named by
        /// GetLogInFileName("RunIn"). An existing file is deleted first; if that fails, the export
        /// stops with a warning.
        /// </summary>
        private void BtnSaveCsvClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Title = "Save CSV files as ...",
                Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*",
                FileName = this.GetLogInFileName("RunIn")
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (File.Exists(saveFileDialog.FileName))
                    {
                        try
                        {
                            File.Delete(saveFileDialog.FileName);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorCantDeleteFile, saveFileDialog.FileName, ex.Message));
                            return;
                        }
                    }
                    CSVWriter csvWriter = new CSVWriter(saveFileDialog.FileName);
                    // The header has 20 names, while each data row has one slot per grid column,
                    // 22 in the climate-test layout. The last two fields of each row therefore
                    // stay null.
                    csvWriter.WriteLine(this.ColumnsNamesKlimaTest);

                    // A row is sized by the total grid column count, but only the climate-test
                    // columns are filled by name. This assumes every name in ColumnsNamesKlimaTest
                    // exists as a grid column.
                    for (int i = 0; i < this.gridDiscoverLifePakets.ChildRows.Count; i++)
                    {
                        string[] line = new string[this.gridDiscoverLifePakets.Columns.Count];
                        for (int j = 0; j < this.ColumnsNamesKlimaTest.Count(); j++)
                        {
                            line[j] =
                                    (this.gridDiscoverLifePakets.ChildRows[i].Cells[
                                        this.gridDiscoverLifePakets.Columns[
                                            Converter.GetColumnNameWithoutSpecialChars(
                                                this.ColumnsNamesKlimaTest[j])].Index].Value).ToString();
                        }
                        csvWriter.WriteLine(line);
                    }
                    csvWriter.Flush();
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBoxes.ShowError(ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowError(String.Format("Fatal Error: {0}, {1}, {2}", ex.Message, ex.Source, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Only checking the box does anything. Unchecking leaves the file name set, and
        /// LogToRunInLogfile then writes nothing because it tests the box. Cancelling the dialog
        /// unchecks the box, which re-enters this handler and returns at once.
        /// </summary>
        private void checkBoxRunInLogging_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRunInLogging.Checked == false)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog
                                            {
                                                Title = "Save CSV files as ...",
                                                Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*",
                                                FileName = this.GetLogInFileName("RunInLog")
                                            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                this.checkBoxRunInLogging.Checked = false;
                return;
            }

            if (File.Exists(saveFileDialog.FileName))
            {
                try
                {
                    File.Delete(saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorCantDeleteFile, saveFileDialog.FileName, ex.Message));

                    // If the old file cannot be deleted, the box stays checked and the previous
                    // file name, if any, is kept.
                    return;
                }
            }

            this._currentRunInLogFileName = saveFileDialog.FileName;

            // The header has 23 fields: event type, the 19 RunIn columns, and three time and
            // temperature fields. Rows from CreateLogMessage add FWRequestType as a 24th field.
            var header = new List<string>();
            header.Add("EventType");
            header.AddRange(this.ColumnsNamesKlimaTestOld);
            header.Add("Eventtime");
            header.Add("Temperature at eventtime");
            header.Add("Last known temperature");

            this.LogToRunInLogfile(header);
        }

        /// <summary>
        /// Writes one RunIn row for an event when logging is on. It is called for reboots,
        /// neighbour changes and not-seen events.
        /// </summary>
        private void LogEvent(string eventMessage, SwitchListDiscoveryViewModel viewModel)
        {
            if (!this.checkBoxRunInLogging.Checked)
            {
                return;
            }

            // Entries that failed to write earlier are written first, so the log keeps its order
            // when the file becomes writable again.
            this.LogFailedToRunInLogfile();

            this.LogToRunInLogfile(this.CreateLogMessage(viewModel, eventMessage));
        }

        /// <summary>
        /// Builds one RunIn row: the event text, each RunIn column value read from the view model
        /// by reflection, the current time and temperature, the last known temperature text, and
        /// FWRequestType.
        /// </summary>
        private IEnumerable<string> CreateLogMessage(SwitchListDiscoveryViewModel viewModel, string additionalMessage)
        {
            var lastTemperatureInformation = "Temperature before event: unknown";
            // The view model is dereferenced here before the null check below.
            if (this._loggingInformation.ContainsKey(viewModel.GetMACAddressWithoutMC()))
            {
                lastTemperatureInformation = this._loggingInformation[viewModel.GetMACAddressWithoutMC()].GetLastTemperatureInformation();
            }

            var result = new List<string>();

            if (viewModel == null)
            {
                return result;
            }

            result.Add(additionalMessage);

            foreach (var columnName in this.ColumnsNamesKlimaTestOld)
            {
                // Each log column name, with special characters removed, must match a property of
                // SwitchListDiscoveryViewModel. Otherwise GetProperty returns null and this line
                // throws.
                var propertyValue = typeof(SwitchListDiscoveryViewModel).GetProperty(Converter.GetColumnNameWithoutSpecialChars(columnName)).GetValue(viewModel).ToString();
                result.Add(propertyValue);
            }

            // The time and temperature fields carry a trailing ", " inside the cell text.
            result.Add(DateTime.Now.ToString() + ", ");
            result.Add(viewModel.Temp.ToString() + ", ");
            result.Add(lastTemperatureInformation);
            result.Add(viewModel.FWRequestType);

            return result;
        }

        /// <summary>
        /// Appends one row through a new CSVWriter on the chosen file. On failure the row is queued
        /// in _failedLogs and the error is shown in the shared error window instead of being
        /// thrown.
        /// </summary>
        private void LogToRunInLogfile(IEnumerable<string> fieldsToWrite)
        {
            if (fieldsToWrite == null || !fieldsToWrite.Any())
            {
                return;
            }
            if (string.IsNullOrEmpty(this._currentRunInLogFileName))
            {
                return;
            }

            if (!this.checkBoxRunInLogging.Checked)
            {
                return;
            }

            try
            {
                var csvWriter = new CSVWriter(this._currentRunInLogFileName);
                csvWriter.WriteLine(fieldsToWrite.ToArray());
                csvWriter.Flush();
            }
            catch (UnauthorizedAccessException ex)
            {
                // Rows that fail to write are kept in _failedLogs and retried on the next event or
                // when the form closes.
                this._failedLogs.Add(fieldsToWrite);

                if (this._errorMessagesForm == null || this._errorMessagesForm.IsDisposed)
                {
                    this._errorMessagesForm = new MessageListForm(
                        MessageListForm.MessageType.Error,
                        "Error!",
                        "Error while writing RunIn-Log!");
                }

                this._errorMessagesForm.SetMessages(ex.Message, true);
                if (!this._errorMessagesForm.IsShown)
                {
                    this._errorMessagesForm.Show();
                }
            }
            catch (Exception ex)
            {
                this._failedLogs.Add(fieldsToWrite);

                if (this._errorMessagesForm == null || this._errorMessagesForm.IsDisposed)
                {
                    this._errorMessagesForm = new MessageListForm(
                        MessageListForm.MessageType.Error,
                        "Error!",
                        "Error while writing RunIn-Log!");
                }

                this._errorMessagesForm.SetMessages(String.Format("Fatal Error: {0}, {1}, {2}", ex.Message, ex.Source, ex.StackTrace), true);

                if (!this._errorMessagesForm.IsShown)
                {
                    this._errorMessagesForm.Show();
                }
            }
        }

        /// <summary>
        /// Writes all queued rows through one writer and clears the queue after the flush. On
        /// failure the queue keeps every row for the next attempt, and the error is shown in the
        /// shared error window.
        /// </summary>
        private void LogFailedToRunInLogfile()
        {
            if (string.IsNullOrEmpty(this._currentRunInLogFileName))
            {
                return;
            }

            if (!this.checkBoxRunInLogging.Checked)
            {
                return;
            }

            if (this._failedLogs == null || this._failedLogs.Count <= 0)
            {
                return;
            }
            try
            {
                var csvWriter = new CSVWriter(this._currentRunInLogFileName);

                foreach (var fieldsToWrite in this._failedLogs)
                {
                        csvWriter.WriteLine(fieldsToWrite.ToArray());
                }

                csvWriter.Flush();
                this._failedLogs.Clear();

            }
            catch (UnauthorizedAccessException ex)
            {
                if (_errorMessagesForm == null || _errorMessagesForm.IsDisposed)
                {
                    _errorMessagesForm = new MessageListForm(
                        MessageListForm.MessageType.Error,
                        "Error!",
                        "Error while writing failed messages to RunIn-Log!");
                }

                _errorMessagesForm.SetMessages(ex.Message, true);
                if (!this._errorMessagesForm.IsShown)
                {
                    this._errorMessagesForm.Show();
                }
            }
            catch (Exception ex)
            {
                if (_errorMessagesForm == null || _errorMessagesForm.IsDisposed)
                {
                    _errorMessagesForm = new MessageListForm(
                        MessageListForm.MessageType.Error,
                        "Error!",
                        "Error while writing failed messages to RunIn-Log!");
                }

                _errorMessagesForm.SetMessages(String.Format("Fatal Error: {0}, {1}, {2}", ex.Message, ex.Source, ex.StackTrace), true);

                if (!this._errorMessagesForm.IsShown)
                {
                    this._errorMessagesForm.Show();
                }
            }
        }

        /// <summary>
        /// Builds a name of the form yyyyMMdd_user_base_Knn_HHmmss.csv from local time and the
        /// current user name. Without a sending interface, the _K part is left out.
        /// </summary>
        private string GetLogInFileName(string baseName)
        {
            var klimatestnetId = String.Empty;
            try
            {
                if (this._interfaceToSend != null)
                {
                    var splittedIp = this._interfaceToSend.IPAddress.Split('.');
                    // The last octet of the sending interface address is added to the file name,
                    // so logs from different test networks differ. For example, x.x.x.17 gives
                    // "_K17".
                    klimatestnetId = "_K" + splittedIp[splittedIp.Length - 1];
                }
            }
            catch
            {
                klimatestnetId = String.Empty;
            }

            return DateTime.Now.ToString("yyyyMMdd") + "_" + Environment.UserName + "_" + baseName + klimatestnetId + "_" + DateTime.Now.ToString("HHmmss") + ".csv";
        }

        private void autosizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridDiscoverLifePakets.AutoSizeGridViewColumns(true);
        }

        /// <summary>
        /// Toggles between StopDiscover and RestartDiscover. The button is disabled between a stop
        /// and the end of the running round.
        /// </summary>
        private void buttonStopContinue_Click(object sender, EventArgs e)
        {
            if (StopBroadcast)
            {
                this.RestartDiscover();
            }
            else
            {
                this.StopDiscover();
            }
        }

        /// <summary>
        /// Broadcast with no device address, like the reboot-all button.
        /// </summary>
        private void btn_reset_all_switches_Click(object sender, EventArgs e)
        {
            NscmUDPClient.SendBroadcastPaket(UDP_Request.request_type_Type.REQUEST_SET_ALL_COUNTERS_TO_FACTORY_DEFAULT, _interfaceToSend, this.norvoNia.managerInternetProtocolVersion);
        }

        /// <summary>
        /// Locks the form during a firmware update. With false, every action button and Close are
        /// disabled and only Cancel update is enabled; true does the reverse. It marshals itself to
        /// the UI thread when called from another thread.
        /// </summary>
        private void EnableButtonsAndUpdateGrid(bool enabled)
        {
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableButtonsAndUpdateGrid(enabled);
                }));
                return;
            }

            this.btn_ResetAllDebugCounters.Enabled = enabled;
            this.btn_RebootSelectedSwitch.Enabled = enabled;
            this.btn_RebootAllSwitches.Enabled = enabled;
            this.btn_UpdateAllSwitches.Enabled = enabled;
            this.btn_UpdateSelectedSwitches.Enabled = enabled;
            this.btn_cancelUpdate.Enabled = !enabled;
            this.btn_ClearList.Enabled = enabled;
            this.buttonStopContinue.Enabled = enabled;
            this.btn_Close.Enabled = enabled;

        }

        /// <summary>
        /// Collects every row with an address for the active version, clears its previous update
        /// status, and passes the list, highest Order first, to UpdateSwitches. Rows without an
        /// address are skipped; if none are left, a message is shown.
        /// </summary>
        private void btn_UpdateAllSwitches_Click(object sender, EventArgs e)
        {
            var allActions = new List<KeyValuePair<int, SwitchlistObject>>();
            List<KeyValuePair<int, SwitchlistObject>> sortedActionList = null;

            foreach (SwitchListDiscoveryViewModel srec in this._switchListDiscoveryViewModels)
            {
                // Entries are collected with their chain Order in a list, so two devices with
                // the same Order, for example both -1, can be updated together.
                this._switchlistObject = this.SwitchListForDiscovery[srec.GetMACAddressWithoutMC()];
                if (!Checks.IsEmptyIPAddress(this._switchlistObject.IPAddressVX(this._ipVersion)))
                {
                    this._switchlistObject.FirmwareUpdateStatus = string.Empty;
                    allActions.Add(new KeyValuePair<int, SwitchlistObject>(srec.Order, this._switchlistObject));
                    // Updates run from the highest order down, so the device furthest along the
                    // chain is updated first. For example, orders 1, 2, 3 are updated as 3, 2, 1.
                    sortedActionList = allActions.OrderByDescending(m => m.Key).ToList();
                }
            }
            // sortedActionList stays null when no row qualified.
            if (sortedActionList != null && sortedActionList.Count != 0)
            {
                this.UpdateSwitches(sortedActionList);
            }
            else
            {
                MessageBox.Show("No Devices to Update");
            }
        }

        /// <summary>
        /// Same as the update-all button, but for the selected rows. A null selection and an empty
        /// result both show "No Devices to Update".
        /// </summary>
        private void btn_UpdateSelectedSwitches_Click(object sender, EventArgs e)
        {
            List<SwitchListDiscoveryViewModel> selectedViewModels = RadGridViewHelper.GetSelectedDiscoveryViewModelsFromGrid(this.gridDiscoverLifePakets);
            if (selectedViewModels == null)
            {
                MessageBox.Show("No Devices to Update");
                return;
            }
            var selectedActions = new List<KeyValuePair<int, SwitchlistObject>>();
            List<KeyValuePair<int, SwitchlistObject>> sortedActionList = null;

            foreach (SwitchListDiscoveryViewModel selectedViewModel in selectedViewModels)
            {
                this._switchlistObject = this.SwitchListForDiscovery[selectedViewModel.GetMACAddressWithoutMC()];
                if (!Checks.IsEmptyIPAddress(this._switchlistObject.IPAddressVX(this._ipVersion)))
                {
                    this._switchlistObject.FirmwareUpdateStatus = string.Empty;
                    selectedActions.Add(new KeyValuePair<int, SwitchlistObject>(selectedViewModel.Order, this._switchlistObject));
                    sortedActionList = selectedActions.OrderByDescending(m => m.Key).ToList();
                }
            }
            if (sortedActionList != null && sortedActionList.Count != 0)
            {
                this.UpdateSwitches(sortedActionList);
            }
            else
            {
                MessageBox.Show("No Devices to Update");
            }
        }

        /// <summary>
        /// Requires a non-empty list, which both callers ensure. A mismatch in firmware family
        /// shows one message and starts nothing.
        /// </summary>
        private void UpdateSwitches(List<KeyValuePair<int, SwitchlistObject>> actionList)
        {
            bool allFamiliesEqual = true;
            // The first entry sets the firmware family. The update starts only if every device
            // shares it.
            var hardware_firmware_version_family = actionList[0].Value.FW_familie;
            foreach (var action in actionList)
            {
                if (action.Value.FW_familie != hardware_firmware_version_family)
                {
                    MessageBox.Show("Firmware familie not equal on all switches");
                    allFamiliesEqual = false;
                    break;
                }
            }
            if (allFamiliesEqual)
            {
                // The family of the first entry is passed to the updater as text.
                this._linuxFirmwareUpdate = new LinuxFirmwareUpdate(actionList, this.norvoNia, hardware_firmware_version_family.ToString());
                // The handler is attached before Start, so it cannot miss the finish event.
                this._linuxFirmwareUpdate.UpdatesFinished += (o, args) =>
                {
                    EnableButtonsAndUpdateGrid(true);
                };
                // Buttons are disabled while the update runs and enabled again by UpdatesFinished
                // or by the cancel button.
                EnableButtonsAndUpdateGrid(false);
                this._linuxFirmwareUpdate.Start();
            }

        }

        /// <summary>
        /// Stops a running update if one was started, and unlocks the buttons at once without
        /// waiting for UpdatesFinished.
        /// </summary>
        private void btn_cancelUpdate_Click(object sender, EventArgs e)
        {
            if (this._linuxFirmwareUpdate != null)
            {
                this._linuxFirmwareUpdate.Stop();
            }
            EnableButtonsAndUpdateGrid(true);
        }
        #endregion public Methods

        #region AutoconfigurationForKlimatest

        /// <summary>
        /// Toggles by StartAutoConfig. Stopping only requests cancellation, and the worker's
        /// completion handler resets the button.
        /// </summary>
        private void btn_Start_Auto_Config_Click(object sender, EventArgs e)
        {
            if (!this.StartAutoConfig)
            {
                this.StartAutoBaseConfig();
            }
            else
            {
                this.StopAutoBaseConfig();
            }
        }

        /// <summary>
        /// Shows the setup dialog. The start button is enabled whenever a list results, even an
        /// empty one, which StartAutoBaseConfig then refuses.
        /// </summary>
        private void btn_Setup_Autoconfig_Click(object sender, EventArgs e)
        {
            this.GetIPRange();
            if (this.autoConfigIPRangeList == null)
            {
                this.btn_Start_Auto_Config.Enabled = false;
                return;
            }
            this.btn_Start_Auto_Config.Enabled = true;
        }

        /// <summary>
        /// Opens the autoconfiguration log with the program the system associates with it.
        /// </summary>
        private void btn_Open_Autoconfig_Log_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.norvoNia.autoConfigLogfile))
            {
                Process.Start(this.norvoNia.autoConfigLogfile);
            }
            else
            {
                MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorFileNotExist, this.norvoNia.autoConfigLogfile));
            }
        }

        /// <summary>
        /// Starts the autoconfiguration worker unless it is already running. Counters and the port
        /// error flag are reset per run, and the Basic Configurator column is hidden until the run
        /// ends.
        /// </summary>
        private void StartAutoBaseConfig()
        {
            if (!this.backgroundWorker_AutoConfig.IsBusy)
            {
                this.autoConfigSuccessCounter = 0;
                this.autoConfigFailedCounter = 0;
                this.autoConfigPortError = false;

                this.labelStatusAutoConfig.Visible = true;

                if (this.autoConfigIPRangeList.Count == 0)
                {
                    this.labelStatusAutoConfig.Text = "No valid ip addresses available. Maybe IP addresses are already in use in device list?";
                    // With no addresses the run is refused, and cancellation is requested on the
                    // idle worker.
                    StopAutoBaseConfig();
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorAutoConfigNoIpAddressesFound);
                    return;
                }

                this.labelStatusAutoConfig.Text = ResourcesGlobal.TextAutoConfigRunningStatus;
                this.StartAutoConfig = true;

                if (this.gridDiscoverLifePakets.Columns.Contains(Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnBasicConfigurator)))
                {
                    this.gridDiscoverLifePakets.Columns[Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnBasicConfigurator)].IsVisible = false;
                }

                this.backgroundWorker_AutoConfig.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only requests cancellation. The worker notices it at the top of its next loop, after its
        /// current pass and its 5-second sleep.
        /// </summary>
        private void StopAutoBaseConfig()
        {
            labelStatusAutoConfig.Text = ResourcesGlobal.TextAutoConfigStoppingStatus;
            if (this.backgroundWorker_AutoConfig != null)
            {
                this.backgroundWorker_AutoConfig.CancelAsync();    
            }
        }

        /// <summary>
        /// Configures one device. It reads the current configuration through the interfaces that
        /// answer, writes the next address from autoConfigIPRangeList through an answering
        /// interface, and compares the switch's reply with the request. It returns false after a
        /// trunk port error or once the last address has been handed out, which ends the worker
        /// loop.
        /// </summary>
        private Boolean WriteBasicConfigToDevice(SwitchlistObject switchListObject)
        {
            // The ":MC" suffix is removed, so requests and lookups use the plain MAC.
            var macAddress = switchListObject.MacAddress.Replace(":MC", String.Empty);

            var isOk = true;
            LogAutoConfigMessage(new[] { new string('-', 30), String.Format("Configurating device {0}:", macAddress) });
            
            // Read from device
            var readRequest = new UDP_Request_Config_Read_MAC();
            this.backgroundWorker_AutoConfig.ReportProgress(0, String.Format(ResourcesGlobal.TextAutoConfigReadDeviceStatus, macAddress));

            readRequest.request_type = (ushort)UDP_Request.request_type_Type.REQUEST_CONFIG_READ;
            readRequest.MAC_Addr_ASCII = Converter.MacAddrWithoutColon(macAddress);

            var readResponse = this._basicConfigurator.SendReadRequest(readRequest);
            // The read counts only if the response holds an entry for this MAC; every entry is
            // then tried in turn.
            if (readResponse.Count > 0 && readResponse.ContainsKey(macAddress))
            {
                foreach (var basicConfiguratorResponseObject in readResponse)
                {
                    LogAutoConfigMessage(new[] { String.Format("Reading device using interface {0}", basicConfiguratorResponseObject.Value.NetworkDeviceIpAdress) });
                    // valid trunk port? if is not valid -> set trunck port and send error message
                    if (this.ipAddress_Range4AutoConfiguration.TrunkPort > basicConfiguratorResponseObject.Value.UDPResponseConfig.number_of_ports)
                    {
                        // For example, trunk port 10 on a device reporting 8 ports lands here. The
                        // failure is counted and the whole run ends.
                        MessageBoxes.ShowError(
                            String.Format(ResourcesMessageBox.mbtErrorAutoConfigWrongPortNumber, macAddress, basicConfiguratorResponseObject.Value.UDPResponseConfig.number_of_ports));

                        LogAutoConfigMessage(new[] { "ERROR", String.Format(ResourcesMessageBox.mbtErrorAutoConfigWrongPortNumber, macAddress, basicConfiguratorResponseObject.Value.UDPResponseConfig.number_of_ports), " ==> Stop Autoconfiguration!" });

                        autoConfigPortError = true;
                        autoConfigFailedCounter++;
                        return false;
                    }

                    // A device that already has an address for the chosen IP version is left as it
                    // is and counts as handled, not as a failure.
                    if ((ipAddress_Range4AutoConfiguration.IPv4 && basicConfiguratorResponseObject.Value.UDPResponseConfig.ip_adress != "0.0.0.0")
                        ||
                        (ipAddress_Range4AutoConfiguration.IPv6 && basicConfiguratorResponseObject.Value.UDPResponseConfig.IPv6IPAddress != IPAddress.IPv6Any.ToString()))
                    {
                        LogAutoConfigMessage(new[] { String.Format("--> Device already configurated.") });
                        return true;
                    }

                    LogAutoConfigMessage(new[] { String.Format("--> Reading OK.", basicConfiguratorResponseObject.Value.NetworkDeviceIpAdress) });
                    // write from range array to device
                    var writeRequest = new UDP_Request_Config_Write();
                    writeRequest.request_type = (ushort)UDP_Request.request_type_Type.REQUEST_CONFIG_WRITE;
                    // 65524 is sent as the protocol version in every write request.
                    writeRequest.protocol_version = (ushort)65524;
                    writeRequest.MAC_Addr_ASCII = Converter.MacAddrWithoutColon(macAddress);
                    writeRequest.trunk_port_number = (byte)ipAddress_Range4AutoConfiguration.TrunkPort;
                    writeRequest.mgmt_vlan_id = ipAddress_Range4AutoConfiguration.VLAN_ID; // To not use a vlan for management vlan = 0
                    writeRequest.dhcp_enable = (byte)0; // dhcp not usable (only for activate?))
                    if (this.ipAddress_Range4AutoConfiguration.IPv6)
                    {
                        writeRequest.ipv6_address_mode = (byte)2;
                    }

                    int index;
                    // The range list is keyed by MAC address when it came from the CSV file, and
                    // by address when it came from a range. The type of the first key decides
                    // which case applies.
                    if (Checks.IsMacAddress(this.autoConfigIPRangeList.Keys[0]))
                    {
                        // look up given MAC Address in CSV file
                        index = this.autoConfigIPRangeList.IndexOfKey(macAddress);
                        if (index < 0)
                        {
                            LogAutoConfigMessage(new[] { String.Format("--> MAC address {0} not found in csv file!", macAddress) });
                            this.backgroundWorker_AutoConfig.ReportProgress(0, ResourcesGlobal.TextAutoConfigDeviceNotFound);
                            // A MAC address missing from the CSV file is skipped but reported as
                            // OK, so the run continues.
                            return isOk;
                        }
                        //write address data from range to request object
                        this.backgroundWorker_AutoConfig.ReportProgress(0, String.Format(ResourcesGlobal.TextAutoConfigWriteIpToDeviceStatus, this.autoConfigIPRangeList.Values[index].IpAddress, macAddress));
                        if (this.ipAddress_Range4AutoConfiguration.IPv4)
                        {
                            writeRequest.ip_adress = Converter.IPAddress2Number(this.autoConfigIPRangeList.Values[index].IpAddress);
                            writeRequest.ip_netmask = Converter.IPAddress2Number(this.autoConfigIPRangeList.Values[index].SubnetMask);
                            writeRequest.ip_gateway = Converter.IPAddress2Number(this.autoConfigIPRangeList.Values[index].Gateway);
                        }
                        else
                        {
                            writeRequest.IPv6IPAddress = this.autoConfigIPRangeList.Values[index].ActiveIPv6Address;
                            writeRequest.ipv6_prefix_length = this.autoConfigIPRangeList.Values[index].IPv6_Support;
                            writeRequest.IPv6GatewayIP = this.autoConfigIPRangeList.Values[index].Gateway;
                        }
                    }
                    else
                    {
                        // ip-Adress used as index
                        index = 0;
                        // In range mode the first key is used. The list is sorted by
                        // IPComparerGeneric, so addresses go out lowest first, and RemoveAt below
                        // makes the next one first.
                        this.backgroundWorker_AutoConfig.ReportProgress(0, String.Format(ResourcesGlobal.TextAutoConfigWriteIpToDeviceStatus, this.autoConfigIPRangeList.Keys[index], macAddress));
                        if (this.ipAddress_Range4AutoConfiguration.IPv4)
                        {
                            writeRequest.ip_adress = Converter.IPAddress2Number(this.autoConfigIPRangeList.Keys[index]);
                            writeRequest.ip_netmask = Converter.IPAddress2Number(this.ipAddress_Range4AutoConfiguration.SubnetMask);
                            writeRequest.ip_gateway = Converter.IPAddress2Number(this.ipAddress_Range4AutoConfiguration.Gateway);
                        }
                        else
                        {
                            writeRequest.IPv6IPAddress = this.autoConfigIPRangeList.Keys[index];
                            writeRequest.ipv6_prefix_length = (byte)ipAddress_Range4AutoConfiguration.PrefixLength;
                            writeRequest.IPv6GatewayIP = this.ipAddress_Range4AutoConfiguration.Gateway;
                        }
                    }

                    // Name, location and contact come from the list entry when set; otherwise the
                    // device's current values are written back unchanged.
                    if (string.IsNullOrEmpty(this.autoConfigIPRangeList.Values[index].SwitchName))
                    {
                        writeRequest.switch_name = basicConfiguratorResponseObject.Value.UDPResponseConfig.switch_name;
                    }
                    else
                    {
                        writeRequest.switch_name = this.autoConfigIPRangeList.Values[index].SwitchName;
                    }

                    if (string.IsNullOrEmpty(this.autoConfigIPRangeList.Values[index].SwitchLocation))
                    {
                        writeRequest.switch_location = basicConfiguratorResponseObject.Value.UDPResponseConfig.switch_location;
                    }
                    else
                    {
                        writeRequest.switch_location = this.autoConfigIPRangeList.Values[index].SwitchLocation;
                    }

                    if (string.IsNullOrEmpty(this.autoConfigIPRangeList.Values[index].Contact))
                    {
                        writeRequest.switch_contact = basicConfiguratorResponseObject.Value.UDPResponseConfig.switch_contact;
                    }
                    else
                    {
                        writeRequest.switch_contact = this.autoConfigIPRangeList.Values[index].Contact;
                    }

                    IDictionary<string, BasicConfiguratorResponseObject> response = null;
                    if (index >= 0)
                    {
                        // Each address is used only once. When the last address is handed out,
                        // isOk becomes false, so the worker stops after this device.
                        autoConfigIPRangeList.RemoveAt(index);

                        if (autoConfigIPRangeList.Count == 0)
                        {
                            isOk = false;
                        }
                        LogAutoConfigMessage(this.CreateAutoConfigLogMessage(writeRequest, String.Format("Writing information to device:")));
                        // The write goes out through the same interface that delivered the read
                        // reply.
                        this._basicConfigurator.NetWorkInterfaceToUse = new NetworkDevice
                        {
                            IPAddress = basicConfiguratorResponseObject.Value.NetworkDeviceIpAdress,
                            Description = basicConfiguratorResponseObject.Value.NetworkDeviceDescription
                        };
                        response = this._basicConfigurator.SendWriteRequest(writeRequest);
                    }

                    if (response != null && response.Count > 0)
                    {
                        // The response is keyed by the MAC address without colons, as sent in the
                        // request.
                        LogAutoConfigMessage(this.CreateAutoConfigLogMessage(response[writeRequest.MAC_Addr_ASCII].UDPResponseConfig, "Switch response:"));
                        if (this.compareResponseToRequest(writeRequest, response[writeRequest.MAC_Addr_ASCII].UDPResponseConfig))
                        {
                            LogAutoConfigMessage(new[] { String.Format("--> Configuration of device successful.") });
                            this.autoConfigSuccessCounter++;
                            // Success leaves the loop over interfaces, so one device is written
                            // through only one interface.
                            break;
                        }

                        LogAutoConfigMessage(new[] { String.Format("--> Configuration of device failed.") });
                        this.autoConfigFailedCounter++;
                        continue;
                    }

                    // No response at all counts as a failure, and the loop then tries the next
                    // read reply.
                    LogAutoConfigMessage(new[] { String.Format("--> Configuration of device failed.") });
                    this.autoConfigFailedCounter++;
                }
            }
            else
            {
                LogAutoConfigMessage(new[] { "--> Reading device via available interfaces failed!" });
            }

            // When no read reply arrived, isOk is still true, so the worker goes on with other
            // devices.
            return isOk;
        }

        /// <summary>
        /// Checks that the configuration the switch reports back matches what was written. IPv4
        /// addresses are compared as numbers after converting the reply; IPv6 fields are compared
        /// as text.
        /// </summary>
        private Boolean compareResponseToRequest(UDP_Request_Config_Write requestWrite, UDP_Response_Config response)
        {
            if (this.ipAddress_Range4AutoConfiguration.IPv4)
            {
                return requestWrite.dhcp_enable == response.dhcp_enable &&
                        requestWrite.ip_adress == Converter.IPAddress2Number(response.ip_adress) &&
                        requestWrite.ip_gateway == Converter.IPAddress2Number(response.ip_gateway) &&
                        requestWrite.ip_netmask == Converter.IPAddress2Number(response.ip_netmask) &&
                        requestWrite.MAC_Addr_ASCII == Converter.MacAddrChar2String(response.eeprom.MacAdr) &&
                        requestWrite.switch_contact == response.switch_contact &&
                        requestWrite.switch_location == response.switch_location &&
                        requestWrite.switch_name == response.switch_name &&
                        requestWrite.trunk_port_number == response.trunk_port_number;
            }
            else
            {
                return requestWrite.ipv6_address_mode == response.ipv6_address_mode &&
                        requestWrite.IPv6IPAddress == response.IPv6IPAddress &&
                        requestWrite.IPv6GatewayIP == response.IPv6GatewayIP &&
                        requestWrite.ipv6_prefix_length == response.ipv6_prefix_length &&
                        requestWrite.MAC_Addr_ASCII == Converter.MacAddrChar2String(response.eeprom.MacAdr) &&
                        requestWrite.switch_contact == response.switch_contact &&
                        requestWrite.switch_location == response.switch_location &&
                        requestWrite.switch_name == response.switch_name &&
                        requestWrite.trunk_port_number == response.trunk_port_number;
            }
        }

        /// <summary>
        /// Shows the setup dialog and builds autoConfigIPRangeList from an address range or a CSV
        /// file. Cancel sets the list to null.
        /// </summary>
        private void GetIPRange()
        {
            this.ipAddress_Range4AutoConfiguration = new IPAddress_Range4AutoConfiguration(this.norvoNia);
            if (ipAddress_Range4AutoConfiguration.ShowDialog() == DialogResult.Cancel)
            {
                this.autoConfigIPRangeList = null;
                return;
            }

            SortedList<string, SwitchlistObject> ipRangeList
                ;
            if (this.ipAddress_Range4AutoConfiguration.IPAddressRange) // range-Requested?
            {
                // Range keys are address texts sorted by IPComparerGeneric; the main form fills in
                // the addresses between start and stop.
                ipRangeList = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());
                this.mainForm.GetIPAddr2Discover(
                        IPAddress.Parse(this.ipAddress_Range4AutoConfiguration.IPAddr_start),
                        IPAddress.Parse(this.ipAddress_Range4AutoConfiguration.IPAddr_stop),
                        true,
                        ref ipRangeList);

                // Exclusions apply only to IPv4 ranges.
                if (this.ipAddress_Range4AutoConfiguration.IPv4)
                {
                    // The patterns match only whole last octets. ".1" removes x.x.x.1 but keeps
                    // x.x.x.21, since the dot must come right before the final digit.
                    if (this.ipAddress_Range4AutoConfiguration.Exclude_IP_0)
                    {
                        this.RemoveIPsToExclude(".0", ref ipRangeList);
                    }
                    if (this.ipAddress_Range4AutoConfiguration.Exclude_IP_1)
                    {
                        this.RemoveIPsToExclude(".1", ref ipRangeList);
                    }
                    if (this.ipAddress_Range4AutoConfiguration.Exclude_IP_255)
                    {
                        this.RemoveIPsToExclude(".255", ref ipRangeList);
                    }
                }
            }
            else //Read from CSV file
            {
                ipRangeList = new SortedList<string, SwitchlistObject>();
                this.GetValuesFromCSV(this.ipAddress_Range4AutoConfiguration.CsvFileName, ref ipRangeList, this.ipAddress_Range4AutoConfiguration.IPv4);

            }
            this.autoConfigIPRangeList = ipRangeList;
        }

        /// <summary>
        /// Each pass searches from the first key again, so every removal costs a fresh scan of the
        /// list.
        /// </summary>
        private void RemoveIPsToExclude(string removePattern, ref SortedList<string, SwitchlistObject> rangeList)
        {
            try
            {
                // Keys.First throws InvalidOperationException once no key matches. This exception
                // ends the loop.
                while (rangeList.Remove(rangeList.Keys.First(key => key.EndsWith(removePattern))))
                {
                    // nothing needed here, just remove element
                }
            }
            catch (InvalidOperationException)
            {
                // no more matching element
            }
        }

        /// <summary>
        /// Fills rangeList keyed by the MAC text exactly as written in the file. The later lookup
        /// compares that text with the device's MAC, so spelling and case must agree. A repeated
        /// MAC makes Add throw, which is caught and ends reading with an error.
        /// </summary>
        private void GetValuesFromCSV(string filename, ref SortedList<string, SwitchlistObject> rangeList, Boolean ipv4)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found");
            }

            SwitchlistObject switchlistObject;
            foreach (List<string> csv in CSVMacFile.GetValuesFromFile(filename, ';'))
            {
                // Columns: MAC address; IP address; subnet mask or prefix length; gateway; name; location; contact
                try
                {
                    byte temp = 0;
                    // Every CSV line needs at least four columns: MAC, address, mask, gateway. For
                    // IPv6 the mask column holds a prefix length that must fit in a byte. The
                    // first invalid line aborts reading, and rows read before it are kept.
                    if (ipv4 && Checks.IsIpAddress(csv[3]) && Checks.IsIpAddress(csv[2]) && Checks.IsIpAddress(csv[1]) && Checks.IsMacAddress(csv[0]))
                    {
                        // For IPv4 the mask column holds a dotted netmask, stored as SubnetMask.
                        switchlistObject = new SwitchlistObject(IPAddress.Parse(csv[1]));
                        switchlistObject.MacAddress = csv[0];
                        switchlistObject.SubnetMask = csv[2];
                        switchlistObject.Gateway = csv[3];
                        if (csv.Count >= 5)
                        {
                            switchlistObject.SwitchName = csv[4];
                        }
                        if (csv.Count >= 6)
                        {
                            switchlistObject.SwitchLocation = csv[5];
                        }
                        if (csv.Count >= 7)
                        {
                            switchlistObject.Contact = csv[6];
                        }
                        rangeList.Add(switchlistObject.MacAddress, switchlistObject);
                        switchlistObject = null;
                    }
                    else if (!ipv4 && Checks.IsIpAddress(csv[3]) && Byte.TryParse(csv[2], out temp) && Checks.IsIpAddress(csv[1]) && Checks.IsMacAddress(csv[0]))
                    {
                        // For IPv6 the mask column holds the prefix length, stored in
                        // IPv6_Support, and no SubnetMask is set.
                        switchlistObject = new SwitchlistObject(IPAddress.Parse(csv[1]));
                        switchlistObject.MacAddress = csv[0];
                        switchlistObject.IPv6_Support = temp;
                        switchlistObject.Gateway = csv[3];
                        if (csv.Count >= 5)
                        {
                            switchlistObject.SwitchName = csv[4];
                        }
                        if (csv.Count >= 6)
                        {
                            switchlistObject.SwitchLocation = csv[5];
                        }
                        if (csv.Count >= 7)
                        {
                            switchlistObject.Contact = csv[6];
                        }
                        rangeList.Add(switchlistObject.MacAddress, switchlistObject);
                        switchlistObject = null;
                    }
                    else
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCSVFileNotValid);
                        return;
                    }
                }
                catch (Exception)
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCSVFileNotValid);
                    return;
                }
            }
        }

        /// <summary>BackgroundWorker_AutoConfig - DoWork Bearbeiten</summary>
        private void backgroundWorker_AutoConfigDoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.norvoNia.GuiLanguage); // otherwise MessageBox is in english
            Thread.CurrentThread.CurrentCulture = new CultureInfo(this.norvoNia.GuiLanguage); // otherwise MessageBox is in english

            // Turns false once WriteBasicConfigToDevice reports a trunk port error or has used the
            // last address. The current pass then stops at the next unconfigured device, and the
            // outer loop ends.
            bool isOk = true;
            this.StartAutoConfigLogging();
            // Devices are written in rounds of about 5 seconds until cancellation or until the
            // addresses run out. Newly discovered unconfigured devices are picked up in later
            // rounds.
            while (!backgroundWorker_AutoConfig.CancellationPending)
            {
                // go through grid
                foreach (var viewModel in this._switchListDiscoveryViewModels.ToList())
                {
                    try
                    {
                        // A device removed from the dictionary since the copy was taken is
                        // skipped; a null reference ends this pass.
                        this._switchlistObject = this.SwitchListForDiscovery[viewModel.GetMACAddressWithoutMC()];
                    }
                    catch (NullReferenceException)
                    {
                        break;
                    }
                    catch (KeyNotFoundException)
                    {
                        continue;
                    }

                    // Devices with an empty description are logged as unsupported on every pass
                    // and skipped.
                    if (this._switchlistObject.SwitchDescription == String.Empty)
                    {
                        LogAutoConfigMessage(new[] { "\r\n", "==> " + this._switchlistObject.MacAddress + ": " + ResourcesMessageBox.mbtErrorNotSupportedV330 + " <==" });
                        continue;
                    }

                    // Only devices lacking an address for the chosen version are configured. With
                    // both IPv4 and IPv6 chosen, missing either one qualifies.
                    if ((ipAddress_Range4AutoConfiguration.IPv4 && Checks.IsEmptyIPAddress(this._switchlistObject.IPAddressVX(AddressFamily.InterNetwork)))
                        || (ipAddress_Range4AutoConfiguration.IPv6 && Checks.IsEmptyIPAddress(this._switchlistObject.IPAddressVX(AddressFamily.InterNetworkV6))))
                    {
                        // no IP address left to assign? show error message 
                        if (!isOk)
                        {
                            // Reaching an unconfigured device after the addresses ran out shows
                            // one error, counts a failure and ends the pass.
                            LogAutoConfigMessage(new[] { "\r\n", "==> " + this._switchlistObject.MacAddress + ": " + ResourcesMessageBox.mbtErrorAutoConfigIPAddressesExceeded + " <==" });
                            MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorAutoConfigIPAddressesExceeded);
                            autoConfigFailedCounter++;
                            break;
                        }
                        isOk = this.WriteBasicConfigToDevice(this._switchlistObject);
                    }
                }
                if (!isOk)
                {
                    break;
                }
                // delay between rounds if nothing to do
                // & update status
                this.backgroundWorker_AutoConfig.ReportProgress(0, ResourcesGlobal.TextAutoConfigRunningStatus);
                Thread.Sleep(5000);
            }
            // Without a pending cancellation, the worker ended because isOk became false, which
            // the completion handler reports as out of addresses.
            if (this.backgroundWorker_AutoConfig.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Updates after a cancellation request are dropped, so the
        /// "stopping" text stays.
        /// </summary>
        private void backgroundWorker_AutoConfigProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.backgroundWorker_AutoConfig.CancellationPending == false)
            {
                labelStatusAutoConfig.Text = (string)e.UserState;
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends. The status shows the trunk port error first,
        /// otherwise stopped or out of addresses. The end time and the result, for example "4/5
        /// configurations successful!", are logged even if the form is already disposed.
        /// </summary>
        private void backgroundWorker_AutoConfigRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.Disposing && !this.IsDisposed)
            {
                if (this.autoConfigPortError)
                {
                    this.labelStatusAutoConfig.Text = ResourcesGlobal.TextAutoConfigWrongTrunkPortNumber;
                }
                else
                    {
                    // When the worker was not cancelled, it can only have stopped because it ran
                    // out of addresses.
                    this.labelStatusAutoConfig.Text = e.Cancelled
                                                          ? ResourcesGlobal.TextAutoConfigStoppedStatus
                                                          : ResourcesGlobal.TextAutoConfigNoMoreIpAddressesStatus;
                }

                // Clearing StartAutoConfig resets the start button and lifts the block on manual
                // configuration.
                this.StartAutoConfig = false;
                if (this.gridDiscoverLifePakets.Columns.Contains(Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnBasicConfigurator)))
                {
                    this.gridDiscoverLifePakets.Columns[Converter.GetColumnNameWithoutSpecialChars(ResourcesGlobal.ColumnBasicConfigurator)].IsVisible = true;
                    // Columns are autosized again after the Basic Configurator column reappears.
                    this.gridDiscoverLifePakets.AutoSizeGridViewColumns(false);
                }
            }
            this.LogAutoConfigMessage(new[] { new string('-', 30), "Endtime " + DateTime.Now.ToString(), "AutoBasicConfiguration finished!" });
            this.LogAutoConfigMessage(new[] { String.Format("{0}/{1} configurations successful!\r\n", this.autoConfigSuccessCounter, this.autoConfigSuccessCounter + this.autoConfigFailedCounter) });
        }

        /// <summary>
        /// Makes sure the log file exists and writes the start header: 50 '#', a title, 30 '-' and
        /// the start time. If the file cannot be created, the header is skipped with a warning.
        /// </summary>
        private void StartAutoConfigLogging()
        {
            FileStream fileStream = null;

            if (!File.Exists(this.norvoNia.autoConfigLogfile))
            {
                // Creates the log file if it is missing and closes the handle right away, so the
                // CSV writer can append to it.
                try
                {

                    fileStream = File.Create(this.norvoNia.autoConfigLogfile);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorCantWriteFile, this.norvoNia.autoConfigLogfile, ex.Message));
                    return;
                }
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }

            var header = new List<string>();
            header.Add(new string('#', 50));
            header.Add("Start AutoBasicConfiguration:");
            header.Add(new string('-', 30));
            header.Add("Starttime " + DateTime.Now.ToString());
            this.LogAutoConfigMessage(header);
        }

        /// <summary>
        /// Formats a write request or a switch response as one line per field, below the message
        /// and the time. For any other object, only those first two lines are returned. IPv6 fields
        /// are not part of the output.
        /// </summary>
        private IEnumerable<string> CreateAutoConfigLogMessage(object udpObject, string additionalMessage)
        {
            var result = new List<string>();
            result.Add(additionalMessage);
            result.Add(DateTime.Now.ToString());

            if (udpObject is UDP_Response_Config)
            {
                var response = (UDP_Response_Config)udpObject;
                result.Add("\tDHCP enable      : " + response.dhcp_enable);
                result.Add("\tIP address       : " + response.ip_adress);
                result.Add("\tIP gateway       : " + response.ip_gateway);
                result.Add("\tIP netmask       : " + response.ip_netmask);
                result.Add("\tMAC address      : " + Converter.MacAddrChar2String(response.eeprom.MacAdr));
                result.Add("\tMgmt VLAN ID     : " + response.mgmt_vlan_id);
                result.Add("\tProtocol version : " + response.protocol_version);
                result.Add("\tSwitch contact   : " + response.switch_contact);
                result.Add("\tSwitch location  : " + response.switch_location);
                result.Add("\tSwitch name      : " + response.switch_name);
                result.Add("\tTrunk port number: " + response.trunk_port_number);
            }
            else if (udpObject is UDP_Request_Config_Write)
            {
                var request = (UDP_Request_Config_Write)udpObject;
                result.Add("\tDHCP enable      : " + request.dhcp_enable);
                result.Add("\tIP address       : " + Converter.IPAddress2String(request.ip_adress));
                result.Add("\tIP gateway       : " + Converter.IPAddress2String(request.ip_gateway));
                result.Add("\tIP netmask       : " + Converter.IPAddress2String(request.ip_netmask));
                result.Add("\tMAC address      : " + request.MAC_Addr_ASCII);
                result.Add("\tMgmt VLAN ID     : " + request.mgmt_vlan_id);
                result.Add("\tProtocol version : " + request.protocol_version);
                result.Add("\tSwitch contact   : " + request.switch_contact);
                result.Add("\tSwitch location  : " + request.switch_location);
                result.Add("\tSwitch name      : " + request.switch_name);
                result.Add("\tTrunk port number: " + request.trunk_port_number);
            }

            return result;
        }

        /// <summary>
        /// Writes each string as its own one-field CSV line through a new writer. Write errors are
        /// not caught here and reach the caller.
        /// </summary>
        private void LogAutoConfigMessage(IEnumerable<string> fieldsToWrite)
        {
            if (fieldsToWrite == null || !fieldsToWrite.Any())
            {
                return;
            }
            if (string.IsNullOrEmpty(this.norvoNia.autoConfigLogfile))
            {
                return;
            }

            var csvWriter = new CSVWriter(this.norvoNia.autoConfigLogfile);
            foreach (var toWrite in fieldsToWrite.ToArray())
            {
                csvWriter.WriteLine(new object[] { toWrite });
            }
            csvWriter.Flush();
        }
        #endregion AutoconfigurationForKlimatest

        #region Windows Forms Designer generated code

        /// <summary>
        /// NLog logger for this class, used for error and debug output.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Creates and lays out the controls and wires the worker, timer and form events.
        /// SetUpDataGrid later overrides the grid's ReadOnly setting and its Fill sizing, and Load
        /// overrides the timer's enabled state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiscoverLifePakets));
            this.backgroundWorker_AutoDiscover = new BackgroundWorker();
            this.errorProvider = new ErrorProvider(this.components);
            this.backgroundWorker_AutoConfig = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_ClearList = new System.Windows.Forms.Button();
            this.labelKlimaTest = new System.Windows.Forms.Label();
            this.labelStatusAutoDiscover = new System.Windows.Forms.Label();
            this.cb_IgnoreSwitches = new System.Windows.Forms.CheckBox();
            this.panelDiscoverLifePakets = new System.Windows.Forms.Panel();
            this.labelDiscoveredDevices = new System.Windows.Forms.Label();
            this.lbl_TimeOfDay = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_cancelUpdate = new System.Windows.Forms.Button();
            this.btn_UpdateSelectedSwitches = new System.Windows.Forms.Button();
            this.btn_Open_Autoconfig_Log = new System.Windows.Forms.Button();
            this.btn_Setup_Autoconfig = new System.Windows.Forms.Button();
            this.btn_Start_Auto_Config = new System.Windows.Forms.Button();
            this.btn_UpdateAllSwitches = new System.Windows.Forms.Button();
            this.btn_reset_all_switches = new System.Windows.Forms.Button();
            this.buttonStopContinue = new System.Windows.Forms.Button();
            this.checkBoxRunInLogging = new System.Windows.Forms.CheckBox();
            this.btn_MoveAll = new System.Windows.Forms.Button();
            this.btn_SaveCSV = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_RebootAllSwitches = new System.Windows.Forms.Button();
            this.btn_RebootSelectedSwitch = new System.Windows.Forms.Button();
            this.btn_ResetAllDebugCounters = new System.Windows.Forms.Button();
            this.labelRedInfo = new System.Windows.Forms.Label();
            this.labelStatusAutoConfig = new System.Windows.Forms.Label();
            this.labelWatingSwitches = new System.Windows.Forms.Label();
            this.timer_TimeOfDay = new System.Windows.Forms.Timer(this.components);
            this.gridDiscoverLifePakets = new NORVIDOR.gui.common.DragAndDropGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelDiscoverLifePakets.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscoverLifePakets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscoverLifePakets.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker_AutoDiscover
            // 
            this.backgroundWorker_AutoDiscover.WorkerReportsProgress = true;
            this.backgroundWorker_AutoDiscover.WorkerSupportsCancellation = true;
            this.backgroundWorker_AutoDiscover.DoWork += new DoWorkEventHandler(this.backgroundWorker_AutoDiscoverDoWork);
            this.backgroundWorker_AutoDiscover.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_AutoDiscoverProgressChanged);
            this.backgroundWorker_AutoDiscover.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_AutoDiscoverRunWorkerCompleted);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // backgroundWorker_AutoConfig
            // 
            this.backgroundWorker_AutoConfig.WorkerReportsProgress = true;
            this.backgroundWorker_AutoConfig.WorkerSupportsCancellation = true;
            this.backgroundWorker_AutoConfig.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_AutoConfigDoWork);
            this.backgroundWorker_AutoConfig.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_AutoConfigProgressChanged);
            this.backgroundWorker_AutoConfig.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_AutoConfigRunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ClearList);
            this.panel1.Controls.Add(this.labelKlimaTest);
            this.panel1.Controls.Add(this.labelStatusAutoDiscover);
            this.panel1.Controls.Add(this.cb_IgnoreSwitches);
            this.panel1.Controls.Add(this.panelDiscoverLifePakets);
            this.panel1.Controls.Add(this.labelDiscoveredDevices);
            this.panel1.Controls.Add(this.lbl_TimeOfDay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1425, 369);
            this.panel1.TabIndex = 19;
            // 
            // btn_ClearList
            // 
            this.btn_ClearList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btn_ClearList.Enabled = false;
            this.btn_ClearList.Location = new System.Drawing.Point(1195, 343);
            this.btn_ClearList.Name = "btn_ClearList";
            this.btn_ClearList.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearList.TabIndex = 12;
            this.btn_ClearList.Text = "Clear List";
            this.btn_ClearList.Click += new System.EventHandler(this.BtnClearListClick);
            // 
            // labelKlimaTest
            // 
            this.labelKlimaTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKlimaTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKlimaTest.ForeColor = System.Drawing.Color.Red;
            this.labelKlimaTest.Location = new System.Drawing.Point(311, 2);
            this.labelKlimaTest.Name = "labelKlimaTest";
            this.labelKlimaTest.Size = new System.Drawing.Size(1100, 20);
            this.labelKlimaTest.TabIndex = 16;
            this.labelKlimaTest.Text = "KLIMATEST - Es werden nur Switche mit IP {0}/{1} angezeigt";
            this.labelKlimaTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelKlimaTest.Visible = false;
            // 
            // labelStatusAutoDiscover
            // 
            this.labelStatusAutoDiscover.Location = new System.Drawing.Point(10, 2);
            this.labelStatusAutoDiscover.Name = "labelStatusAutoDiscover";
            this.labelStatusAutoDiscover.Size = new System.Drawing.Size(670, 23);
            this.labelStatusAutoDiscover.TabIndex = 14;
            this.labelStatusAutoDiscover.Text = "Sending Autodiscover broadcast ...";
            this.labelStatusAutoDiscover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_IgnoreSwitches
            // 
            this.cb_IgnoreSwitches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_IgnoreSwitches.Checked = true;
            this.cb_IgnoreSwitches.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_IgnoreSwitches.Location = new System.Drawing.Point(12, 343);
            this.cb_IgnoreSwitches.Name = "cb_IgnoreSwitches";
            this.cb_IgnoreSwitches.Size = new System.Drawing.Size(280, 24);
            this.cb_IgnoreSwitches.TabIndex = 11;
            this.cb_IgnoreSwitches.Text = "Don\'t discover Devices already in Device-List";
            // 
            // panelDiscoverLifePakets
            // 
            this.panelDiscoverLifePakets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDiscoverLifePakets.Controls.Add(this.gridDiscoverLifePakets);
            this.panelDiscoverLifePakets.Location = new System.Drawing.Point(12, 28);
            this.panelDiscoverLifePakets.Name = "panelDiscoverLifePakets";
            this.panelDiscoverLifePakets.Size = new System.Drawing.Size(1401, 309);
            this.panelDiscoverLifePakets.TabIndex = 13;
            // 
            // labelDiscoveredDevices
            // 
            this.labelDiscoveredDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDiscoveredDevices.Location = new System.Drawing.Point(1276, 343);
            this.labelDiscoveredDevices.Name = "labelDiscoveredDevices";
            this.labelDiscoveredDevices.Size = new System.Drawing.Size(139, 23);
            this.labelDiscoveredDevices.TabIndex = 15;
            this.labelDiscoveredDevices.Text = "Discovered Devices: 0";
            this.labelDiscoveredDevices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TimeOfDay
            // 
            this.lbl_TimeOfDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_TimeOfDay.AutoSize = true;
            this.lbl_TimeOfDay.Location = new System.Drawing.Point(9, 348);
            this.lbl_TimeOfDay.Name = "lbl_TimeOfDay";
            this.lbl_TimeOfDay.Size = new System.Drawing.Size(49, 13);
            this.lbl_TimeOfDay.TabIndex = 17;
            this.lbl_TimeOfDay.Text = "00:00:00";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_cancelUpdate);
            this.panel2.Controls.Add(this.btn_UpdateSelectedSwitches);
            this.panel2.Controls.Add(this.btn_Open_Autoconfig_Log);
            this.panel2.Controls.Add(this.btn_Setup_Autoconfig);
            this.panel2.Controls.Add(this.btn_Start_Auto_Config);
            this.panel2.Controls.Add(this.btn_UpdateAllSwitches);
            this.panel2.Controls.Add(this.btn_reset_all_switches);
            this.panel2.Controls.Add(this.buttonStopContinue);
            this.panel2.Controls.Add(this.checkBoxRunInLogging);
            this.panel2.Controls.Add(this.btn_MoveAll);
            this.panel2.Controls.Add(this.btn_SaveCSV);
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Controls.Add(this.btn_RebootAllSwitches);
            this.panel2.Controls.Add(this.btn_RebootSelectedSwitch);
            this.panel2.Controls.Add(this.btn_ResetAllDebugCounters);
            this.panel2.Controls.Add(this.labelRedInfo);
            this.panel2.Controls.Add(this.labelStatusAutoConfig);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 369);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1425, 107);
            this.panel2.TabIndex = 20;
            // 
            // btn_cancelUpdate
            // 
            this.btn_cancelUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_cancelUpdate.Enabled = false;
            this.btn_cancelUpdate.Location = new System.Drawing.Point(829, 50);
            this.btn_cancelUpdate.Name = "btn_cancelUpdate";
            this.btn_cancelUpdate.Size = new System.Drawing.Size(148, 23);
            this.btn_cancelUpdate.TabIndex = 35;
            this.btn_cancelUpdate.Text = "Cancel update";
            this.btn_cancelUpdate.Visible = false;
            this.btn_cancelUpdate.Click += new System.EventHandler(this.btn_cancelUpdate_Click);
            // 
            // btn_UpdateSelectedSwitches
            // 
            this.btn_UpdateSelectedSwitches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UpdateSelectedSwitches.Location = new System.Drawing.Point(675, 50);
            this.btn_UpdateSelectedSwitches.Name = "btn_UpdateSelectedSwitches";
            this.btn_UpdateSelectedSwitches.Size = new System.Drawing.Size(148, 23);
            this.btn_UpdateSelectedSwitches.TabIndex = 34;
            this.btn_UpdateSelectedSwitches.Text = "Update selected Switches";
            this.btn_UpdateSelectedSwitches.Visible = false;
            this.btn_UpdateSelectedSwitches.Click += new System.EventHandler(this.btn_UpdateSelectedSwitches_Click);
            // 
            // btn_Open_Autoconfig_Log
            // 
            this.btn_Open_Autoconfig_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Open_Autoconfig_Log.Location = new System.Drawing.Point(1106, 69);
            this.btn_Open_Autoconfig_Log.Name = "btn_Open_Autoconfig_Log";
            this.btn_Open_Autoconfig_Log.Size = new System.Drawing.Size(83, 23);
            this.btn_Open_Autoconfig_Log.TabIndex = 33;
            this.btn_Open_Autoconfig_Log.Text = "Open logfile";
            this.btn_Open_Autoconfig_Log.Click += new System.EventHandler(this.btn_Open_Autoconfig_Log_Click);
            // 
            // btn_Setup_Autoconfig
            // 
            this.btn_Setup_Autoconfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Setup_Autoconfig.Location = new System.Drawing.Point(829, 69);
            this.btn_Setup_Autoconfig.Name = "btn_Setup_Autoconfig";
            this.btn_Setup_Autoconfig.Size = new System.Drawing.Size(137, 23);
            this.btn_Setup_Autoconfig.TabIndex = 32;
            this.btn_Setup_Autoconfig.Text = "Setup Autoconfiguration";
            this.btn_Setup_Autoconfig.Click += new System.EventHandler(this.btn_Setup_Autoconfig_Click);
            // 
            // btn_Start_Auto_Config
            // 
            this.btn_Start_Auto_Config.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Start_Auto_Config.Location = new System.Drawing.Point(972, 69);
            this.btn_Start_Auto_Config.Name = "btn_Start_Auto_Config";
            this.btn_Start_Auto_Config.Size = new System.Drawing.Size(128, 23);
            this.btn_Start_Auto_Config.TabIndex = 30;
            this.btn_Start_Auto_Config.Text = "Start Autoconfiguration";
            this.btn_Start_Auto_Config.Click += new System.EventHandler(this.btn_Start_Auto_Config_Click);
            // 
            // btn_UpdateAllSwitches
            // 
            this.btn_UpdateAllSwitches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UpdateAllSwitches.Location = new System.Drawing.Point(510, 50);
            this.btn_UpdateAllSwitches.Name = "btn_UpdateAllSwitches";
            this.btn_UpdateAllSwitches.Size = new System.Drawing.Size(159, 23);
            this.btn_UpdateAllSwitches.TabIndex = 29;
            this.btn_UpdateAllSwitches.Text = "Update all Switches";
            this.btn_UpdateAllSwitches.Visible = false;
            this.btn_UpdateAllSwitches.Click += new System.EventHandler(this.btn_UpdateAllSwitches_Click);
            // 
            // btn_reset_all_switches
            // 
            this.btn_reset_all_switches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_reset_all_switches.Location = new System.Drawing.Point(14, 79);
            this.btn_reset_all_switches.Name = "btn_reset_all_switches";
            this.btn_reset_all_switches.Size = new System.Drawing.Size(434, 23);
            this.btn_reset_all_switches.TabIndex = 28;
            this.btn_reset_all_switches.Text = "Reboot all Switches with Factory-Default and Debug Counter Reset (FW V4.14E)";
            this.btn_reset_all_switches.Visible = false;
            this.btn_reset_all_switches.Click += new System.EventHandler(this.btn_reset_all_switches_Click);
            // 
            // buttonStopContinue
            // 
            this.buttonStopContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStopContinue.Location = new System.Drawing.Point(1195, 69);
            this.buttonStopContinue.Name = "buttonStopContinue";
            this.buttonStopContinue.Size = new System.Drawing.Size(139, 23);
            this.buttonStopContinue.TabIndex = 27;
            this.buttonStopContinue.Text = "Stop Autodiscover";
            this.buttonStopContinue.UseVisualStyleBackColor = true;
            this.buttonStopContinue.Click += new System.EventHandler(this.buttonStopContinue_Click);
            // 
            // checkBoxRunInLogging
            // 
            this.checkBoxRunInLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxRunInLogging.AutoSize = true;
            this.checkBoxRunInLogging.Location = new System.Drawing.Point(589, 83);
            this.checkBoxRunInLogging.Name = "checkBoxRunInLogging";
            this.checkBoxRunInLogging.Size = new System.Drawing.Size(118, 17);
            this.checkBoxRunInLogging.TabIndex = 26;
            this.checkBoxRunInLogging.Text = "Activate RunIn Log";
            this.checkBoxRunInLogging.UseVisualStyleBackColor = true;
            this.checkBoxRunInLogging.Visible = false;
            this.checkBoxRunInLogging.CheckedChanged += new System.EventHandler(this.checkBoxRunInLogging_CheckedChanged);
            // 
            // btn_MoveAll
            // 
            this.btn_MoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_MoveAll.Enabled = false;
            this.btn_MoveAll.Location = new System.Drawing.Point(21, 69);
            this.btn_MoveAll.Name = "btn_MoveAll";
            this.btn_MoveAll.Size = new System.Drawing.Size(304, 23);
            this.btn_MoveAll.TabIndex = 19;
            this.btn_MoveAll.Text = "Move all Devices (with valid IP Address) to Device-List";
            this.btn_MoveAll.Click += new System.EventHandler(this.BtnMoveAllClick);
            // 
            // btn_SaveCSV
            // 
            this.btn_SaveCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SaveCSV.Location = new System.Drawing.Point(465, 79);
            this.btn_SaveCSV.Name = "btn_SaveCSV";
            this.btn_SaveCSV.Size = new System.Drawing.Size(118, 23);
            this.btn_SaveCSV.TabIndex = 25;
            this.btn_SaveCSV.Text = "Save to CSV file";
            this.btn_SaveCSV.Visible = false;
            this.btn_SaveCSV.Click += new System.EventHandler(this.BtnSaveCsvClick);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(1340, 69);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 21;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btn_RebootAllSwitches
            // 
            this.btn_RebootAllSwitches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_RebootAllSwitches.Location = new System.Drawing.Point(345, 50);
            this.btn_RebootAllSwitches.Name = "btn_RebootAllSwitches";
            this.btn_RebootAllSwitches.Size = new System.Drawing.Size(159, 23);
            this.btn_RebootAllSwitches.TabIndex = 24;
            this.btn_RebootAllSwitches.Text = "Reboot all Switches";
            this.btn_RebootAllSwitches.Visible = false;
            this.btn_RebootAllSwitches.Click += new System.EventHandler(this.BtnRebootAllSwitchesClick);
            // 
            // btn_RebootSelectedSwitch
            // 
            this.btn_RebootSelectedSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_RebootSelectedSwitch.Location = new System.Drawing.Point(181, 50);
            this.btn_RebootSelectedSwitch.Name = "btn_RebootSelectedSwitch";
            this.btn_RebootSelectedSwitch.Size = new System.Drawing.Size(158, 23);
            this.btn_RebootSelectedSwitch.TabIndex = 23;
            this.btn_RebootSelectedSwitch.Text = "Reboot selected Switch";
            this.btn_RebootSelectedSwitch.Visible = false;
            this.btn_RebootSelectedSwitch.Click += new System.EventHandler(this.BtnRebootSelectedSwitchClick);
            // 
            // btn_ResetAllDebugCounters
            // 
            this.btn_ResetAllDebugCounters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ResetAllDebugCounters.Location = new System.Drawing.Point(17, 50);
            this.btn_ResetAllDebugCounters.Name = "btn_ResetAllDebugCounters";
            this.btn_ResetAllDebugCounters.Size = new System.Drawing.Size(158, 23);
            this.btn_ResetAllDebugCounters.TabIndex = 22;
            this.btn_ResetAllDebugCounters.Text = "Reset all Debug Counters";
            this.btn_ResetAllDebugCounters.Visible = false;
            this.btn_ResetAllDebugCounters.Click += new System.EventHandler(this.BtnResetAllDebugCountersClick);
            // 
            // labelRedInfo
            // 
            this.labelRedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRedInfo.ForeColor = System.Drawing.Color.Red;
            this.labelRedInfo.Location = new System.Drawing.Point(10, 4);
            this.labelRedInfo.Name = "labelRedInfo";
            this.labelRedInfo.Size = new System.Drawing.Size(1405, 48);
            this.labelRedInfo.TabIndex = 20;
            this.labelRedInfo.Text = resources.GetString("labelRedInfo.Text");
            this.labelRedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatusAutoConfig
            // 
            this.labelStatusAutoConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusAutoConfig.Location = new System.Drawing.Point(826, 50);
            this.labelStatusAutoConfig.Name = "labelStatusAutoConfig";
            this.labelStatusAutoConfig.Size = new System.Drawing.Size(371, 23);
            this.labelStatusAutoConfig.TabIndex = 31;
            this.labelStatusAutoConfig.Text = "Autoconfiguration running...";
            this.labelStatusAutoConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWatingSwitches
            // 
            this.labelWatingSwitches.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWatingSwitches.Location = new System.Drawing.Point(3, 80);
            this.labelWatingSwitches.Name = "labelWatingSwitches";
            this.labelWatingSwitches.Size = new System.Drawing.Size(882, 23);
            this.labelWatingSwitches.TabIndex = 4;
            this.labelWatingSwitches.Text = "Autodiscover running. Waiting for new Devices...";
            this.labelWatingSwitches.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_TimeOfDay
            // 
            this.timer_TimeOfDay.Enabled = true;
            this.timer_TimeOfDay.Interval = 1000;
            this.timer_TimeOfDay.Tick += new System.EventHandler(this.Timer_TimeOfDay_Tick);
            // 
            // gridDiscoverLifePakets
            // 
            this.gridDiscoverLifePakets.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridDiscoverLifePakets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDiscoverLifePakets.EnableFastScrolling = true;
            this.gridDiscoverLifePakets.EnableHotTracking = false;
            this.gridDiscoverLifePakets.ForeColor = System.Drawing.Color.Black;
            this.gridDiscoverLifePakets.Location = new System.Drawing.Point(0, 0);
            // 
            // gridDiscoverLifePakets
            // 
            this.gridDiscoverLifePakets.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.gridDiscoverLifePakets.MasterTemplate.AllowAddNewRow = false;
            this.gridDiscoverLifePakets.MasterTemplate.AllowDeleteRow = false;
            this.gridDiscoverLifePakets.MasterTemplate.AllowEditRow = false;
            this.gridDiscoverLifePakets.MasterTemplate.AllowRowResize = false;
            this.gridDiscoverLifePakets.MasterTemplate.AutoGenerateColumns = false;
            this.gridDiscoverLifePakets.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gridDiscoverLifePakets.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridDiscoverLifePakets.MasterTemplate.EnableFiltering = true;
            this.gridDiscoverLifePakets.MasterTemplate.MultiSelect = true;
            this.gridDiscoverLifePakets.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridDiscoverLifePakets.Name = "gridDiscoverLifePakets";
            this.gridDiscoverLifePakets.ReadOnly = true;
            this.gridDiscoverLifePakets.Size = new System.Drawing.Size(1401, 309);
            this.gridDiscoverLifePakets.TabIndex = 0;
            // 
            // DiscoverLifePakets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1425, 476);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1016, 514);
            this.Name = "DiscoverLifePakets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Autodiscover Devices on local segments";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiscoverLifePaketsFormClosing);
            this.Load += new System.EventHandler(this.DiscoverLifePaketsLoad);
            this.SizeChanged += new System.EventHandler(this.DiscoverLifePaketsSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelDiscoverLifePakets.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscoverLifePakets.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscoverLifePakets)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Forms Designer generated code
    }
}
