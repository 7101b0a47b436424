/*
 * Editor tab page for a device's spanning tree settings. It has global bridge values in one group
 * box and a per-port grid in another. The constructor enables the tab only when capability bit
 * 0x10 is present. On first display, MyTabPage_Load sets the number ranges, copies cfg.cfg_Ext
 * into the controls, builds the grid, hooks events and, in the Master editor, links the master
 * checkboxes. SaveValues later writes controls and grid cells back into cfg. The ComboBoxValues
 * tables built in InitGrid translate stored numbers to cell texts and back, and both directions
 * rely on the same port filter and row order.
 */
#region
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.Properties;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller;
using RalreTra.Controller.Configuration;

using Resources = RalreTra.Controller.Resources.ResourcesGlobal;
using SourceGrid;
using Cell = SourceGrid.Cells.Cell;

using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Domain;
using RalreTra.Domain.Domain.UserDomain;
using CommonServiceLocator;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;

#endregion

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Works on the Cfg and NorvoNia shared through the base class. It reads and writes
    /// cfg.cfg_Ext.STP_Bridge, the STP_Port array, stp_local_debug and bpdu_error_re_enable_time.
    /// </summary>
    public class TabPage_SpanningTree : MyTabPage
    {
        #region Constructor

        /// <summary>
        /// cfg and norvoNia are passed through to the base by ref. The SpanningTreeMaster is kept
        /// in Master for InitMaster and SaveMasterValues.
        /// </summary>
        public TabPage_SpanningTree(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, 
            ref SpanningTreeMaster master) 
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Every control must exist before the capability check and the later Init methods
            // touch them.
            InitializeComponent();
            Master = master;

            // Bit 0x10 of Global_Cap is the only thing that enables this tab. TabDisabled is
            // readonly, defaults to true and can only be cleared here in the constructor.
            if ((cfg.cfg_Cap.Global_Cap & 0x00000010) == 0x00000010)
            {
                TabDisabled = false;
            }

            // This branch runs exactly when bit 0x10 of Global_Cap is clear, because nothing else
            // changes TabDisabled.
            if (TabDisabled)
            {
                // When the device lacks spanning tree support, the template values are reset so
                // that a master configuration carries no spanning tree settings for it.
                master.Reset_Values();
            }
        }

        #endregion

        #region MyTabPage_Load

        /// <summary>
        /// Returns false only when InitValues throws, and otherwise returns the base result. The
        /// one-time setup is guarded by TabDisplayed. The button state and the user-rights lock are
        /// applied on every call.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // The state button is shown only in the Normal editor type and is hidden, for example,
            // in the Master editor.
            btn_ShowRSTP.Visible = EditorType == Editor.EditorTypeValues.Normal;
            // The state dialog needs both firmware 340 or later and the same 0x10 capability bit
            // that enables the tab.
            btn_ShowRSTP.Enabled = cfg.cfg_Cap.Global_Cap_FW_Version >= 340 && Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x10);

            // displayed ?
            if (!TabDisplayed)
            {
                // InitRules must run before the range labels below are formatted, because they
                // read MinValue and MaxValue. Before InitRules runs, the designer leaves every
                // range at 0.
                InitRules();
                // MinValue and MaxValue are the format arguments 0 and 1. With firmware 362 or
                // later they are 6 and 50, and with older firmware they are 6 and 40.
                label_MaxAgeTime_ValueRange.Text = string.Format(Resources.TextMaxAgeTime,
                    nb_max_age_time.MinValue, nb_max_age_time.MaxValue);
                // Hello time is passed as 1 and 10, the values InitRules sets.
                label_hello_time.Text = string.Format(Resources.TextHelloTime,
                    nb_hello_time.MinValue, nb_hello_time.MaxValue);

                // The designer text holds {0} and {1} placeholders, which are filled in only once.
                // The TabDisplayed check keeps this from running twice on an already formatted
                // string.
                label_re_enable_time_for_BPDU_Disable2.Text = string.Format(label_re_enable_time_for_BPDU_Disable2.Text, (ushort)0, (ushort)60000);

                // The controller has to exist before InitGrid, because the grid cells attach it as
                // they are created.
                tabPageChangedController = new TabPageChangedController(this);
                // On a disabled tab no values, grid rows, events or master links are set up.
                // InitRules has already disabled the global group box and the grid.
                if (!TabDisabled)
                {
                    try
                    {
                        // If reading the stored values fails, the page reports an error and
                        // returns false before the grid, events and master boxes are set up.
                        InitValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                    // InitGrid builds the ComboBoxValues tables and the rows that SaveValues reads
                    // back later. SaveValues therefore depends on this call having run.
                    InitGrid();
                    // The handlers added in InitEvents are attached only after InitValues has set
                    // the initial control values.
                    InitEvents();
                    // InitMaster does nothing outside the Master editor type.
                    InitMaster();
                }
            }

            // username = admin => Show all
            if (Globals.ClientServer)
            {
                // Controls are locked only when the user has neither the "SpanningTree" page right
                // nor admin status.
                bool hideControls =
                    !ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(
                            d => d.Code == "SpanningTree") &&
                    !ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (hideControls)
                {
                    // hideControls is true at this point, so every control on the page is passed
                    // false.
                    EnableControlsToUser(Controls, !hideControls);
                }
            }

            // On the normal path the page's load result is whatever the base implementation
            // returns.
            return base.MyTabPage_Load();
        }

        #endregion

        #region Init Methods

        /// <summary>
        /// Sets the accepted range of each number box. The labels formatted in MyTabPage_Load show
        /// the same ranges. On a disabled tab it also disables the global group box and the port
        /// grid.
        /// </summary>
        private void InitRules()
        {
            if (TabDisabled)
            {
                groupBox1.Enabled = false;
                grid_port_configuration.Enabled = false;
            }

            nb_hello_time.MaxValue = 10;
            nb_hello_time.MinValue = 1;

            // Firmware 362 and later accepts a max age of up to 50. Older firmware stops at 40.
            if(cfg.cfg_Cap.Global_Cap_FW_Version >= 362)
            {
                nb_max_age_time.MaxValue = 50;
            }
            else
            {
                nb_max_age_time.MaxValue = 40;
            }
            
            // The minimum max age is 6 on every firmware. Only the maximum depends on the version
            // check above.
            nb_max_age_time.MinValue = 6;
            // Forward delay accepts 4 to 30 and transmit hold count accepts 1 to 10.
            nb_forward_delay.MaxValue = 30;
            nb_forward_delay.MinValue = 4;
            nb_transmit_hold_count.MaxValue = 10;
            nb_transmit_hold_count.MinValue = 1;

            // The range 0 to 60000 matches the two values formatted into
            // label_re_enable_time_for_BPDU_Disable2 in MyTabPage_Load.
            nb_re_enable_time_for_BPDU_Disable.MinValue = 0;
            nb_re_enable_time_for_BPDU_Disable.MaxValue = 60000;
        }

        /// <summary>
        /// Copies the bridge values and the optional debug and BPDU settings from cfg.cfg_Ext into
        /// the global controls and fills their combo boxes. Any exception propagates to
        /// MyTabPage_Load, which shows the error and stops the setup.
        /// </summary>
        private void InitValues()
        {
            // Master Enable
            cb_enable_state.Checked = cfg.cfg_Ext.STP_Bridge.Enable_state == 1;

            // STP Protocol
            ComboBoxDataTableObject comboBoxDataTableObject = new ComboBoxDataTableObject("Protocol_Version",
                                                                                          ref comboBox_protocol_version);
            // The numbers given here are the stored Protocol_version values. SaveValues casts
            // SelectedValue back to byte.
            comboBoxDataTableObject.AddValue("RSTP (Rapid Spanning Tree)", 0);
            comboBoxDataTableObject.AddValue("STP", 1);
            // MSTP, value 2, is offered only when bit 0x10 of Global_Cap_5 is set.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x00000010))
            {
                comboBoxDataTableObject.AddValue("MSTP (Multiple Spanning Tree)", 2);
            }
            comboBox_protocol_version.SelectedValue = cfg.cfg_Ext.STP_Bridge.Protocol_version;

            // STP Priorities
            // combobox database
            DataTable dtPriority = new DataTable("Priority");
            dtPriority.Columns.Add("Text");
            // The Value column is typed as byte so that the (byte) casts on Rows[i]["Value"] below
            // and on SelectedValue in SaveValues succeed.
            dtPriority.Columns.Add("Value", typeof(byte));
            comboBox_priority.DataSource = dtPriority;
            comboBox_priority.DisplayMember = "Text";
            comboBox_priority.ValueMember = "Value";
            // find combobox values
            Regex r = new Regex("_(\\d+)$");
            // Holds the texts already added during the loop. It is cleared afterwards and not used
            // anywhere else.
            Hashtable double_test = new Hashtable();
            // Each member name is matched against "_(digits)" at its end. A name ending in _12 is
            // listed as "12". A name without such a suffix adds no row.
            foreach (byte value in Enum.GetValues(typeof(STP_Bridge_Parameter_t.Priority_Values)))
            {
                Match m = r.Match(Enum.GetName(typeof(STP_Bridge_Parameter_t.Priority_Values), value));
                if (m.Success)
                {
                    // Several enum members can end in the same number. Only the first value for
                    // each text is kept, so the combo box never lists the same text twice.
                    if (!double_test.ContainsKey(m.Groups[1].ToString()))
                    {
                        double_test.Add(m.Groups[1].ToString(), value);
                        dtPriority.Rows.Add(new object[] { m.Groups[1].ToString(), value });
                    }
                }
            }
            double_test.Clear();
            // select cfg from array
            for (int i = 0; i < dtPriority.Rows.Count; i++)
            {
                // If the stored priority matches no row, no item is selected. SaveValues then
                // casts a null SelectedValue.
                if ((byte)dtPriority.Rows[i]["Value"] == cfg.cfg_Ext.STP_Bridge.Priority)
                {
                    // Rows follow enum order, minus duplicates. Table index i is therefore also
                    // the combo box index.
                    comboBox_priority.SelectedIndex = i;
                    break;
                }
            }

            // hello time  cfg.cfg_Ext.STP_Bridge.Hello_time 
            nb_hello_time.Text = cfg.cfg_Ext.STP_Bridge.Hello_time.ToString();

            // max age time
            nb_max_age_time.Text = cfg.cfg_Ext.STP_Bridge.Max_age_time.ToString();

            // forward delay 
            nb_forward_delay.Text = cfg.cfg_Ext.STP_Bridge.Forward_delay.ToString();

            // transmit hold count
            nb_transmit_hold_count.Text = cfg.cfg_Ext.STP_Bridge.Transmit_hold_count.ToString();


            // Init Debug controls only with debugfuction in FW
            // combobox database
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x0200))
            {
                // The debug controls start disabled in the designer and are enabled only with bit
                // 0x0200 of Global_Cap_9.
                master_rstp_debug_enable_state.Enabled = true;
                lb_debug.Enabled = true;

                comboBox_debugging.Enabled = true;


                // The table name is not shown anywhere. The combo box displays only the Text
                // column and returns the Value column.
                DataTable data = new DataTable("Radius Algorithm");


                data.Columns.Add("Text");
                data.Columns.Add("Value", typeof(byte));
                comboBox_debugging.DataSource = data;
                comboBox_debugging.DisplayMember = "Text";
                comboBox_debugging.ValueMember = "Value";

                // Value 0 sits at index 0 and value 1 at index 1. STPDebug depends on this when it
                // tests SelectedIndex.
                data.Rows.Add(new object[] { "Disable", (byte)0 });
                data.Rows.Add(new object[] { "Write to local logging (Local logging will be stopped on overflow)", (byte)1 });

                // Setting the value here does not run STPDebug, because that handler is attached
                // later in InitEvents.
                comboBox_debugging.SelectedValue = cfg.cfg_Ext.stp_local_debug;
            }

            // Init BPDU Error reenable time controls only with BPDU reenable function in FW
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x0100))
            {
                // Only the master checkbox needs enabling here. The number box and its labels are
                // enabled by the designer and stay that way.
                master_rstp_re_enable_time_for_BPDU_Disable.Enabled = true;
                
                nb_re_enable_time_for_BPDU_Disable.Text = cfg.cfg_Ext.bpdu_error_re_enable_time.ToString();
            }
            else
            {
                // SaveValues checks this Enabled flag to decide whether bpdu_error_re_enable_time
                // is written.
                nb_re_enable_time_for_BPDU_Disable.Enabled = false;
                label_re_enable_time_for_BPDU_Disable.Enabled = false;
                label_re_enable_time_for_BPDU_Disable2.Enabled = false;
            }
        }

        //Port No.	Port Description	Port Name   Spanning Tree mode Priority
        //Port path cost mode Manual port path cost (1(Master-200000000)	Edge Port
        //
        private void InitGrid()
        {
            // The manual path cost header text is compared again by exact string in the header
            // loop below. Both places must keep the same text.
            string[] header = new string[]
                                  {
                                      "No", "Description", "Name", "Spanning Tree mode", "Priority",
                                      "Path cost mode", "Manual path cost (0…200000000)", "Edge port [Note 1]\t", 
                                      "Point to Point link"
                                  };

            // COLUMN HEADER
            Cell hCell;
            // The header view is local. viewCell, grey, and viewCellWhite, white, are kept in
            // fields so that Path_cost_mode_Validating can swap a cell between them later.
            SourceGrid.Cells.Views.Cell viewCellHeader = new SourceGrid.Cells.Views.Cell();
            viewCell = new SourceGrid.Cells.Views.Cell();
            viewCellWhite = new SourceGrid.Cells.Views.Cell();
            SourceGrid.Cells.Views.CheckBox chkView = new SourceGrid.Cells.Views.CheckBox();
            // One view object is shared by all combo box cells in the grid.
            FwfGridComboBox viewComboBox = new FwfGridComboBox();

            viewCellHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            viewCellHeader.ForeColor = Color.White;
            viewCellHeader.BackColor = Color.MidnightBlue;
            viewCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            viewCell.BackColor = Color.WhiteSmoke;
            viewCellWhite.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            viewCellWhite.BackColor = Color.White;
            chkView.BackColor = Color.White;
            viewComboBox.BackColor = Color.White;

            // init grid
            grid_port_configuration.RowsCount = 1;
            // The column indices used here (3 = mode, 4 = priority, 5 = path cost mode, 6 = manual
            // cost, 7 = edge, 8 = point to point) are hard-coded in SaveValues and in
            // Path_cost_mode_Validating. Reordering the header breaks both.
            grid_port_configuration.ColumnsCount = header.Length;
            // No rows are fixed and only the first column, the port number, is fixed.
            grid_port_configuration.FixedRows = 0;
            grid_port_configuration.FixedColumns = 1;
            grid_port_configuration.BorderStyle = BorderStyle.FixedSingle;
            grid_port_configuration.SelectionMode = GridSelectionMode.Cell;
            grid_port_configuration.Selection.EnableMultiSelection = false;
            grid_port_configuration.CustomSort = true;
            grid_port_configuration.AutoStretchColumnsToFitWidth = true;
            grid_port_configuration.AutoStretchRowsToFitHeight = false;

            // resize Columns
            grid_port_configuration.Columns[0].Width = ColumnWidthNumber;
            grid_port_configuration.Columns[1].Width = ColumnWidthDescription;
            grid_port_configuration.Columns[2].Width = 74;
            // Together with columns 0 and 1, these are the four fixed-width columns handled by the
            // loop below.
            grid_port_configuration.Columns[3].Width = 190;
            // fixed resize Columns
            for (int i = 0; i <= 3; i++)
            {
                // Columns 0 to 3 keep their fixed widths. Only the remaining columns stretch to
                // fill the grid.
                grid_port_configuration.Columns[i].AutoSizeMode = SourceGrid.AutoSizeMode.None; // no autostretch is working in FW column
            }

            // create header
            for (int c = 0; c < header.Length; c++)
            {
                // Header cells go into row 0, the only row that exists after RowsCount = 1.
                hCell = new SourceGrid.Cells.ColumnHeader(header[c]);
                hCell.View = viewCellHeader;
                if (header[c].Equals("Manual path cost (0…200000000)"))
                {
                    // The tooltip repeats the range set on the manual cost cell editors further
                    // down.
                    hCell.ToolTipText = "Manual path cost\r\n(1…200000000)";
                }
                grid_port_configuration[0, c] = hCell;
            }

            // find values for PortPriority Combobox
            cbvPortPriorities = new ComboBoxValues();
            // Uses the same suffix pattern as the bridge priority list but has no duplicate check.
            // Every matching member is passed to cbvPortPriorities.
            Regex r = new Regex("_(\\d+)$");
            foreach (byte value in Enum.GetValues(typeof(STP_Port_Parameter_t.Priority_Values)))
            {
                Match m = r.Match(Enum.GetName(typeof(STP_Port_Parameter_t.Priority_Values), value));
                if (m.Success)
                {
                    cbvPortPriorities.Add(m.Groups[1].ToString(), value);
                }
            }

            // Port Enable state
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x0100))
            {
                // With bit 0x0100 of Global_Cap_9, four port states are offered with values 0 to
                // 3. Without it, only values 0 and 1 are offered.
                cbvEnableState = new ComboBoxValues(4);
                cbvEnableState.Add(StpPortStateEnabled, 0);
                cbvEnableState.Add(StpPortStateDisabled, 1);
                cbvEnableState.Add(StpPortStateDisabledBPDU, 2);
                cbvEnableState.Add(StpPortStateEnabledLoopGuard, 3);
            }
            else
            {
                cbvEnableState = new ComboBoxValues(2);
                cbvEnableState.Add(StpPortStateEnabled, 0);
                cbvEnableState.Add(StpPortStateDisabled, 1);
            }
            // One editor instance is shared by every row of its column, so its change handler
            // fires for whichever cell is being edited.
            SourceGrid.Cells.Editors.ComboBox cbEnableState = new SourceGrid.Cells.Editors.ComboBox(typeof (string), cbvEnableState.getDisplayText(), true);
            cbEnableState.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                         SourceGrid.EditableMode.Expandable | SourceGrid.EditableMode.AnyKey;
            // DropDownList prevents free typing, so the cell text is always one of the listed
            // texts.
            cbEnableState.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEnableState.Validating += EmptyValidating;
            // Any selection change in this editor calls TabPageChanged, whichever row is being
            // edited.
            cbEnableState.Control.SelectedIndexChanged += TabPageChanged;

            // Port Priority
            SourceGrid.Cells.Editors.ComboBox cbPriority = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvPortPriorities.getDisplayText(), true);
            cbPriority.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                      SourceGrid.EditableMode.Expandable | SourceGrid.EditableMode.AnyKey;
            cbPriority.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPriority.Validating += EmptyValidating;
            cbPriority.Control.SelectedIndexChanged += TabPageChanged;

            // STP Path cost mode 
            cbvPath_cost_mode = new ComboBoxValues(3);
            // Value 2, Manual, is the value that InitGrid and Path_cost_mode_Validating test to
            // unlock the manual cost cell.
            cbvPath_cost_mode.Add("Auto (RSTP)", 0);
            cbvPath_cost_mode.Add("Auto (STP)", 1);
            cbvPath_cost_mode.Add("Manual", 2);
            SourceGrid.Cells.Editors.ComboBox cbPath_cost_mode = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvPath_cost_mode.getDisplayText(), true);
            cbPath_cost_mode.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                            SourceGrid.EditableMode.Expandable | SourceGrid.EditableMode.AnyKey;
            cbPath_cost_mode.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            // Path_cost_mode_Validating is added before EmptyValidating. The manual cost cell is
            // therefore switched on or off even when an empty value is then rejected.
            cbPath_cost_mode.Validating += Path_cost_mode_Validating;
            cbPath_cost_mode.Validating += EmptyValidating;
            cbPath_cost_mode.Control.SelectedIndexChanged += TabPageChanged;

            // STP Admin Edge Port
            cbvAdmin_edge_port = new ComboBoxValues(2);
            // Edge port stores 0 for No and 1 for Yes.
            cbvAdmin_edge_port.Add("No", 0);
            cbvAdmin_edge_port.Add("Yes (PortFast)", 1);
            SourceGrid.Cells.Editors.ComboBox cbAdmin_edge_port = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvAdmin_edge_port.getDisplayText(), true);
            cbAdmin_edge_port.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                             SourceGrid.EditableMode.Expandable | SourceGrid.EditableMode.AnyKey;
            cbAdmin_edge_port.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAdmin_edge_port.Validating += EmptyValidating;
            cbAdmin_edge_port.Control.SelectedIndexChanged += TabPageChanged;

            // STP Point to Point link
            cbvAdmin_point_to_point_link = new ComboBoxValues(3);
            // Point to point stores 0 for forced yes, 1 for forced no and 2 for auto.
            cbvAdmin_point_to_point_link.Add("Yes (forced)", 0);
            cbvAdmin_point_to_point_link.Add("No (forced)", 1);
            cbvAdmin_point_to_point_link.Add("Auto", 2);
            SourceGrid.Cells.Editors.ComboBox cbAdmin_point_to_point_link = new SourceGrid.Cells.Editors.ComboBox(typeof(string), 
                cbvAdmin_point_to_point_link.getDisplayText(), true);
            cbAdmin_point_to_point_link.EditableMode = SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                                       SourceGrid.EditableMode.Expandable | SourceGrid.EditableMode.AnyKey;
            cbAdmin_point_to_point_link.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAdmin_point_to_point_link.Validating += EmptyValidating;
            cbAdmin_point_to_point_link.Control.SelectedIndexChanged += TabPageChanged;

            // create grid content
            int row = 0;
            // Ports are indexes 1 to 19, and index 0 is never shown. Only ports with bit
            // 0x80000000 set in Port_Global_Cap get a row. SaveValues walks the same range with
            // the same test, so both loops must stay identical or values land on the wrong port.
            for (int i = 1; i < 20; i++)
            {
                // chid counts columns from 0 across the row. The order of the assignments below
                // therefore defines columns 0 to 8.
                int chid = 0;
                if ((((cfg.cfg_Cap.Port_Global_Cap[i] & 0x80000000) == 0x80000000)))
                {
                    // Row 0 is the header, so the first port goes into row 1, and row n belongs to
                    // the nth present port.
                    grid_port_configuration.Rows.Insert(++row); // add row
                    // Column 0 shows the grid row number, not the port index i. If only ports 1, 3
                    // and 4 are present, port 4 is shown as 3.
                    Cell cell = new Cell(row);
                    cell.View = viewCell;
                    cell.AddController(tabPageChangedController);
                    grid_port_configuration[row, chid++] = cell;
                    cell = new Cell(Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name));
                    cell.View = viewCell;
                    cell.AddController(tabPageChangedController);
                    grid_port_configuration[row, chid++] = cell;
                    string portDescr = CfgExtensions.GetPortName(cfg, i);
                    if (string.IsNullOrEmpty(portDescr))
                        portDescr = "<none>";
                    cell = new Cell(portDescr);
                    cell.View = viewCell;
                    cell.AddController(tabPageChangedController);
                    grid_port_configuration[row, chid++] = cell;
                    string enableState;
                    // Any stored value other than 1, 2 or 3 is shown as Enabled. Saving the grid
                    // then writes 0 for that port.
                    switch (cfg.cfg_Ext.STP_Port[i].Enable_state)
                    {
                        case 1:
                            enableState = StpPortStateDisabled;
                            break;
                        case 2:
                            enableState = StpPortStateDisabledBPDU;
                            break;
                        case 3:
                            enableState = StpPortStateEnabledLoopGuard;
                            break;
                        default:
                            enableState = StpPortStateEnabled;
                            break;
                    }
                    // Combo box cells get no tabPageChangedController. Their changes are reported
                    // through the editors' SelectedIndexChanged instead.
                    cell = new Cell(enableState, cbEnableState); // combobox
                    cell.View = viewComboBox;
                    grid_port_configuration[row, chid++] = cell;
                    // Cell texts come from getDisplayText for the stored number. SaveValues turns
                    // them back into numbers with getValue.
                    cell = new Cell(cbvPortPriorities.getDisplayText(cfg.cfg_Ext.STP_Port[i].Priority), cbPriority); // combobox
                    cell.View = viewComboBox;
                    grid_port_configuration[row, chid++] = cell;
                    cell = new Cell(cbvPath_cost_mode.getDisplayText(cfg.cfg_Ext.STP_Port[i].Path_cost_mode),
                                    cbPath_cost_mode); // combobox
                    cell.View = viewComboBox;
                    grid_port_configuration[row, chid++] = cell;
                    // The cell holds a uint, and SaveValues casts Value straight back to uint.
                    cell = new Cell(cfg.cfg_Ext.STP_Port[i].Path_cost_manual, typeof (uint));
                    cell.Editor.EditableMode = SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus |
                                               SourceGrid.EditableMode.Expandable;
                    // The editor accepts 1 to 200000000 for the manual cost.
                    cell.Editor.MaximumValue = (uint)200000000;
                    cell.Editor.MinimumValue = (uint)1;
                    cell.ToolTipText = "Manual path cost\r\n(1…200000000)";
                    // The manual cost can be edited only in mode 2 (Manual).
                    // Path_cost_mode_Validating toggles this later by addressing the column to the
                    // right of the mode column, so column 6 must directly follow column 5.
                    if (cfg.cfg_Ext.STP_Port[i].Path_cost_mode != 2) // deactivate manual path cost
                    {
                        cell.Editor.EnableEdit = false;
                        cell.View = viewCell;
                    }
                    else
                    {
                        // In Manual mode the cell gets the edit cursor controller and the white
                        // view, which Path_cost_mode_Validating later checks for.
                        cell.AddController(EditCellCursor);
                        cell.View = viewCellWhite;
                    }
                    cell.AddController(tabPageChangedController);
                    grid_port_configuration[row, chid++] = cell;
                    cell = new Cell(cbvAdmin_edge_port.getDisplayText(cfg.cfg_Ext.STP_Port[i].Admin_edge_port), cbAdmin_edge_port);
                    // combobox
                    cell.View = viewComboBox;
                    grid_port_configuration[row, chid++] = cell;
                    cell = new Cell(cbvAdmin_point_to_point_link.getDisplayText(cfg.cfg_Ext.STP_Port[i].Admin_point_to_point_link), cbAdmin_point_to_point_link);
                    // combobox
                    cell.View = viewComboBox;
                    // This is the last column, so chid is not advanced.
                    grid_port_configuration[row, chid] = cell;
                }
            }

            // the next line is for refreshing the grid in order to resize column width on non german systems for text changes after 
            // !!! IMPORTANT
            // ATTENTION: There is a bug in the SourceGrid column resize when scrollbars appear.
            grid_port_configuration.Size = new Size(grid_port_configuration.Size.Width + 1,
                                                     grid_port_configuration.Size.Height);
            // The width goes back to its original value. The net size is unchanged and only the
            // resize pass is triggered.
            grid_port_configuration.Size = new Size(grid_port_configuration.Size.Width - 1,
                                                     grid_port_configuration.Size.Height);

            if (Globals.ClientServer)
            {
                IApplicationState applicationState = ServiceLocator.Current.GetInstance<IApplicationState>();

                var loginViewModel = ServiceLocator.Current.GetInstance<LoginViewModel>();
                // Admin users keep every port row visible.
                if (!loginViewModel.CurrentUserIsAdmin)
                {
                    // Non-admin users see only the ports assigned to them. Hidden rows still
                    // exist, so SaveValues still reads and writes them.
                    ShowHideUserPortsInGrid(grid_port_configuration,
                                            applicationState.CurrentUser.Ports.Select(p => p.Number).ToList());
                }
            }
        }

        //initialize events
        private void InitEvents()
        {
            // RecursiveAddEvents walks the page's child controls. The three handlers below are
            // added on top of that.
            RecursiveAddEvents(Controls);
            // Validating the whole grid marks the page changed through
            // GridPortConfigurationValidating.
            grid_port_configuration.Validating += GridPortConfigurationValidating;
            comboBox_debugging.SelectedIndexChanged += STPDebug;
            cb_enable_state.CheckedChanged += STPStateChanged;
        }

        /// <summary>
        /// Forwards to TabPageChanged only for an enabled tab.
        /// </summary>
        private void GridPortConfigurationValidating(object sender, CancelEventArgs e)
        {
            if (!TabDisabled)
            {
                TabPageChanged(sender, e);
            }
        }

        // set Spanning Tree enable state (MRP to STP coupling port must not be enabled together with STP)
        private void STPStateChanged(object sender, EventArgs e)
        {
            // Without bit 0x2000 of Global_Cap_10, the checkbox changes nothing until SaveValues
            // runs. With it, the bridge state is written straight into cfg on every toggle.
            if ((Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x2000)))
            {
                // Spanning tree cannot be switched on while an MRP to STP coupling port is set.
                // The checkbox is cleared again, which fires this handler once more with Checked
                // false.
                if (cb_enable_state.Checked && cfg.cfg_Ext.mrp_to_stp_coupling_port != 0)
                {
                    MessageBoxes.ShowError("MRP to STP coupling port must be disabled, before enabling Spanning Tree globally");
                    cb_enable_state.Checked = false;
                    return;
                }

                if (cb_enable_state.Checked)
                {
                    // Uses 0x01 for on and 0x00 for off, the same encoding as SaveValues.
                    cfg.cfg_Ext.STP_Bridge.Enable_state = 0x01;
                }
                else
                {
                    cfg.cfg_Ext.STP_Bridge.Enable_state = 0x00;
                }
            }
        }

        // ClientServer set debug mode
        private void STPDebug(object sender, EventArgs e)
        {
            // Choosing local logging needs confirmation. Declining sets index 0, which re-enters
            // this handler and marks the page changed, even though the value just went back.
            if (comboBox_debugging.SelectedIndex == 1)
            {
                // Answering Yes keeps index 1 and marks the editor values as changed.
                if (MessageBox.Show(ResourcesMessageBox.mbtWarningSTPDebug, 
                    ResourcesMessageBox.mbTitelInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    bEditorValuesChanged = true;
                }
                else
                {
                    comboBox_debugging.SelectedIndex = 0;
                }
            }
            else if (comboBox_debugging.SelectedIndex == 0)
            {
                // Switching back to Disable marks the page changed without a prompt.
                bEditorValuesChanged = true;
            }
        }

        /// <summary>
        /// Master values are saved before the TabDisabled check, so template editing still works
        /// for devices whose tab is disabled.
        /// </summary>
        public override void SaveValues()
        {
            // Master configurations
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                // SaveMasterValues runs before any cfg field is written.
                SaveMasterValues();
            }

            if (TabDisabled) //Tab disabled
            {
                return;
            }

            // Save general
            // global enable state
            if (cb_enable_state.Checked)
            {
                // Uses the same encoding as STPStateChanged. With bit 0x2000 of Global_Cap_10 this
                // repeats the value that handler already wrote.
                cfg.cfg_Ext.STP_Bridge.Enable_state = 0x01;
            }
            else
            {
                cfg.cfg_Ext.STP_Bridge.Enable_state = 0x00;
            }
            // STP Protocol 
            cfg.cfg_Ext.STP_Bridge.Protocol_version = ((byte)comboBox_protocol_version.SelectedValue);
            // Priorities
            cfg.cfg_Ext.STP_Bridge.Priority = ((byte)comboBox_priority.SelectedValue);
            // Hello time
            cfg.cfg_Ext.STP_Bridge.Hello_time = byte.Parse(nb_hello_time.Text);
            // Max age time
            cfg.cfg_Ext.STP_Bridge.Max_age_time = byte.Parse(nb_max_age_time.Text);
            // Forward delay
            cfg.cfg_Ext.STP_Bridge.Forward_delay = byte.Parse(nb_forward_delay.Text);
            // Transmit hold count
            cfg.cfg_Ext.STP_Bridge.Transmit_hold_count = byte.Parse(nb_transmit_hold_count.Text);

            // save STP Port grid
            int gridrow = 0;
            // This uses the same range and capability test as the row loop in InitGrid, so the nth
            // present port meets the nth data row.
            for (int i = 1; i < 20; i++)
            {
                if (((cfg.cfg_Cap.Port_Global_Cap[i] & 0x80000000) == 0x80000000))
                {
                    // The port entry is copied, edited and then assigned back at the end of the
                    // loop. The write reaches the array even if the type is a value type.
                    STP_Port_Parameter_t ro_parameter = cfg.cfg_Ext.STP_Port[i];
                    // Each column is read in its own empty catch. A cell that cannot be converted
                    // leaves that field at its previous value and the other columns are still
                    // saved.
                    try
                    {
                        // Enable state
                        ro_parameter.Enable_state = cbvEnableState.getValue((string) grid_port_configuration[++gridrow, 3].Value);
                    }
                    catch { }
                    // gridrow was advanced by the ++ in the first try before any conversion could
                    // throw. A failed Enable_state read still moves on to this port's row.
                    try
                    {
                        // priority
                        ro_parameter.Priority = cbvPortPriorities.getValue((string) grid_port_configuration[gridrow, 4].Value);
                    }
                    catch { }
                    try
                    {
                        // STP Path cost mode
                        ro_parameter.Path_cost_mode = cbvPath_cost_mode.getValue((string) grid_port_configuration[gridrow, 5].Value);
                    }
                    catch { }
                    // If Value is not a uint, the cast throws and Path_cost_manual keeps its
                    // previous value.
                    try
                    {
                        // STP Path cost
                        ro_parameter.Path_cost_manual = (uint) grid_port_configuration[gridrow, 6].Value;
                    }
                    catch { }
                    try
                    {
                        // STP Admin Edge Port
                        ro_parameter.Admin_edge_port = cbvAdmin_edge_port.getValue((string) grid_port_configuration[gridrow, 7].Value);
                    }
                    catch { }
                    try
                    {
                        // STP Point to Point link
                        ro_parameter.Admin_point_to_point_link = cbvAdmin_point_to_point_link.getValue((string) grid_port_configuration[gridrow, 8].Value);
                    }
                    catch { }
                    cfg.cfg_Ext.STP_Port[i] = ro_parameter;
                }
            }
            // Debug mode
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9 ,0x0200))
            {
                // Written only under the same bit that made InitValues fill comboBox_debugging.
                cfg.cfg_Ext.stp_local_debug = ((byte)comboBox_debugging.SelectedValue);
            }
            //Re-enable time for BPDU-Disabled ports
            if (nb_re_enable_time_for_BPDU_Disable.Enabled)
            {
                // The re-enable time is written only when its box is enabled, which means the
                // 0x0100 capability is present. The accepted range is 0 to 60000, and 0 turns
                // re-enabling off.
                cfg.cfg_Ext.bpdu_error_re_enable_time = ushort.Parse(nb_re_enable_time_for_BPDU_Disable.Text);
            }
        }

        /// <summary>
        /// Copies the master checkbox states into Master through RecursiveSaveMasterValues, then
        /// calls Master.Save_Values.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }

        /// <summary>
        /// Master checkboxes are linked to Master only in the Master editor. In the designer all of
        /// them start hidden.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls, Master);
            }
        }

        #endregion

        #region Cell Functions

        /// <summary>
        /// The cell edited here is the path cost mode. Position points one column to the right, at
        /// the manual path cost cell of the same row.
        /// </summary>
        private void Path_cost_mode_Validating(object sender, ValidatingCellEventArgs e)
        {
            // Only when Manual is selected - EnableEdit
            Position position =
                new Position(e.CellContext.Position.Row,
                             e.CellContext.Position.Column + 1);
            // Choosing "Auto (STP)" gives 1, so the manual cost cell is locked and turns grey.
            // Choosing "Manual" gives 2 and unlocks it with the white view.
            if (cbvPath_cost_mode.getValue((string)e.NewValue) != 2)
            {
                // Disable Cell
                grid_port_configuration[position.Row, position.Column].Editor.EnableEdit = false;
                //Remove Cursor
                if (grid_port_configuration[position.Row, position.Column].FindController(typeof(EditCellCursor)) !=
                    null)
                {
                    // The view is swapped only when the cursor controller was present, so the
                    // cursor and the colour always change together.
                    grid_port_configuration[position.Row, position.Column].RemoveController(EditCellCursor);
                    grid_port_configuration[position.Row, position.Column].View = viewCell;
                }
            }
            else
            {
                // Enable Cell
                grid_port_configuration[position.Row, position.Column].Editor.EnableEdit = true;
                //Add Cursor
                if (grid_port_configuration[position.Row, position.Column].FindController(typeof(EditCellCursor)) ==
                    null)
                {
                    grid_port_configuration[position.Row, position.Column].AddController(EditCellCursor);
                    grid_port_configuration[position.Row, position.Column].View = viewCellWhite;
                }
            }
            // force repaint cells
            grid_port_configuration.Size = new Size(grid_port_configuration.Size.Width + 1, grid_port_configuration.Size.Height);
            // Uses the same grow-and-shrink pair as InitGrid to force the changed cells to
            // repaint.
            grid_port_configuration.Size = new Size(grid_port_configuration.Size.Width - 1, grid_port_configuration.Size.Height);
        }

        /// <summary>
        /// An empty selection cancels the edit, so a cell keeps its previous text instead of
        /// becoming blank. The handler assumes NewValue is a string.
        /// </summary>
        private static void EmptyValidating(object sender, ValidatingCellEventArgs e)
        {
            if (((string)e.NewValue).Equals(""))
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the component container when one is set, then hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Components != null)
            {
                Components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Event Handling

        /// <summary>
        /// Passes cfg and norvoNia by ref, together with ipAddress4Net from the base class.
        /// </summary>
        private void BtnShowRstpClick(object sender, EventArgs e)
        {
            // The state dialog is opened modally, and the page waits until it is closed.
            StateRSTP stateRSTP = new StateRSTP(ref cfg, ipAddress4Net, ref norvoNia);
            stateRSTP.ShowDialog();
        }

        #endregion Event Handling

        #region Creator

        /// <summary>
        /// Builds the layout. Group box 1 holds the global settings, group box 2 holds the port
        /// grid and its note, and the state button sits below both. The number boxes start with the
        /// range 0 to 0 until InitRules runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.master_rstp_enable_state = new NORVIDOR.gui.common.MasterCheckBox();
            this.cb_enable_state = new System.Windows.Forms.CheckBox();
            this.master_rstp_protocol_version = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_protocol_version = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.master_rstp_priority = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_priority = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.master_rstp_hello_time = new NORVIDOR.gui.common.MasterCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nb_hello_time = new NORVIDOR.gui.common.NumberBox();
            this.label_hello_time = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nb_forward_delay = new NORVIDOR.gui.common.NumberBox();
            this.master_rstp_forward_delay = new NORVIDOR.gui.common.MasterCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nb_transmit_hold_count = new NORVIDOR.gui.common.NumberBox();
            this.master_rstp_transmit_hold_count = new NORVIDOR.gui.common.MasterCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.master_rstp_port_configuration = new NORVIDOR.gui.common.MasterCheckBox();
            this.grid_port_configuration = new SourceGrid.Grid();
            this.btn_ShowRSTP = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nb_re_enable_time_for_BPDU_Disable = new NORVIDOR.gui.common.NumberBox();
            this.label_re_enable_time_for_BPDU_Disable = new System.Windows.Forms.Label();
            this.master_rstp_re_enable_time_for_BPDU_Disable = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_re_enable_time_for_BPDU_Disable2 = new System.Windows.Forms.Label();
            this.comboBox_debugging = new System.Windows.Forms.ComboBox();
            this.master_rstp_debug_enable_state = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_MaxAgeTime_ValueRange = new System.Windows.Forms.Label();
            this.nb_max_age_time = new NORVIDOR.gui.common.NumberBox();
            this.lb_debug = new System.Windows.Forms.Label();
            this.master_rstp_max_age_time = new NORVIDOR.gui.common.MasterCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // master_rstp_enable_state
            // 
            this.master_rstp_enable_state.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_enable_state.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_enable_state.Location = new System.Drawing.Point(6, 22);
            this.master_rstp_enable_state.Name = "master_rstp_enable_state";
            this.master_rstp_enable_state.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_enable_state.TabIndex = 8;
            this.master_rstp_enable_state.UseVisualStyleBackColor = false;
            this.master_rstp_enable_state.Visible = false;
            // 
            // cb_enable_state
            // 
            this.cb_enable_state.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_enable_state.Location = new System.Drawing.Point(39, 23);
            this.cb_enable_state.Name = "cb_enable_state";
            this.cb_enable_state.Size = new System.Drawing.Size(296, 24);
            this.cb_enable_state.TabIndex = 9;
            this.cb_enable_state.Text = "Spanning Tree global enable:";
            // 
            // master_rstp_protocol_version
            // 
            this.master_rstp_protocol_version.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_protocol_version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_protocol_version.Location = new System.Drawing.Point(6, 49);
            this.master_rstp_protocol_version.Name = "master_rstp_protocol_version";
            this.master_rstp_protocol_version.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_protocol_version.TabIndex = 10;
            this.master_rstp_protocol_version.UseVisualStyleBackColor = false;
            this.master_rstp_protocol_version.Visible = false;
            // 
            // comboBox_protocol_version
            // 
            this.comboBox_protocol_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_protocol_version.Location = new System.Drawing.Point(321, 49);
            this.comboBox_protocol_version.Name = "comboBox_protocol_version";
            this.comboBox_protocol_version.Size = new System.Drawing.Size(348, 21);
            this.comboBox_protocol_version.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(38, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 23);
            this.label14.TabIndex = 55;
            this.label14.Text = "Protocol version:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_rstp_priority
            // 
            this.master_rstp_priority.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_priority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_priority.Location = new System.Drawing.Point(6, 75);
            this.master_rstp_priority.Name = "master_rstp_priority";
            this.master_rstp_priority.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_priority.TabIndex = 12;
            this.master_rstp_priority.UseVisualStyleBackColor = false;
            this.master_rstp_priority.Visible = false;
            // 
            // comboBox_priority
            // 
            this.comboBox_priority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priority.Location = new System.Drawing.Point(321, 76);
            this.comboBox_priority.Name = "comboBox_priority";
            this.comboBox_priority.Size = new System.Drawing.Size(348, 21);
            this.comboBox_priority.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 23);
            this.label1.TabIndex = 58;
            this.label1.Text = "CIST Bridge Priority:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_rstp_hello_time
            // 
            this.master_rstp_hello_time.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_hello_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_hello_time.Location = new System.Drawing.Point(6, 154);
            this.master_rstp_hello_time.Name = "master_rstp_hello_time";
            this.master_rstp_hello_time.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_hello_time.TabIndex = 18;
            this.master_rstp_hello_time.UseVisualStyleBackColor = false;
            this.master_rstp_hello_time.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 60;
            this.label2.Text = "Hello time (seconds):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_hello_time
            // 
            this.nb_hello_time.Location = new System.Drawing.Point(321, 155);
            this.nb_hello_time.MaxValue = 0;
            this.nb_hello_time.MinValue = 0;
            this.nb_hello_time.Name = "nb_hello_time";
            this.nb_hello_time.Size = new System.Drawing.Size(65, 20);
            this.nb_hello_time.TabIndex = 19;
            // 
            // label_hello_time
            // 
            this.label_hello_time.Location = new System.Drawing.Point(392, 153);
            this.label_hello_time.Name = "label_hello_time";
            this.label_hello_time.Size = new System.Drawing.Size(277, 23);
            this.label_hello_time.TabIndex = 63;
            this.label_hello_time.Text = "(1...10)";
            this.label_hello_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(392, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(277, 23);
            this.label6.TabIndex = 71;
            this.label6.Text = "(4...30)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_forward_delay
            // 
            this.nb_forward_delay.Location = new System.Drawing.Point(321, 103);
            this.nb_forward_delay.MaxValue = 0;
            this.nb_forward_delay.MinValue = 0;
            this.nb_forward_delay.Name = "nb_forward_delay";
            this.nb_forward_delay.Size = new System.Drawing.Size(65, 20);
            this.nb_forward_delay.TabIndex = 15;
            // 
            // master_rstp_forward_delay
            // 
            this.master_rstp_forward_delay.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_forward_delay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_forward_delay.Location = new System.Drawing.Point(6, 102);
            this.master_rstp_forward_delay.Name = "master_rstp_forward_delay";
            this.master_rstp_forward_delay.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_forward_delay.TabIndex = 14;
            this.master_rstp_forward_delay.UseVisualStyleBackColor = false;
            this.master_rstp_forward_delay.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(38, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 23);
            this.label7.TabIndex = 68;
            this.label7.Text = "Forward delay (seconds):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(392, 179);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(277, 23);
            this.label8.TabIndex = 75;
            this.label8.Text = "(1...10)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_transmit_hold_count
            // 
            this.nb_transmit_hold_count.Location = new System.Drawing.Point(321, 181);
            this.nb_transmit_hold_count.MaxValue = 0;
            this.nb_transmit_hold_count.MinValue = 0;
            this.nb_transmit_hold_count.Name = "nb_transmit_hold_count";
            this.nb_transmit_hold_count.Size = new System.Drawing.Size(65, 20);
            this.nb_transmit_hold_count.TabIndex = 21;
            // 
            // master_rstp_transmit_hold_count
            // 
            this.master_rstp_transmit_hold_count.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_transmit_hold_count.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_transmit_hold_count.Location = new System.Drawing.Point(6, 180);
            this.master_rstp_transmit_hold_count.Name = "master_rstp_transmit_hold_count";
            this.master_rstp_transmit_hold_count.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_transmit_hold_count.TabIndex = 20;
            this.master_rstp_transmit_hold_count.UseVisualStyleBackColor = false;
            this.master_rstp_transmit_hold_count.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(38, 181);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 23);
            this.label9.TabIndex = 72;
            this.label9.Text = "Transmit hold count:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_rstp_port_configuration
            // 
            this.master_rstp_port_configuration.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_port_configuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_port_configuration.Location = new System.Drawing.Point(6, 19);
            this.master_rstp_port_configuration.Name = "master_rstp_port_configuration";
            this.master_rstp_port_configuration.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_port_configuration.TabIndex = 76;
            this.master_rstp_port_configuration.UseVisualStyleBackColor = false;
            this.master_rstp_port_configuration.Visible = false;
            // 
            // grid_port_configuration
            // 
            this.grid_port_configuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_port_configuration.Location = new System.Drawing.Point(41, 19);
            this.grid_port_configuration.Name = "grid_port_configuration";
            this.grid_port_configuration.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_port_configuration.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grid_port_configuration.Size = new System.Drawing.Size(695, 345);
            this.grid_port_configuration.TabIndex = 7;
            this.grid_port_configuration.TabStop = true;
            this.grid_port_configuration.ToolTipText = "";
            // 
            // btn_ShowRSTP
            // 
            this.btn_ShowRSTP.Location = new System.Drawing.Point(49, 680);
            this.btn_ShowRSTP.Name = "btn_ShowRSTP";
            this.btn_ShowRSTP.Size = new System.Drawing.Size(160, 23);
            this.btn_ShowRSTP.TabIndex = 0;
            this.btn_ShowRSTP.Text = "Show Spanning Tree State";
            this.btn_ShowRSTP.UseVisualStyleBackColor = true;
            this.btn_ShowRSTP.Click += new System.EventHandler(this.BtnShowRstpClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nb_re_enable_time_for_BPDU_Disable);
            this.groupBox1.Controls.Add(this.label_re_enable_time_for_BPDU_Disable);
            this.groupBox1.Controls.Add(this.master_rstp_re_enable_time_for_BPDU_Disable);
            this.groupBox1.Controls.Add(this.label_re_enable_time_for_BPDU_Disable2);
            this.groupBox1.Controls.Add(this.comboBox_debugging);
            this.groupBox1.Controls.Add(this.master_rstp_debug_enable_state);
            this.groupBox1.Controls.Add(this.label_MaxAgeTime_ValueRange);
            this.groupBox1.Controls.Add(this.nb_max_age_time);
            this.groupBox1.Controls.Add(this.lb_debug);
            this.groupBox1.Controls.Add(this.master_rstp_max_age_time);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label_hello_time);
            this.groupBox1.Controls.Add(this.master_rstp_enable_state);
            this.groupBox1.Controls.Add(this.nb_hello_time);
            this.groupBox1.Controls.Add(this.master_rstp_hello_time);
            this.groupBox1.Controls.Add(this.comboBox_protocol_version);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.master_rstp_protocol_version);
            this.groupBox1.Controls.Add(this.nb_transmit_hold_count);
            this.groupBox1.Controls.Add(this.master_rstp_transmit_hold_count);
            this.groupBox1.Controls.Add(this.comboBox_priority);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.master_rstp_priority);
            this.groupBox1.Controls.Add(this.nb_forward_delay);
            this.groupBox1.Controls.Add(this.master_rstp_forward_delay);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cb_enable_state);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 270);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Spanning Tree - Global Setup";
            // 
            // nb_re_enable_time_for_BPDU_Disable
            // 
            this.nb_re_enable_time_for_BPDU_Disable.Location = new System.Drawing.Point(321, 207);
            this.nb_re_enable_time_for_BPDU_Disable.MaxValue = 0;
            this.nb_re_enable_time_for_BPDU_Disable.MinValue = 0;
            this.nb_re_enable_time_for_BPDU_Disable.Name = "nb_re_enable_time_for_BPDU_Disable";
            this.nb_re_enable_time_for_BPDU_Disable.Size = new System.Drawing.Size(65, 20);
            this.nb_re_enable_time_for_BPDU_Disable.TabIndex = 83;
            // 
            // label_re_enable_time_for_BPDU_Disable
            // 
            this.label_re_enable_time_for_BPDU_Disable.Location = new System.Drawing.Point(36, 207);
            this.label_re_enable_time_for_BPDU_Disable.Name = "label_re_enable_time_for_BPDU_Disable";
            this.label_re_enable_time_for_BPDU_Disable.Size = new System.Drawing.Size(270, 23);
            this.label_re_enable_time_for_BPDU_Disable.TabIndex = 85;
            this.label_re_enable_time_for_BPDU_Disable.Text = "Re-enable time for BPDU-Disabled ports (seconds):";
            this.label_re_enable_time_for_BPDU_Disable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_rstp_re_enable_time_for_BPDU_Disable
            // 
            this.master_rstp_re_enable_time_for_BPDU_Disable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_re_enable_time_for_BPDU_Disable.Location = new System.Drawing.Point(6, 206);
            this.master_rstp_re_enable_time_for_BPDU_Disable.Name = "master_rstp_re_enable_time_for_BPDU_Disable";
            this.master_rstp_re_enable_time_for_BPDU_Disable.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_re_enable_time_for_BPDU_Disable.TabIndex = 82;
            this.master_rstp_re_enable_time_for_BPDU_Disable.Visible = false;
            // 
            // label_re_enable_time_for_BPDU_Disable2
            // 
            this.label_re_enable_time_for_BPDU_Disable2.Location = new System.Drawing.Point(392, 205);
            this.label_re_enable_time_for_BPDU_Disable2.Name = "label_re_enable_time_for_BPDU_Disable2";
            this.label_re_enable_time_for_BPDU_Disable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_re_enable_time_for_BPDU_Disable2.Size = new System.Drawing.Size(277, 23);
            this.label_re_enable_time_for_BPDU_Disable2.TabIndex = 84;
            this.label_re_enable_time_for_BPDU_Disable2.Text = "(1…{1}, {0} disables re-enable function) [{0}]";
            this.label_re_enable_time_for_BPDU_Disable2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_debugging
            // 
            this.comboBox_debugging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_debugging.Enabled = false;
            this.comboBox_debugging.Location = new System.Drawing.Point(321, 233);
            this.comboBox_debugging.Name = "comboBox_debugging";
            this.comboBox_debugging.Size = new System.Drawing.Size(348, 21);
            this.comboBox_debugging.TabIndex = 23;
            // 
            // master_rstp_debug_enable_state
            // 
            this.master_rstp_debug_enable_state.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_debug_enable_state.Enabled = false;
            this.master_rstp_debug_enable_state.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_debug_enable_state.Location = new System.Drawing.Point(6, 232);
            this.master_rstp_debug_enable_state.Name = "master_rstp_debug_enable_state";
            this.master_rstp_debug_enable_state.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_debug_enable_state.TabIndex = 22;
            this.master_rstp_debug_enable_state.UseVisualStyleBackColor = false;
            this.master_rstp_debug_enable_state.Visible = false;
            // 
            // label_MaxAgeTime_ValueRange
            // 
            this.label_MaxAgeTime_ValueRange.Location = new System.Drawing.Point(392, 127);
            this.label_MaxAgeTime_ValueRange.Name = "label_MaxAgeTime_ValueRange";
            this.label_MaxAgeTime_ValueRange.Size = new System.Drawing.Size(277, 23);
            this.label_MaxAgeTime_ValueRange.TabIndex = 79;
            this.label_MaxAgeTime_ValueRange.Text = "(6...40)";
            this.label_MaxAgeTime_ValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_max_age_time
            // 
            this.nb_max_age_time.Location = new System.Drawing.Point(321, 129);
            this.nb_max_age_time.MaxValue = 0;
            this.nb_max_age_time.MinValue = 0;
            this.nb_max_age_time.Name = "nb_max_age_time";
            this.nb_max_age_time.Size = new System.Drawing.Size(65, 20);
            this.nb_max_age_time.TabIndex = 17;
            // 
            // lb_debug
            // 
            this.lb_debug.Enabled = false;
            this.lb_debug.Location = new System.Drawing.Point(38, 233);
            this.lb_debug.Name = "lb_debug";
            this.lb_debug.Size = new System.Drawing.Size(144, 23);
            this.lb_debug.TabIndex = 81;
            this.lb_debug.Text = "Debugging mode:";
            this.lb_debug.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_rstp_max_age_time
            // 
            this.master_rstp_max_age_time.BackColor = System.Drawing.SystemColors.Control;
            this.master_rstp_max_age_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_rstp_max_age_time.Location = new System.Drawing.Point(6, 128);
            this.master_rstp_max_age_time.Name = "master_rstp_max_age_time";
            this.master_rstp_max_age_time.Size = new System.Drawing.Size(16, 24);
            this.master_rstp_max_age_time.TabIndex = 16;
            this.master_rstp_max_age_time.UseVisualStyleBackColor = false;
            this.master_rstp_max_age_time.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(38, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 23);
            this.label5.TabIndex = 77;
            this.label5.Text = "Max. age/hops:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.grid_port_configuration);
            this.groupBox2.Controls.Add(this.master_rstp_port_configuration);
            this.groupBox2.Location = new System.Drawing.Point(8, 284);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(741, 390);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Spanning Tree - Port Setup";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 367);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(473, 13);
            this.label4.TabIndex = 77;
            this.label4.Text = "[Note 1] (Auto-Edge function: The selected setting is the preferred mode immediate" +
    "ly after Link-Up) ";
            // 
            // TabPage_SpanningTree
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_ShowRSTP);
            this.Name = "TabPage_SpanningTree";
            this.Size = new System.Drawing.Size(752, 708);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 

        #region private Variables

        /// <summary>
        /// These texts serve both as what the grid shows and as keys for ComboBoxValues.getValue in
        /// SaveValues. The switch in InitGrid and the Add calls must use the same constants.
        /// </summary>
        private const string StpPortStateEnabled = "Enabled";
        /// <summary>
        /// Shown for stored Enable_state 1.
        /// </summary>
        private const string StpPortStateDisabled = "Disabled (BPDU filter)";
        /// <summary>
        /// Shown for stored Enable_state 2. It is offered only with capability bit 0x0100.
        /// </summary>
        private const string StpPortStateDisabledBPDU = "Disabled (BPDU disables port)";
        /// <summary>
        /// Shown for stored Enable_state 3. It is offered only with capability bit 0x0100.
        /// </summary>
        private const string StpPortStateEnabledLoopGuard = "Enabled (Ring Loop Protection)";

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private readonly Container Components;

        #region Components Objects

        /// <summary>
        /// Visible only in the Normal editor. It opens the StateRSTP dialog.
        /// </summary>
        private Button btn_ShowRSTP;
        /// <summary>
        /// After InitEvents, toggling this runs STPStateChanged. SaveValues always reads its final
        /// state.
        /// </summary>
        private CheckBox cb_enable_state;

        /// <summary>
        /// Each ComboBoxValues maps grid texts to stored numbers. They are built in InitGrid and
        /// read in SaveValues.
        /// </summary>
        private ComboBoxValues cbvAdmin_edge_port;
        private ComboBoxValues cbvAdmin_point_to_point_link;
        /// <summary>
        /// Also used by Path_cost_mode_Validating to turn the chosen text into its mode number.
        /// </summary>
        private ComboBoxValues cbvPath_cost_mode;
        private ComboBoxValues cbvPortPriorities;
        /// <summary>
        /// Holds two or four states, depending on bit 0x0100 of Global_Cap_9.
        /// </summary>
        private ComboBoxValues cbvEnableState;
        /// <summary>
        /// Bound to the priority DataTable, so SelectedValue is a byte.
        /// </summary>
        private ComboBox comboBox_priority;
        /// <summary>
        /// Its SelectedValue is cast to byte in SaveValues.
        /// </summary>
        private ComboBox comboBox_protocol_version;
        /// <summary>
        /// Row 0 holds the headers and each later row holds one present port, in port order.
        /// </summary>
        private Grid grid_port_configuration;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label14;
        private Label label2;
        /// <summary>
        /// Its text is replaced in MyTabPage_Load with the range from InitRules.
        /// </summary>
        private Label label_hello_time;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private MasterCheckBox master_rstp_enable_state;
        private MasterCheckBox master_rstp_forward_delay;
        private MasterCheckBox master_rstp_hello_time;
        private MasterCheckBox master_rstp_port_configuration;
        private MasterCheckBox master_rstp_priority;
        private MasterCheckBox master_rstp_protocol_version;
        private MasterCheckBox master_rstp_transmit_hold_count;
        private NumberBox nb_forward_delay;
        /// <summary>
        /// SaveValues parses its text with byte.Parse, as it does for the other three bridge number
        /// boxes.
        /// </summary>
        private NumberBox nb_hello_time;
        private NumberBox nb_transmit_hold_count;
        /// <summary>
        /// Grey view for read-only cells and for a locked manual cost cell.
        /// </summary>
        private SourceGrid.Cells.Views.Cell viewCell;
        private Label label4;
        /// <summary>
        /// Its designer text is replaced with the firmware-dependent max age range.
        /// </summary>
        private Label label_MaxAgeTime_ValueRange;
        private NumberBox nb_max_age_time;
        private MasterCheckBox master_rstp_max_age_time;
        private Label label5;
        /// <summary>
        /// Filled only with capability bit 0x0200. SaveValues reads it under the same test.
        /// </summary>
        private ComboBox comboBox_debugging;
        private MasterCheckBox master_rstp_debug_enable_state;
        private Label lb_debug;
        /// <summary>
        /// Its text is parsed as ushort in SaveValues, and only while the box is enabled.
        /// </summary>
        private NumberBox nb_re_enable_time_for_BPDU_Disable;
        private Label label_re_enable_time_for_BPDU_Disable;
        private MasterCheckBox master_rstp_re_enable_time_for_BPDU_Disable;
        /// <summary>
        /// Its designer text is a format string, filled once in MyTabPage_Load with 0 and 60000.
        /// </summary>
        private Label label_re_enable_time_for_BPDU_Disable2;
        /// <summary>
        /// The default is true. Only the capability check in the constructor clears it, and
        /// everything else only reads it.
        /// </summary>
        private readonly bool TabDisabled = true;

        #endregion

        /// <summary>
        /// White view that marks an editable manual path cost cell.
        /// </summary>
        private SourceGrid.Cells.Views.Cell viewCellWhite;
        /// <summary>
        /// A single cursor controller instance is shared by all manual cost cells. FindController
        /// looks it up by type, and RemoveController removes this same instance.
        /// </summary>
        private readonly EditCellCursor EditCellCursor = new EditCellCursor();
        /// <summary>
        /// Template object received in the constructor. It is reset there when the tab is disabled.
        /// </summary>
        private readonly SpanningTreeMaster Master;

        /// <summary>
        /// Created on first display, before InitGrid, and attached to each row's text cells.
        /// </summary>
        private TabPageChangedController tabPageChangedController;

        #endregion
    }
}
