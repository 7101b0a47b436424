/*
 * Edits the alarm destination settings held in cfg: eight destinations, each with a type, an IPv4
 * or IPv6 address and a bitmask of events, plus the syslog facility, a syslog severity per event,
 * a test flag and the local logging mode. The constructor decides from a capability bit whether
 * the page is editable. On first load, MyTabPage_Load sets limits, copies the config values into
 * the controls, builds the grid and wires change events. In client-server mode it then disables
 * the controls for users without rights to this page. Grid handlers keep each address cell in step
 * with the chosen type, and the buttons set or clear a column's event checkboxes. SaveValues reads
 * the grid back into cfg, OR-ing the checked event bits into each destination's mask, and in
 * master editor mode it also saves the master values.
 */
#region  LIBRARYS
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Net;
using System.Linq;
using System.Net.Sockets;

using NORVIDOR.common;

using NORVIDOR.gui.common;

using NORVIDOR.gui.Editor.subs;

using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain;

using Cell = SourceGrid.Cells.Cell;

using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.ViewModel.User;
using CommonServiceLocator;

using Globals = RalreTra.Controller.Globals.Globals;
using RalreTra.Common.MasterConfig;
#endregion

namespace NORVIDOR.gui.Editor
{
    public class TabPage_DestinationTable : MyTabPage
    {
        private gui.common.MasterCheckBox master_destinationtable_table;
        private SourceGrid.Grid trapsGrid = null;
        /// <summary>
        /// Target of RecursiveInitMaster and RecursiveSaveMasterValues when the editor runs in
        /// Master mode; its Save_Values runs after every master save.
        /// </summary>
        private DestinationTableMaster Master;

        /// <summary>
        /// Grey, centred view for address cells that cannot be edited;
        /// ComboBoxDestinationTypeValidated swaps this same instance back in when a type needs no
        /// address.
        /// </summary>
        private SourceGrid.Cells.Views.Cell viewCell = null;
        /// <summary>
        /// One instance shared by every address cell; callers check FindController before adding it
        /// so a cell never holds it twice.
        /// </summary>
        private CellClickEventIpv6AdressForm ClickController;
        #region  GUI CTRLS

        /// <summary>
        /// Starts true and is cleared only in the constructor when capability bit 32768 is set;
        /// while true, loading skips values, events and master setup, and SaveValues writes
        /// nothing.
        /// </summary>
        private readonly bool TabDisabled = true;
        // -------------------------------------------
        private gui.common.MasterCheckBox master_destinationtable_Test_Traps_Syslog;
        private CheckBox cb_NORVIDOR_Test_Traps_Syslog;
        // -------------------------------------------

        private ComboBoxValues cbvDestinationType = null;
        /// <summary>
        /// Maps the eight severity names to codes 0 to 7; grid cells hold the display text and
        /// SaveValues turns it back into a code with getValue.
        /// </summary>
        private ComboBoxValues cbvSyslogSeverity = null;
        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.Label label3;
        private readonly System.ComponentModel.Container components = null;
        /// <summary>
        /// Built in InitTrapsGrid from the capabilities; its Table order fixes the event rows,
        /// which start at RowPos.StartTrap, and SaveValues relies on the same index mapping to
        /// rebuild each mask.
        /// </summary>
        private TrapsDestinationTable trapsDestinationTable = null;

        #endregion
        private Button btn_ShowLocalLog;

        private Label label_syslog_facility2;
        private Label label_syslog_facility;
        private NumberBox nb_destinationtable_syslog_facility;
        private MasterCheckBox master_destinationtable_syslog_facility;
        private ComboBox comboBox_local_log_mode;
        private MasterCheckBox master_local_log_mode;
        private Label lb_local_log_mode;

        /// <summary>
        /// White clone of viewCell that marks cells the user can edit.
        /// </summary>
        private SourceGrid.Cells.Views.Cell viewCellWhite;
        /// <summary>
        /// Attached to every address and checkbox cell so that any edit there marks the page as
        /// changed.
        /// </summary>
        private subs.TabPageChangedController tabPageChangedController;
        /// <summary>
        /// Grid column of Destination 1: 2 when column 1 holds Syslog Severity (firmware 360 or
        /// later), otherwise 1. Destination index = column - StartDestColumn, e.g. column 4 with a
        /// value of 2 is index 2, shown as "Destination 3".
        /// </summary>
        int StartDestColumn = 2;
        // Table Rows
        public enum RowPos {  Description,
                              DisableDestination, 
                              SelectDestinationType, 
                              SelectIPAddress,
                              SelectAllEvents,
                              ClearAllEvents,
                              StartTrap }
    
        /// <summary>
        /// Only stores references and settles TabDisabled; the grid and values are filled later by
        /// MyTabPage_Load.
        /// </summary>
        public TabPage_DestinationTable(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref DestinationTableMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Must run first because the lines below touch designer-created controls.
            InitializeComponent();
           
            Master = master;

            // Only bit 32768 of Global_Cap makes the page editable; TabDisabled is readonly, so
            // this is the only place it can change.
            if ((cfg.cfg_Cap.Global_Cap & 32768) == 32768)
            {
                TabDisabled = false;
            }

            // The button is enabled as showActions reports; MyTabPage_Load still hides it outside
            // the Normal editor.
            btn_ShowLocalLog.Enabled = showActions.GetEnableLocalLog();

            // Turns the designer text "({0}…{1})[{0}]" into "(1…31)[1]", the facility range and
            // its fallback value used in InitValues.
            label_syslog_facility2.Text = string.Format(label_syslog_facility2.Text, (byte)1, (byte)31);
        }

        /// <summary>
        /// Runs the one-time setup, then applies user rights; returns false when reading the config
        /// values fails, and skips the base load in that case.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            btn_ShowLocalLog.Visible = this.EditorType == Editor.EditorTypeValues.Normal;

            // Setup runs only while TabDisplayed is false, so the grid and handlers are built once
            // and not again on later loads.
            if (!TabDisplayed)
            {
                // Runs even for a disabled page so that groupBox2 is switched off.
                InitRules();

                if (!TabDisabled)
                {
                    // Any exception while filling controls or building the grid shows an error and
                    // ends the load before events or master setup are wired.
                    try
                    {
                        InitValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                     // Events are wired only after the values are filled in, so setting the
                     // initial values does not go through the handlers attached here.
                     InitEvents();
                    InitMaster();
        
                  
                }
            }

            // In client-server mode the page stays usable only for users who have the
            // "AlarmDestinations" device editor page or who are admins.
            if (Globals.ClientServer)
            {
                bool showUserFunctions =
                  ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "AlarmDestinations") ||
                  ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!showUserFunctions)
                {
                    // Called only when the user lacks the right; EnableControlsToUser then
                    // receives false.
                    EnableControlsToUser(Controls, showUserFunctions);
                }
            }

            return base.MyTabPage_Load();
        }
        #region  INIT

        /// <summary>
        /// Builds the whole grid: column 0 holds labels, rows 0 to 5 hold the header, disable
        /// button, type, address and select/clear buttons, and each event from
        /// trapsDestinationTable follows as one row of checkboxes, one per destination. An optional
        /// Syslog Severity column 1 holds a severity per event. Called only from InitValues.
        /// </summary>
        private void InitTrapsGrid()
        {
            // A new instance on each call; it is attached to address and checkbox cells below.
            tabPageChangedController = new subs.TabPageChangedController(this);

            // ---------------------------------------------------------------------------
            this.ClickController = new subs.CellClickEventIpv6AdressForm();
            
            // The address click controller receives the same cfg object this page edits.
            ClickController.cfg = this.cfg;

            gui.common.EditCellCursor editCellCursor = new gui.common.EditCellCursor();

            // One controller serves both the "Select all Events" and "Clear all Events" rows;
            // CellButtonSelectAllClick tells them apart by row.
            SourceGrid.Cells.Controllers.Button selectAllController = new SourceGrid.Cells.Controllers.Button();
            selectAllController.Executed += new EventHandler(CellButtonSelectAllClick);

            SourceGrid.Cells.Controllers.Button disableDestinationController = new SourceGrid.Cells.Controllers.Button();
            disableDestinationController.Executed += new EventHandler(CellButtonDisableDestinationClick);

            // PASSIV GRAY HEADER
            SourceGrid.Cells.Views.Cell trapViewPassivHeader = new SourceGrid.Cells.Views.Cell();
            trapViewPassivHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            trapViewPassivHeader.ForeColor = Color.White;
            trapViewPassivHeader.BackColor = System.Drawing.Color.MidnightBlue;

            // PASSIVE

            SourceGrid.Cells.Views.Cell trapView = new SourceGrid.Cells.Views.Cell();
            trapView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            trapView.BackColor = System.Drawing.Color.WhiteSmoke;

            // Kept in a field so later handlers can reuse this view for cells that cannot be
            // edited.
            this.viewCell = new SourceGrid.Cells.Views.Cell();
            viewCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            viewCell.BackColor = System.Drawing.Color.WhiteSmoke;
            

            SourceGrid.Cells.Views.CheckBox trapViewCheckBox = new SourceGrid.Cells.Views.CheckBox();
            trapViewCheckBox.BackColor = System.Drawing.Color.WhiteSmoke;

           
            // ACTIVE
            FwfGridComboBox trapViewComboBox = new FwfGridComboBox();
            trapViewComboBox.BackColor = System.Drawing.Color.White;

            
            // ACTIVE WHITE
            this.viewCellWhite = (SourceGrid.Cells.Views.Cell)viewCell.Clone();
            viewCellWhite.BackColor = System.Drawing.Color.White;

            var trapViewCheckBoxWhite = (SourceGrid.Cells.Views.CheckBox)trapViewCheckBox.Clone();
            trapViewCheckBoxWhite.BackColor = System.Drawing.Color.White;


            // -------------------------------
            trapsGrid.RowsCount = 1;
            // 1 label column + 8 destination columns, plus the Syslog Severity column from
            // firmware 360: 10 or 9 columns.
            trapsGrid.ColumnsCount = cfg.cfg_Cap.Global_Cap_FW_Version >= 360 ? 10 : 9;

            trapsGrid.FixedRows = 1;
            trapsGrid.BorderStyle = BorderStyle.FixedSingle;
            trapsGrid.FixedColumns = 1;
            trapsGrid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            
            // CustomSort is set so the grid does not reorder these fixed positional rows.
            trapsGrid.CustomSort = true;

            // Object (TOP LINE HEADER)
            trapsGrid.Rows.Insert(0);

            // Header cell of the label column, left-aligned on a cloned header view.
            Cell cell = new Cell("Description");
            cell.View = (SourceGrid.Cells.Views.IView)trapViewPassivHeader.Clone();
            cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            trapsGrid[0, 0] = cell;
            trapsGrid.Columns[0].Width = 210;
            
            // DisableDestination
            trapsGrid.Rows.Insert(1);

            cell = new Cell("Disable Destination");
            cell.View = trapView;
            trapsGrid[1, 0] = cell;

            // SelectDestinationType
            trapsGrid.Rows.Insert(2);

            cell = new Cell("Select Destination Type");
            cell.View = trapView;
            trapsGrid[2, 0] = cell;

            // Type list built from capability bits; "SNMPv2 Trap" (code 0) is always added, so the
            // list is never empty. Display text and code differ, e.g. "SYSLOG Server" stores 1.
            cbvDestinationType = new ComboBoxValues();

            // "Disabled" (8) exists only with this bit; CellButtonDisableDestinationClick falls
            // back to SNMPv2 when it is missing.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 8u))
                    cbvDestinationType.Add("Disabled", 8);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 256u))
                cbvDestinationType.Add("SNMPv1 Trap", 4);

            cbvDestinationType.Add("SNMPv2 Trap", 0);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_8, 32u))
                    cbvDestinationType.Add("SNMPv3 Trap", 9);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 8192u))
                   cbvDestinationType.Add("SYSLOG Server", 1);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_2, 32768u))
                   cbvDestinationType.Add("Local Logging", 2);

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 64u))
            {
                  cbvDestinationType.Add("Local Alarm Output M1", 5);
                  cbvDestinationType.Add("Local Alarm Output M2", 6);
            }

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 1024u))
            {
                    cbvDestinationType.Add("Remote Alarm Output M1", 3);
                    cbvDestinationType.Add("Remote Alarm Output M2", 7);
            }

            // One editor shared by every type cell: Validated updates the address cell below, and
            // SelectedIndexChanged marks the page changed.
            SourceGrid.Cells.Editors.ComboBox editorComboBox = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvDestinationType.getDisplayText(), true);
            editorComboBox.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick;
            editorComboBox.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            editorComboBox.Validated += new SourceGrid.CellContextEventHandler(ComboBoxDestinationTypeValidated);
            editorComboBox.Control.SelectedIndexChanged += new EventHandler(TabPageChanged);

            // Syslog Severity
            cbvSyslogSeverity = new ComboBoxValues(ComboBoxFillMode.ValueLower);
            // Codes 0 to 7 follow the syslog severity order, from Emergency to Debug.
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Emergency,0);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Alert, 1);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Critical, 2);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Error, 3);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Warning, 4);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Notice, 5);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Informational, 6);
            cbvSyslogSeverity.Add(ResourcesGlobal.Text_Debug, 7);
            
            SourceGrid.Cells.Editors.ComboBox editorComboBoxSyslogSeverity = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvSyslogSeverity.getDisplayText(), true);
            editorComboBoxSyslogSeverity.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick;
            editorComboBoxSyslogSeverity.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // A severity edit marks the page changed through ComboBoxSyslogSeverityValidated.
            editorComboBoxSyslogSeverity.Validated += new SourceGrid.CellContextEventHandler(ComboBoxSyslogSeverityValidated);
            editorComboBoxSyslogSeverity.EnableCellDrawOnEdit = false;

            SourceGrid.Cells.Editors.ComboBox bsdDisplayOnly = new SourceGrid.Cells.Editors.ComboBox(typeof(string));
            bsdDisplayOnly.EnableEdit = false;

            // SelectIPAddress
            trapsGrid.Rows.Insert(3);
            cell = new Cell("Select IPv4/IPv6 Address");
            cell.View = trapView;
            trapsGrid[3, 0] = cell;

            // SelectAllEvents
            trapsGrid.Rows.Insert(4);
            cell = new Cell("Select all Events");
            cell.View = trapView;
            trapsGrid[4, 0] = cell;

            // ClearAllEvents
            trapsGrid.Rows.Insert(5);
            cell = new Cell("Clear all Events");
            cell.View = trapView;
            trapsGrid[5, 0] = cell;

            // From firmware 360, column 1 holds the per-event syslog severity and the destinations
            // move one column to the right.
            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
            {
                trapsGrid.Columns[1].Width = 106;

                // Description Label
                cell = new Cell("Syslog Severity");
                cell.View = trapViewPassivHeader;
                trapsGrid[0, 1] = cell;

                // Add empty fields for possible content in row 1-6
                for (int i = 1; i < 6; i++)
                {
                    // Rows 1 to 5 of the severity column get empty white cells, so only event rows
                    // carry a severity editor.
                    cell = new Cell(string.Empty);
                    cell.View = viewCellWhite;
                    trapsGrid[i, 1] = cell;
                }

                StartDestColumn = 2;
            }
            else
            { 
                StartDestColumn = 1;
            }

            // Runs 8 times in both layouts (2..9 or 1..8); dest is the 0-based index into the cfg
            // arrays.
            for (int col = StartDestColumn; col < trapsGrid.ColumnsCount; col++)
            {
                int dest = col - StartDestColumn;

                trapsGrid.Columns[col].Width = 215;

                // Description Label
                cell = new Cell(string.Format("Destination {0}", dest + 1));
                cell.View = trapViewPassivHeader;
                trapsGrid[0, col] = cell;

                // Disable Destination
                trapsGrid[1, col] = new SourceGrid.Cells.Button("Disable Destination");
                trapsGrid[1, col].View = new SourceGrid.Cells.Views.Button();
                trapsGrid[1, col].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                // Each disable button calls CellButtonDisableDestinationClick, which resets its
                // own column.
                trapsGrid[1, col].Controller.AddController(disableDestinationController);

                // ComboBox Destination Type
                if (TabDisabled)
                {
                    cell = new Cell(string.Empty);
                    cell.View = viewCell;

                }
                else
                {
                    // Shows the display text of the stored type code, edited through the shared
                    // type combo box.
                    cell = new Cell(cbvDestinationType.getDisplayText(cfg.cfg_Ext.Trap_Log_Dest_Type[dest]), editorComboBox);
                    cell.View = trapViewComboBox;
                }
                trapsGrid[2, col] = cell;
                
                // Types 8, 2, 5 and 6 use no address, so their address cell is left empty and
                // grey.
                bool ipv6Vis = (cfg.cfg_Ext.Trap_Log_Dest_Type[dest] != 8) &&
                    (cfg.cfg_Ext.Trap_Log_Dest_Type[dest] != 2) &&
                    (cfg.cfg_Ext.Trap_Log_Dest_Type[dest] != 5) &&
                    (cfg.cfg_Ext.Trap_Log_Dest_Type[dest] != 6);
                   

                if (!TabDisabled && ipv6Vis)
                {
                    // IP Address
                    System.Net.IPAddress defaultIpv4Address;
                    // Reference value for "no IPv4 address set".
                    System.Net.IPAddress.TryParse("0.0.0.0", out defaultIpv4Address);

                    if (!new System.Net.IPAddress(cfg.cfg_Ext.Trap_Dest_Table[dest].IP_Addr).Equals(defaultIpv4Address))
                    {
                        cell = new Cell(new System.Net.IPAddress(cfg.cfg_Ext.Trap_Dest_Table[dest].IP_Addr).ToString(), typeof(string));
                    }
                    else
                    {
                        cell = new Cell(new System.Net.IPAddress(cfg.cfg_Ext.ipv6_trap_dest[dest].addr).ToString(), typeof(string));
                    }

                     // Added only when missing, which keeps the shared controller from stacking on
                     // the cell.
                     if (cell.FindController(typeof(CellClickEventIpv6AdressForm)) == null)
                        cell.AddController(ClickController); 
                       


                    if (cell.FindController(typeof(gui.common.EditCellCursor)) == null)
                        cell.AddController(editCellCursor);

                    cell.View = viewCellWhite;
                    cell.AddController(tabPageChangedController);


                }
                else
                {
                    // A fresh empty cell for types without an address; EnableEditDestinationType
                    // later gives it an editor if the type changes.
                    cell = new Cell("");
                    // Wieder rauslöschen
                    if (cell.FindController(typeof(CellClickEventIpv6AdressForm)) != null)
                        cell.RemoveController(ClickController);

                    if (cell.FindController(typeof(gui.common.EditCellCursor)) != null)
                        cell.RemoveController(editCellCursor);

                    cell.View = viewCell;
                    cell.AddController(tabPageChangedController);
                }
                  


                // Row 3 is RowPos.SelectIPAddress, the row SaveValues and the type handler
                // address.
                trapsGrid[3, col] = cell;

                // Select all Events
                trapsGrid[4, col] = new SourceGrid.Cells.Button("Select all Events");
                trapsGrid[4, col].View = new SourceGrid.Cells.Views.Button();
                trapsGrid[4, col].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                // The same controller as the clear row below; the row index decides whether boxes
                // are set or cleared.
                trapsGrid[4, col].Controller.AddController(selectAllController);
                
                // Clear all Events
                trapsGrid[5, col] = new SourceGrid.Cells.Button("Clear all Events");
                trapsGrid[5, col].View = new SourceGrid.Cells.Views.Button();
                trapsGrid[5, col].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                trapsGrid[5, col].Controller.AddController(selectAllController);
            }

            // Event rows start at 6, equal to RowPos.StartTrap.
            int row = 6;

            trapsDestinationTable = new NORVIDOR.common.TrapsDestinationTable(cfg.cfg_Cap);

            // List all available possiblilities
            for (int vrow = 0; vrow < trapsDestinationTable.Table.Length; vrow++)
            {
                trapsGrid.Rows.Insert(row);
                cell = new Cell(trapsDestinationTable.Table[vrow].Title);
                cell.View = trapView;
                trapsGrid[row, 0] = cell;

                // -------------------
                // Add SYSLOG Column
                // -------------------
                if (cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
                {
                    // Only enabled events get a severity editor; the Tag keeps the event's Order
                    // so SaveValues can write syslog_severity[Order] without searching the table.
                    if (trapsDestinationTable.Table[vrow].Enabled)
                    {
                        cell = new Cell(cbvSyslogSeverity.getDisplayText(cfg.cfg_Ext.syslog_severity[trapsDestinationTable.Table[vrow].Order]), editorComboBoxSyslogSeverity);

                        // Reservier Order Nr for direct correct access to storage
                        cell.Tag = trapsDestinationTable.Table[vrow].Order;
                    }
                    else
                    {
                        // Disabled events get no Tag, so the severity save loop skips them.
                        cell = new Cell(string.Empty);
                    }
                    cell.View = trapViewComboBox;
                    trapsGrid[row, 1] = cell;
                }

                // Bit or bits that represent this event in each destination's Traps mask.
                uint trap = trapsDestinationTable.Table[vrow].Trap;

                // col is the destination number 1 to 8, not a grid column; its cell goes to column
                // col + StartDestColumn - 1, e.g. col 1 with StartDestColumn 2 lands in column 2.
                for (int col = 1; col < 9; col++)
                {
                 

                    SourceGrid.Cells.CheckBox cellCb = new SourceGrid.Cells.CheckBox();

                   
                 
                    // Events the capabilities do not offer stay unchecked and read-only;
                    // SelectAllTraps and SaveValues then leave them out.
                    cellCb.Editor.EnableEdit = trapsDestinationTable.Table[vrow].Enabled;

                    if (!cellCb.Editor.EnableEdit)
                    {
                        cellCb.Checked = false;
                        cellCb.View = trapViewCheckBox;
                    }
                    else
                    {
                        uint val = cfg.cfg_Ext.Trap_Dest_Table[col - 1].Traps;
                        // Checked only when every bit of trap is set: Traps 0x0C with trap 0x04
                        // gives checked, with trap 0x03 gives unchecked.
                        cellCb.Checked = ((val & trap) == trap);
                        cellCb.View = trapViewCheckBoxWhite;
                    }

                    trapsGrid[row, col + StartDestColumn - 1] = cellCb;
                    
                    cellCb.AddController(tabPageChangedController);
                }
                row += 1;
            }
        }

        /// <summary>
        /// Copies cfg into the single controls, then builds the grid; called only when the page is
        /// editable.
        /// </summary>
        private void InitValues()
        {
            if (!TabDisabled)
            {
                // Test Traps/Syslog
                if (cfg.cfg_Cap.Global_Cap_FW_Version < 340)
                {
                    // Below firmware 340 the test flag is read-only, and SaveValues does not write
                    // it either.
                    this.cb_NORVIDOR_Test_Traps_Syslog.Enabled = false;
                    this.master_destinationtable_Test_Traps_Syslog.Enabled = false;
                }
                else
                {
                    // Only a stored 1 shows as checked.
                    this.cb_NORVIDOR_Test_Traps_Syslog.Checked = (cfg.cfg_Ext.NORVIDOR_Test_Traps_Syslog == 1);
                }

                // Syslog Facility
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 1u))
                {
                    // Values outside 1..31 show the fallback 1, e.g. a stored 0 or 40 displays 1
                    // and is saved as 1 unless changed.
                    if (cfg.cfg_Ext.syslog_facility < 1 || cfg.cfg_Ext.syslog_facility > 31)
                    {
                        this.nb_destinationtable_syslog_facility.Text = ((System.Byte)(1)).ToString();
                    }
                    else
                    {
                        this.nb_destinationtable_syslog_facility.Text = cfg.cfg_Ext.syslog_facility.ToString();
                    }
                }
                else
                {
                    // Without capability bit 1 the facility stays disabled, and SaveValues writes
                    // it only when the box is enabled.
                    this.label_syslog_facility.Enabled = false;
                    this.label_syslog_facility2.Enabled = false;
                    this.nb_destinationtable_syslog_facility.Enabled = false;
                }

         
                //local_log_mode GC_SCLI_POLLING
                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 128u))
                {
                    // The designer creates these disabled; only this capability bit turns them on.
                    master_local_log_mode.Enabled = true;
                    lb_local_log_mode.Enabled = true;
                    comboBox_local_log_mode.Enabled = true;


                    DataTable table = new DataTable("Radius Algorithm");
                    table.Columns.Add("Text");
                    table.Columns.Add("Value", typeof(System.Byte));
                    comboBox_local_log_mode.DataSource = table;
                    comboBox_local_log_mode.DisplayMember = "Text";
                    comboBox_local_log_mode.ValueMember = "Value";
                    // Row order differs from the stored codes: index 0 is code 0, index 1 is code
                    // 2 and index 2 is code 1. SaveValues uses the reverse of the mapping below.
                    table.Rows.Add(new object[] { "Overwrite old entries on overflow", (byte)0 });
                    table.Rows.Add(new object[] { "Stop logging on overflow", (byte)2 });
                    table.Rows.Add(new object[] { "Disable local logging globaly", (byte)1 });
                 

                    // Maps code to index (0→0, 1→2, 2→1); any other code leaves the selection as
                    // the binding set it.
                    if (cfg.cfg_Ext.local_log_mode == 0)
                    {
                        comboBox_local_log_mode.SelectedIndex = 0;
                       
                    }
                    else if (cfg.cfg_Ext.local_log_mode == 1)
                    {
                        comboBox_local_log_mode.SelectedIndex = 2;

                    }
                    else if (cfg.cfg_Ext.local_log_mode == 2)
                    {
                        comboBox_local_log_mode.SelectedIndex = 1;

                    }

             


                    
                }


       

            }

            // -------------
            // GridTable
            // -------------

            InitTrapsGrid();
        }
        #endregion
        #region  RULES/EVENTS
        /// <summary>
        /// Runs on every first load, editable or not: it locks the whole group box when disabled
        /// and sets the facility range that the designer leaves at 0..0.
        /// </summary>
        private void InitRules()
        {
             this.groupBox2.Enabled = !TabDisabled;
            
        
            nb_destinationtable_syslog_facility.MinValue = 1;
            nb_destinationtable_syslog_facility.MaxValue = 31;

                
       
        }

        /// <summary>
        /// Wires the change handlers after values are filled in; grid validation also marks the
        /// page changed.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
            

            trapsGrid.Validating += new System.ComponentModel.CancelEventHandler(TrapsGridValidating);
        }

        private void TrapsGridValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!TabDisabled)
                TabPageChanged(sender, e);
        }
        #endregion
        #region  SAVE
        /// <summary>
        /// Writes the controls back into cfg for an editable page; the grid columns are addressed
        /// through StartDestColumn, so it depends on InitTrapsGrid having run.
        /// </summary>
        public override void SaveValues()
        {
            if (TabDisabled)
                return;

            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 340)
                cfg.cfg_Ext.NORVIDOR_Test_Traps_Syslog = this.cb_NORVIDOR_Test_Traps_Syslog.Checked ? (System.Byte)1 : (System.Byte)0;

            // Byte.Parse throws on text that is not a number from 0 to 255; nothing here catches
            // it.
            if (this.nb_destinationtable_syslog_facility.Enabled)
                cfg.cfg_Ext.syslog_facility = System.Byte.Parse(this.nb_destinationtable_syslog_facility.Text);

            // One pass per destination, matching the 8 destination columns.
            for (int i = 0; i < 8; i++)
            {
                try
                {
                    // If the text has no code, the exception is swallowed and the stored type
                    // stays as it was.
                    cfg.cfg_Ext.Trap_Log_Dest_Type[i] = cbvDestinationType.getValue((string)trapsGrid[2, i + StartDestColumn].Value);
                }
                catch { }

                // Read, updated and written back as a whole at the end of this iteration.
                RalreTra.Controller.Configuration.Trap_Dest_t dest = cfg.cfg_Ext.Trap_Dest_Table[i];

                // An empty address cell, as for types without an address, leaves both stored
                // addresses unchanged.
                if (!((object)trapsGrid[ (int)RowPos.SelectIPAddress, i + StartDestColumn].Value).ToString().Equals(""))
                {
               

              
                       System.Net.IPAddress ipv4Address;
                       System.Net.IPAddress.TryParse("0.0.0.0", out ipv4Address);

                       RalreTra.Controller.Configuration.IPv6_Addr_t ipv6DefaultAdress = new RalreTra.Controller.Configuration.IPv6_Addr_t();

                       ipv6DefaultAdress.addr = Converter.IPv6_2Byte("::");


                    System.Net.IPAddress ipv4or6AddressInput;

                    // Ipv4Address
                    if (IPAddress.TryParse(trapsGrid[(int)RowPos.SelectIPAddress, i + StartDestColumn].Value.ToString(), out ipv4or6AddressInput))
                    {
                        // An IPv4 entry is stored and the IPv6 slot is reset, so the load rule
                        // picks IPv4.
                        if (ipv4or6AddressInput.AddressFamily == AddressFamily.InterNetwork)
                        {
                            dest.IP_Addr = Converter.GetIPAddress(IPAddress.Parse(trapsGrid[(int)RowPos.SelectIPAddress, i + StartDestColumn].Value.ToString()).GetAddressBytes());
                            cfg.cfg_Ext.ipv6_trap_dest[i] = ipv6DefaultAdress;

                        }
                        else
                        // IpV6Address
                        {
                            // An IPv6 entry is stored and the IPv4 field is zeroed, so the load
                            // rule falls through to IPv6.
                            RalreTra.Controller.Configuration.IPv6_Addr_t ipv6Address = new RalreTra.Controller.Configuration.IPv6_Addr_t();
                            ipv6Address.addr = Converter.IPv6_2Byte(trapsGrid[(int)RowPos.SelectIPAddress, i + StartDestColumn].Value.ToString());
                            cfg.cfg_Ext.ipv6_trap_dest[i] = ipv6Address;
                            dest.IP_Addr = Converter.GetIPAddress(ipv4Address.GetAddressBytes());
                        }
                    }
                    else
                    {
                        // Text that does not parse clears both address families.
                        dest.IP_Addr = Converter.GetIPAddress(ipv4Address.GetAddressBytes());
                        cfg.cfg_Ext.ipv6_trap_dest[i] = ipv6DefaultAdress;
                    }
                    
                }

                // OR of the trap bits of every checked event row: rows with bits 0x01 and 0x04
                // checked give 0x05.
                uint msk = 0;
        
                for (int vrow = 0; vrow < trapsDestinationTable.Table.Length; vrow++)
                {
                    // Event vrow sits at grid row vrow + StartTrap; an unset checkbox counts as
                    // unchecked.
                    if (((SourceGrid.Cells.CheckBox)trapsGrid[vrow + (int)RowPos.StartTrap, i + StartDestColumn]).Checked.GetValueOrDefault(false))
                        msk |= trapsDestinationTable.Table[vrow].Trap;
                }

                dest.Traps = msk;

                cfg.cfg_Ext.Trap_Dest_Table[i] = dest;
            }

            // SYSLOG
            for (int row = (int) RowPos.StartTrap; row < trapsGrid.RowsCount-1; row++)
            {

                // Syslog Only if SYSLOG Entry available
                if (trapsGrid[row,1].Tag != null)
                {
                    // Only cells tagged in InitTrapsGrid hold a severity; in the older layout
                    // column 1 holds checkboxes without a Tag and is skipped. Text without a code
                    // is ignored and the old severity stays.
                    try
                    {
                        cfg.cfg_Ext.syslog_severity[(int)trapsGrid[row,1].Tag] = cbvSyslogSeverity.getValue((string)trapsGrid[row, 1].Value);
                    }
                    catch { }
                }
            }
      
            //local_log_mode
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 128u))
            {
                // The bound value is replaced right away by the index mapping below, which mirrors
                // InitValues: index 0→0, 1→2, 2→1.
                cfg.cfg_Ext.local_log_mode = (byte)comboBox_local_log_mode.SelectedValue;

                if (comboBox_local_log_mode.SelectedIndex == 0)
                {
                    cfg.cfg_Ext.local_log_mode = 0;
                }
                else if (comboBox_local_log_mode.SelectedIndex == 1)
                {
                    cfg.cfg_Ext.local_log_mode = 2;

                }
                else if (comboBox_local_log_mode.SelectedIndex == 2)
                {
                    cfg.cfg_Ext.local_log_mode = 1;

                }
            }
            // In Master editor mode the master selections are saved after the normal values.
            if (this.EditorType == Editor.EditorTypeValues.Master)  SaveMasterValues();
        }
        #endregion
        #region Master
        /// <summary>
        /// Master mode only: the controls get their master state from Master.
        /// </summary>
        private void InitMaster()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master ) RecursiveInitMaster(this.Controls, Master);
        }
        /// <summary>
        /// Collects master state from the controls, then lets Master store it.
        /// </summary>
        private void SaveMasterValues()
        {
            
            RecursiveSaveMasterValues(this.Controls, Master);
            Master.Save_Values();   
        }
        #endregion
        #region  EVENTHANDLER
        /// <summary>
        /// Keeps the address cell, one row below the type row, in step with the chosen type.
        /// </summary>
        private void ComboBoxDestinationTypeValidated(object sender, SourceGrid.CellContextEventArgs e)
        {

            // Types 8, 2, 5 and 6 need no address: the cell is emptied, greyed, made read-only and
            // loses the address click controller.
            if (cbvDestinationType.getValue(e.CellContext.DisplayText) == 8 ||
                cbvDestinationType.getValue(e.CellContext.DisplayText) == 2 ||
                cbvDestinationType.getValue(e.CellContext.DisplayText) == 5 ||
                cbvDestinationType.getValue(e.CellContext.DisplayText) == 6)
            {
                // Clearing the value matters because SaveValues treats an empty address cell as
                // "keep stored addresses".
                trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].Value = "";
                trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].View = this.viewCell;
                if (trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].Editor != null)
                    trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].Editor.EnableEdit = false;

                if (trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].FindController(typeof(CellClickEventIpv6AdressForm)) != null)
                    trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].RemoveController(ClickController);     
             

            }
            else
            {
                if (cbvDestinationType.getValue(e.CellContext.DisplayText) == 5 ||
                    cbvDestinationType.getValue(e.CellContext.DisplayText) == 6)
                {
                    EnableEditDestinationType(e.CellContext.Position.Column, "0.0.0.0");
                }

                // An already editable address cell keeps what the user typed; otherwise it is
                // re-enabled with the destination's stored IPv4 address.
                if (trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].Editor != null &&
                    trapsGrid[e.CellContext.Position.Row + 1, e.CellContext.Position.Column].Editor.EnableEdit == true)
                { }
                else
                {
                    // Column - StartDestColumn gives the cfg index, e.g. column 3 with
                    // StartDestColumn 2 uses entry 1.
                    EnableEditDestinationType(e.CellContext.Position.Column,
                        new System.Net.IPAddress(cfg.cfg_Ext.Trap_Dest_Table[e.CellContext.Position.Column - StartDestColumn].IP_Addr).ToString());
                }

            }
        }

        /// <summary>
        /// Marks the page changed after a severity edit, except on a disabled page.
        /// </summary>
        private void ComboBoxSyslogSeverityValidated(object sender, SourceGrid.CellContextEventArgs e)
        {
            if (!TabDisabled)
                TabPageChanged(sender, e);
        }

        private void CellButtonSelectAllClick(object sender, EventArgs e)
        {
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            
            // Shared by both button rows: the "Select all Events" row checks the column's events
            // and the "Clear all Events" row clears them.
            SelectAllTraps(context.Position.Column, context.Position.Row == (int)RowPos.SelectAllEvents);
            TabPageChanged(sender, e);
        }

        private void CellButtonDisableDestinationClick(object sender, EventArgs e)
        {
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            // Sets the type text to "Disabled" when that type exists, otherwise to "SNMPv2 Trap".
            trapsGrid[(int)RowPos.SelectDestinationType, context.Position.Column].Value = 
                Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, 8u) ? 
                    cbvDestinationType.getDisplayText((byte)8) : 
                    cbvDestinationType.getDisplayText((byte)0);
            
            EnableEditDestinationType(context.Position.Column, "0.0.0.0");
            // Unchecks every editable event in this column, so the saved mask becomes 0.
            SelectAllTraps(context.Position.Column, false);
            TabPageChanged(sender, e);
        }
        #endregion

        #region  Functions

        /// <summary>
        /// column is a grid column; rows run from StartTrap to RowsCount - 2, and cells whose
        /// editor cannot edit keep their value.
        /// </summary>
        private void SelectAllTraps(int column,bool check)
        {
            
            for (int row = (int)RowPos.StartTrap; row < trapsGrid.RowsCount-1; row++)
            {
                if (trapsGrid[row, column].Editor.EnableEdit)
                    trapsGrid[row, column].Value = check;
            }
        }

        /// <summary>
        /// Makes a destination's address cell editable with the given text, adding an editor when
        /// the cell has none, as with the empty cells built for types without an address.
        /// </summary>
        private void EnableEditDestinationType(int column, string ipadress)
        {
            // Input Adress Field
            if (trapsGrid[(int)RowPos.SelectIPAddress,column].Editor == null)
                trapsGrid[(int)RowPos.SelectIPAddress,column].Editor = new SourceGrid.Cells.Editors.EditorBase(typeof(string));

            trapsGrid[(int)RowPos.SelectIPAddress,column].Value= ipadress;

            
            
            trapsGrid[(int)RowPos.SelectIPAddress,column].View = viewCellWhite;
            

            trapsGrid[(int)RowPos.SelectIPAddress,column].Editor.EnableEdit = true;

            // Added only when missing, so repeated calls do not stack the shared controller.
            if (trapsGrid[(int)RowPos.SelectIPAddress, column].FindController(typeof(CellClickEventIpv6AdressForm)) == null)
                trapsGrid[(int)RowPos.SelectIPAddress, column].AddController(ClickController); 
        }
        #endregion
        #region  DISPOSE

        /// <summary>
        /// Disposes the designer container when present, then the base page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region  Show Local Log
        /// <summary>
        /// Delegates to showActions; the constructor sets the button's enabled state and
        /// MyTabPage_Load its visibility.
        /// </summary>
        private void BtnShowLocalLogClick(object sender, EventArgs e)
        {
           showActions.ActionLocalLog();
          
        }
        #endregion
        #region  CODE DESIGN
        /// <summary>
        /// Designer layout: all controls sit in groupBox2, the master checkboxes are hidden, and
        /// the facility box range starts at 0..0 until InitRules sets 1..31.
        /// </summary>
        private void InitializeComponent()
        {
            this.master_destinationtable_table = new NORVIDOR.gui.common.MasterCheckBox();
            this.trapsGrid = new SourceGrid.Grid();
            this.master_destinationtable_Test_Traps_Syslog = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_NORVIDOR_Test_Traps_Syslog = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_local_log_mode = new System.Windows.Forms.ComboBox();
            this.master_local_log_mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.lb_local_log_mode = new System.Windows.Forms.Label();
            this.label_syslog_facility2 = new System.Windows.Forms.Label();
            this.label_syslog_facility = new System.Windows.Forms.Label();
            this.nb_destinationtable_syslog_facility = new NORVIDOR.gui.common.NumberBox();
            this.master_destinationtable_syslog_facility = new NORVIDOR.gui.common.MasterCheckBox();
            this.btn_ShowLocalLog = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // master_destinationtable_table
            // 
            this.master_destinationtable_table.BackColor = System.Drawing.SystemColors.Control;
            this.master_destinationtable_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_destinationtable_table.Location = new System.Drawing.Point(6, 95);
            this.master_destinationtable_table.Name = "master_destinationtable_table";
           
            this.master_destinationtable_table.Size = new System.Drawing.Size(16, 19);
            this.master_destinationtable_table.TabIndex = 4;
            this.master_destinationtable_table.UseVisualStyleBackColor = false;
            this.master_destinationtable_table.Visible = false;
            // 
            // trapsGrid
            // 
            this.trapsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trapsGrid.Location = new System.Drawing.Point(41, 95);
            this.trapsGrid.Name = "trapsGrid";
            this.trapsGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.trapsGrid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.trapsGrid.Size = new System.Drawing.Size(649, 484);
            this.trapsGrid.TabIndex = 5;
            this.trapsGrid.TabStop = true;
            this.trapsGrid.ToolTipText = "";
            // 
            // master_destinationtable_Test_Traps_Syslog
            // 
            this.master_destinationtable_Test_Traps_Syslog.BackColor = System.Drawing.SystemColors.Control;
            this.master_destinationtable_Test_Traps_Syslog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_destinationtable_Test_Traps_Syslog.Location = new System.Drawing.Point(6, 16);
            this.master_destinationtable_Test_Traps_Syslog.Name = "master_destinationtable_Test_Traps_Syslog";
            
            this.master_destinationtable_Test_Traps_Syslog.Size = new System.Drawing.Size(16, 24);
            this.master_destinationtable_Test_Traps_Syslog.TabIndex = 0;
            this.master_destinationtable_Test_Traps_Syslog.UseVisualStyleBackColor = false;
            this.master_destinationtable_Test_Traps_Syslog.Visible = false;
            // 
            // cb_NORVIDOR_Test_Traps_Syslog
            // 
            this.cb_NORVIDOR_Test_Traps_Syslog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_NORVIDOR_Test_Traps_Syslog.Location = new System.Drawing.Point(38, 16);
            this.cb_NORVIDOR_Test_Traps_Syslog.Name = "cb_NORVIDOR_Test_Traps_Syslog";
            this.cb_NORVIDOR_Test_Traps_Syslog.Size = new System.Drawing.Size(148, 24);
            this.cb_NORVIDOR_Test_Traps_Syslog.TabIndex = 1;
            this.cb_NORVIDOR_Test_Traps_Syslog.Text = "Test Traps/Syslog:";
            this.cb_NORVIDOR_Test_Traps_Syslog.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(222, 16);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(468, 24);
            this.label3.TabIndex = 35;
            this.label3.Text = "Sends all types of Alarm Messages to all definded Alarm Destinations (Selfclearin" +
                "g after Write)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.comboBox_local_log_mode);
            this.groupBox2.Controls.Add(this.master_local_log_mode);
            this.groupBox2.Controls.Add(this.lb_local_log_mode);
            this.groupBox2.Controls.Add(this.label_syslog_facility2);
            this.groupBox2.Controls.Add(this.label_syslog_facility);
            this.groupBox2.Controls.Add(this.nb_destinationtable_syslog_facility);
            this.groupBox2.Controls.Add(this.master_destinationtable_syslog_facility);
            this.groupBox2.Controls.Add(this.btn_ShowLocalLog);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.master_destinationtable_Test_Traps_Syslog);
            this.groupBox2.Controls.Add(this.trapsGrid);
            this.groupBox2.Controls.Add(this.cb_NORVIDOR_Test_Traps_Syslog);
            this.groupBox2.Controls.Add(this.master_destinationtable_table);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(696, 613);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Alarm Destination Table";
            // 
            // comboBox_local_log_mode
            // 
            this.comboBox_local_log_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_local_log_mode.Enabled = false;
            this.comboBox_local_log_mode.Location = new System.Drawing.Point(173, 67);
            this.comboBox_local_log_mode.Name = "comboBox_local_log_mode";
            this.comboBox_local_log_mode.Size = new System.Drawing.Size(190, 21);
            this.comboBox_local_log_mode.TabIndex = 83;
            // 
            // master_local_log_mode
            // 
            this.master_local_log_mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_local_log_mode.Enabled = false;
            this.master_local_log_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_local_log_mode.Location = new System.Drawing.Point(6, 65);
            this.master_local_log_mode.Name = "master_local_log_mode";

            this.master_local_log_mode.Size = new System.Drawing.Size(16, 24);
            this.master_local_log_mode.TabIndex = 82;
            this.master_local_log_mode.UseVisualStyleBackColor = false;
            this.master_local_log_mode.Visible = false;
            // 
            // lb_local_log_mode
            // 
            this.lb_local_log_mode.Enabled = false;
            this.lb_local_log_mode.Location = new System.Drawing.Point(38, 65);
            this.lb_local_log_mode.Name = "lb_local_log_mode";
            this.lb_local_log_mode.Size = new System.Drawing.Size(129, 23);
            this.lb_local_log_mode.TabIndex = 84;
            this.lb_local_log_mode.Text = "Local Logging Mode:";
            this.lb_local_log_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_syslog_facility2
            // 
            this.label_syslog_facility2.Location = new System.Drawing.Point(222, 41);
            this.label_syslog_facility2.Name = "label_syslog_facility2";
            this.label_syslog_facility2.Size = new System.Drawing.Size(156, 23);
            this.label_syslog_facility2.TabIndex = 67;
            this.label_syslog_facility2.Text = "({0}…{1})[{0}]";
            this.label_syslog_facility2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_syslog_facility
            // 
            this.label_syslog_facility.Location = new System.Drawing.Point(38, 41);
            this.label_syslog_facility.Name = "label_syslog_facility";
            this.label_syslog_facility.Size = new System.Drawing.Size(107, 23);
            this.label_syslog_facility.TabIndex = 66;
            this.label_syslog_facility.Text = "Syslog Facility:";
            this.label_syslog_facility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_destinationtable_syslog_facility
            // 
            this.nb_destinationtable_syslog_facility.Location = new System.Drawing.Point(173, 42);
            this.nb_destinationtable_syslog_facility.MaxValue = 0;
            this.nb_destinationtable_syslog_facility.MinValue = 0;
            this.nb_destinationtable_syslog_facility.Name = "nb_destinationtable_syslog_facility";
            this.nb_destinationtable_syslog_facility.Size = new System.Drawing.Size(40, 20);
            this.nb_destinationtable_syslog_facility.TabIndex = 3;
            // 
            // master_destinationtable_syslog_facility
            // 
            this.master_destinationtable_syslog_facility.BackColor = System.Drawing.SystemColors.Control;
            this.master_destinationtable_syslog_facility.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_destinationtable_syslog_facility.Location = new System.Drawing.Point(6, 40);
            this.master_destinationtable_syslog_facility.Name = "master_destinationtable_syslog_facility";
            this.master_destinationtable_syslog_facility.Size = new System.Drawing.Size(16, 24);
            this.master_destinationtable_syslog_facility.TabIndex = 2;
            this.master_destinationtable_syslog_facility.UseVisualStyleBackColor = false;
            this.master_destinationtable_syslog_facility.Visible = false;
            // 
            // btn_ShowLocalLog
            // 
            this.btn_ShowLocalLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ShowLocalLog.Location = new System.Drawing.Point(41, 583);
            this.btn_ShowLocalLog.Name = "btn_ShowLocalLog";
            this.btn_ShowLocalLog.Size = new System.Drawing.Size(104, 23);
            this.btn_ShowLocalLog.TabIndex = 6;
            this.btn_ShowLocalLog.Text = "Show Local Log";
            this.btn_ShowLocalLog.UseVisualStyleBackColor = true;
            this.btn_ShowLocalLog.Click += new System.EventHandler(this.BtnShowLocalLogClick);
            // 
            // TabPage_DestinationTable
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Name = "TabPage_DestinationTable";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(712, 629);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
