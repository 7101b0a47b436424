/*
 * Shows and edits the mode and name of two alarm outputs plus per-port link-down alarm flags from
 * a Cfg object, and writes them back into it on save. MyTabPage_Load builds everything only on
 * first display, in a fixed order: grid columns, value ranges, values, event hooks, then master
 * checkbox state. The grid's fixed column positions tie InitGrid, InitValuesGrid, SaveValues,
 * SaveMasterValues and Master_CheckAll together; in Master editor mode two "Master -->" checkbox
 * columns sit at indices 3 and 5. Master checkbox states are read from and saved to the shared
 * IndustrialAlarmsMaster, looked up by names built from the port number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using ICell = SourceGrid.Cells.ICell;
using CheckBox = SourceGrid.Cells.CheckBox;
using Cell = SourceGrid.Cells.Cell;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_IndustrialAlarms : MyTabPage
    {
        /// <summary>
        /// Store of master checkbox states, looked up by names such as
        /// "master_industrialalarms_port_industrial_alarm_1_link_down_{port}" with the port number
        /// filled in.
        /// </summary>
        private readonly IndustrialAlarmsMaster Master;
        /// <summary>
        /// Incremented once for each grid master checkbox that InitValuesGrid finds checked in
        /// Master.
        /// </summary>
        private int NumChecksGrid;
        /// <summary>
        /// Set true only at the end of MyTabPage_Load, so Editor_Validated_Master ignores
        /// validations until loading has finished and the master counters are not moved by the
        /// initial fill.
        /// </summary>
        private bool BEndOfInit = false;
        /// <summary>
        /// Created in InitGrid and attached to the three text cells of every grid row; InitGrid
        /// runs before InitValuesGrid, so it exists when the rows are built.
        /// </summary>
        private TabPageChangedController tabPageChangedController;

        public TabPage_IndustrialAlarms(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref IndustrialAlarmsMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // The designer must create the controls before the label texts below can be formatted.
            InitializeComponent();

            Master = master;

            // Fills the "{0}" placeholder in the designer text "(0...{0} chars)" with 32, giving
            // "(0...32 chars)"; this matches the MaxLength that InitRules sets on both name boxes.
            label_alarm_1_name2.Text = string.Format(label_alarm_1_name2.Text, 32);
            label_alarm_2_name2.Text = string.Format(label_alarm_2_name2.Text, 32);
        }

        /// <summary>
        /// Setup runs only while TabDisplayed is false. If InitValues throws, an error box is shown
        /// and false is returned, so events are not wired, BEndOfInit stays false and the base load
        /// is skipped. The permission check runs on every call.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            if (!TabDisplayed)
            {
                InitGrid();
                InitRules();
                try
                {
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                // Events are attached only after InitValues has set the combo selections and text,
                // so filling the page does not fire the mode handlers.
                InitEvents();
                InitMaster();
            }
            if (Globals.ClientServer)
            {
                // In client-server mode the user may edit this page if their editor pages include
                // the code "AlarmOutputs" or if they are an admin.
                bool userHavePermision = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(
                    d => d.Code == "AlarmOutputs") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                if (!userHavePermision)
                {
                    // Only ever disables controls here; nothing in this method enables them again.
                    EnableControlsToUser(Controls, userHavePermision);
                }
            }
            BEndOfInit = true;
            return base.MyTabPage_Load();
        }

        private void InitGrid()
        {
            // Master mode needs 7 columns (No, Description, Name, Master -->, M1, Master -->, M2),
            // otherwise 5 (No, Description, Name, M1, M2). So M1 sits at index 4 or 3 and M2 at 6
            // or 4, which SaveValues mirrors.
            string[] columns = new string[EditorType == Editor.EditorTypeValues.Master ? 7 : 5];
            int iIdxCol = 0;
            columns[iIdxCol++] = "No";
            columns[iIdxCol++] = "Description";
            columns[iIdxCol++] = "Name";
            if (EditorType == Editor.EditorTypeValues.Master) 
                columns[iIdxCol++] = "Master -->";
            columns[iIdxCol++] = ResourcesGlobal.ColumnLinkDownAlarmM1;
            if (EditorType == Editor.EditorTypeValues.Master)
                columns[iIdxCol++] = "Master -->";
            columns[iIdxCol] = ResourcesGlobal.ColumnLinkDownAlarmM2;

            gridLinkDownAlarms.InitGrid(columns);
            gridLinkDownAlarms.SelectionMode = GridSelectionMode.Cell;
            gridLinkDownAlarms.Selection.EnableMultiSelection = false;
            // Row 0 is the header row, so every loop over ports starts at row 1.
            gridLinkDownAlarms.Rows[0].Height = 29;
            gridLinkDownAlarms.Columns[0].Width = ColumnWidthNumber;
            gridLinkDownAlarms.Columns[1].Width = ColumnWidthDescription;
            gridLinkDownAlarms.Columns[2].Width = 74;
            // Fixes the widths of the number, description and name columns so auto-sizing does not
            // change them.
            for (int i = 0; i < 3; i++)
                gridLinkDownAlarms.Columns[i].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                // Tags the two master checkbox columns with FWFGrid's master column type.
                gridLinkDownAlarms.Columns[3].Tag = FWFGrid.ColumnTypeValue.Master;
                gridLinkDownAlarms.Columns[5].Tag = FWFGrid.ColumnTypeValue.Master;
            }
            tabPageChangedController = new TabPageChangedController(this);
        }

        private void InitValues()
        {
            // Name editing depends on capability bit 0x100 of Global_Cap_7. When the bit is clear,
            // the boxes and labels are disabled, and because SaveValues checks Enabled, the stored
            // names are left untouched.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_7, 0x100))
            {
                tb_alarm_1_name.Text = cfg.cfg_Ext.Alarm1Name;
                tb_alarm_2_name.Text = cfg.cfg_Ext.Alarm2Name;
            }
            else
            {
                tb_alarm_1_name.Enabled = false;
                label_alarm_1_name.Enabled = false;
                label_alarm_1_name2.Enabled = false;
                tb_alarm_2_name.Enabled = false;
                label_alarm_2_name.Enabled = false;
                label_alarm_2_name2.Enabled = false;
            }

            // Modes 0–2 are always offered. Modes 3–7, 8–10, 11–13 and 14 are added only when
            // their capability bits are set, so the list holds between 3 and 15 entries.
            ComboBoxDataTableObject comboboxOutputsSetup = new ComboBoxDataTableObject("Industrial_Alarm_1_Setup", ref comboBox_Industrial_Alarm_1_Setup);
            comboboxOutputsSetup.AddValue("Link Down", 0);
            comboboxOutputsSetup.AddValue("Forced alarm on (Output contact open)", 1);
            comboboxOutputsSetup.AddValue("Forced alarm off (Output contact shorted)", 2);
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_3, 0x08))
            {
                comboboxOutputsSetup.AddValue("Power Input S1 failed", 3);
                comboboxOutputsSetup.AddValue("Power Input S2 failed", 4);
                comboboxOutputsSetup.AddValue("Power Input S1 or S2 failed", 5);
                comboboxOutputsSetup.AddValue("Function Input shorted", 6);
                comboboxOutputsSetup.AddValue("Function Input open", 7);
            }
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x800))
            {
                comboboxOutputsSetup.AddValue("Function Input from Remote/Local Switch (No Router allowed between Remote and Local Switch)", 8);
                comboboxOutputsSetup.AddValue("Alarm Destination from Remote Switch", 9);
                comboboxOutputsSetup.AddValue("Alarm Destination from Local Switch", 10);
            }
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_9, 0x8000))
            {
                comboboxOutputsSetup.AddValue("Force output contact shorted (Alarm LED off) (Don’t send alarms)", 11);
                comboboxOutputsSetup.AddValue("Force output contact open (Alarm LED on) (Don’t send alarms)", 12);
                comboboxOutputsSetup.AddValue("Force output contact open for a period of 6 seconds, then force to shorted", 13);
            }
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x4000))
            {
                comboboxOutputsSetup.AddValue("Controlled by IEC 61580 protocol", 14);
            }
            // Selects the stored M1 mode by value, not by list position.
            comboBox_Industrial_Alarm_1_Setup.SelectedValue = cfg.cfg_Ext.Industrial_Alarm_1_Setup;

            ComboBoxDataTableObject comboboxOutputsSetup2 = new ComboBoxDataTableObject("Industrial_Alarm_2_Setup", ref comboBox_Industrial_Alarm_2_Setup);
            // Output M2 gets a copy of the M1 table, so both combo boxes offer the same options.
            comboboxOutputsSetup2.AddDataTable(comboboxOutputsSetup.GetCopyDataTable(), "Industrial_Alarm_2_Setup");
            comboBox_Industrial_Alarm_2_Setup.SelectedValue = cfg.cfg_Ext.Industrial_Alarm_2_Setup;

            // The remote group box is filled only when mode 8 is available and selected. Otherwise
            // it stays empty and disabled, so SaveValues does not parse it.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x800) && cfg.cfg_Ext.Industrial_Alarm_1_Setup == 8) // Mode is set to "Function input from Remote/Local Switch"
                nb_industrial_alarm_1_remote_alarm_group.Text = cfg.cfg_Ext.industrial_alarm_1_remote_alarm_group.ToString();
            else
            {
                nb_industrial_alarm_1_remote_alarm_group.Enabled = false;
                label_alarm_1_remote_alarm_group.Enabled = false;
                label_alarm_1_remote_alarm_group_2.Enabled = false;
            }
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 0x800) && cfg.cfg_Ext.Industrial_Alarm_2_Setup == 8) // Mode is set to "Function input from Remote/Local Switch"
                nb_industrial_alarm_2_remote_alarm_group.Text = cfg.cfg_Ext.industrial_alarm_2_remote_alarm_group.ToString();
            else
            {
                nb_industrial_alarm_2_remote_alarm_group.Enabled = false;
                label_alarm_2_remote_alarm_group.Enabled = false;
                label_alarm_2_remote_alarm_group_2.Enabled = false;
            }

            InitValuesGrid();
        }

        private void InitValuesGrid()
        {
            // Ports 0–19 are checked, and a row is appended only when both bits 0x80000000 and
            // 0x4000 are set in that port's capability word. Column 0 keeps the port number as an
            // int, so rows need not match ports one to one; for example, if only ports 2 and 5
            // qualify, rows 1 and 2 hold 2 and 5.
            for (int iPortCap = 0; iPortCap < 20; iPortCap++)
            {
                int iColumn = 0;
                int row = gridLinkDownAlarms.RowsCount;
                if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPortCap], 0x80000000) &&
                    Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPortCap], 0x4000))
                {
                    gridLinkDownAlarms.Rows.Insert(row);
                    Cell cell = new Cell(iPortCap);
                    cell.View = gridLinkDownAlarms.ViewRow;
                    cell.AddController(tabPageChangedController);
                    gridLinkDownAlarms[row, iColumn++] = cell;

                    cell = new Cell(Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[iPortCap].Name));
                    cell.View = gridLinkDownAlarms.ViewRow;
                    cell.AddController(tabPageChangedController);
                    gridLinkDownAlarms[row, iColumn++] = cell;

                    string strPortName;
                    if (cfg.cfg_Cap.Port_Type_Cap[iPortCap] == 0)
                    {
                        strPortName = "n/a";
                    }
                    else
                    {
                        strPortName = cfg.GetPortName(iPortCap);
                        if (string.IsNullOrEmpty(strPortName))
                            strPortName = "<none>";
                    }
                    cell = new Cell(strPortName);
                    cell.View = gridLinkDownAlarms.ViewRow;
                    cell.AddController(tabPageChangedController);
                    gridLinkDownAlarms[row, iColumn++] = cell;

                    if (EditorType == Editor.EditorTypeValues.Master)
                    {
                        // Each master checkbox starts unchecked and takes Master's stored state
                        // only when an entry with this port's name exists.
                        cell = new CheckBox(string.Empty, false);
                        cell.View = gridLinkDownAlarms.ViewRowCheckBoxWhite;
                        cell.Editor.Validated += new CellContextEventHandler(Editor_Validated_Master);
                        MasterObject masterObject = Master.getObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_1_link_down_{0}", iPortCap));
                        if (masterObject != null)
                        {
                            ((CheckBox)cell).Checked = masterObject.CheckedObject;
                            if (masterObject.CheckedObject)
                                NumChecksGrid++;
                        }
                        gridLinkDownAlarms[row, iColumn++] = cell;
                    }

                    // The M1 flag checkbox starts from the stored byte as read by
                    // Converter.IsByteValueTrue. Editing it marks the page as changed.
                    cell = new CheckBox(string.Empty, Converter.IsByteValueTrue(cfg.cfg_Ext.Industrial_Alarm_1_Link_Down[iPortCap]));
                    cell.View = gridLinkDownAlarms.ViewRowCheckBoxWhite;
                    cell.Editor.Validated += new CellContextEventHandler(Editor_Validated_Changed);
                    gridLinkDownAlarms[row, iColumn++] = cell;


                    if (EditorType == Editor.EditorTypeValues.Master)
                    {
                        cell = new CheckBox(string.Empty, false);
                        cell.View = gridLinkDownAlarms.ViewRowCheckBoxWhite;
                        cell.Editor.Validated += new CellContextEventHandler(Editor_Validated_Master);
                        MasterObject masterObject = Master.getObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_2_link_down_{0}", iPortCap));
                        if (masterObject != null)
                        {
                            ((CheckBox)cell).Checked = masterObject.CheckedObject;
                            if (masterObject.CheckedObject)
                                NumChecksGrid++;
                        }
                        gridLinkDownAlarms[row, iColumn++] = cell;
                    }

                    cell = new CheckBox(string.Empty, Converter.IsByteValueTrue(cfg.cfg_Ext.Industrial_Alarm_2_Link_Down[iPortCap]));
                    cell.View = gridLinkDownAlarms.ViewRowCheckBoxWhite;
                    cell.Editor.Validated += new CellContextEventHandler(Editor_Validated_Changed);
                    gridLinkDownAlarms[row, iColumn] = cell;
                }
            }

            // The master column widths are fixed to 61 once the rows exist.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                gridLinkDownAlarms.Columns[3].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                gridLinkDownAlarms.Columns[5].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                gridLinkDownAlarms.Columns[3].Width = 61;
                gridLinkDownAlarms.Columns[5].Width = 61;
            }

            // In client-server mode, a non-admin user's port numbers are passed to
            // ShowHideUserPortsInGrid, which decides which rows are shown.
            if (Globals.ClientServer)
            {
                IApplicationState applicationState = ServiceLocator.Current.GetInstance<IApplicationState>();
                bool userIsAdmin = ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!userIsAdmin)
                {
                    List<int> userPortNumbers = applicationState.CurrentUser.Ports.Select(p => p.Number).ToList();
                    ShowHideUserPortsInGrid(gridLinkDownAlarms, userPortNumbers);
                }
            }

            // Refreshes the grid once, after all rows and column widths are set.
            gridLinkDownAlarms.RefreshGrid();
        }
        

        private void InitRules()
        {
            // The range 0–255 matches the "(0...255)" labels and fits the byte.Parse in
            // SaveValues.
            nb_industrial_alarm_1_remote_alarm_group.MinValue = 0;
            nb_industrial_alarm_1_remote_alarm_group.MaxValue = 255;
            nb_industrial_alarm_2_remote_alarm_group.MinValue = 0;
            nb_industrial_alarm_2_remote_alarm_group.MaxValue = 255;

            tb_alarm_1_name.MaxLength = 32;
            tb_alarm_2_name.MaxLength = 32;

        }


        private void InitEvents()
        {
            // Each combo box gets its own handler, which switches the matching remote group box
            // and labels on or off.
            comboBox_Industrial_Alarm_1_Setup.SelectedIndexChanged += new EventHandler(ComboBoxIndustrialAlarm1SetupSelectedIndexChanged);
            comboBox_Industrial_Alarm_2_Setup.SelectedIndexChanged += new EventHandler(ComboBoxIndustrialAlarm2SetupSelectedIndexChanged);

            // Hooks events on the rest of the page's controls through the base class.
            RecursiveAddEvents(Controls);
        }

        void ComboBoxIndustrialAlarm1SetupSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is unboxed as a byte, so the option table's value column must hold
            // bytes or this cast throws. Leaving mode 8 clears and disables the box. Returning to
            // mode 8 refills it from the stored cfg value, not from anything typed before.
            bool enabled = (byte)((ComboBox)sender).SelectedValue == 8; // Function input from Remote/Local Switch
            nb_industrial_alarm_1_remote_alarm_group.Text = enabled ? cfg.cfg_Ext.industrial_alarm_1_remote_alarm_group.ToString() : String.Empty;
            nb_industrial_alarm_1_remote_alarm_group.Enabled = enabled;
            label_alarm_1_remote_alarm_group.Enabled = enabled;
            label_alarm_1_remote_alarm_group_2.Enabled = enabled;
        }

        void ComboBoxIndustrialAlarm2SetupSelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = (byte)((ComboBox)sender).SelectedValue == 8; // Function input from Remote/Local Switch
            nb_industrial_alarm_2_remote_alarm_group.Text = enabled ? cfg.cfg_Ext.industrial_alarm_2_remote_alarm_group.ToString() : String.Empty;
            nb_industrial_alarm_2_remote_alarm_group.Enabled = enabled;
            label_alarm_2_remote_alarm_group.Enabled = enabled;
            label_alarm_2_remote_alarm_group_2.Enabled = enabled;
        }

        /// <summary>
        /// Master checkbox state is set up only in the Master editor.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(Controls, Master);
        }
        
        /// <summary>
        /// For each row, takes the port from column 0 and the master states from columns 3 and 5.
        /// An entry is updated only when Master has one for that port and the cell value is a bool.
        /// Master.Save_Values then runs once after all rows.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            for (int iRow = 1; iRow < gridLinkDownAlarms.RowsCount; iRow++)
            {
                int iCol = 0;
                int iPort = (int)gridLinkDownAlarms[iRow, iCol].Value;
                iCol = 3;
                MasterObject masterObject = Master.getObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_1_link_down_{0}", iPort));
                if (masterObject != null)
                    if (gridLinkDownAlarms[iRow, iCol].Value is bool)
                    {
                        masterObject.CheckedObject = (bool)gridLinkDownAlarms[iRow, iCol].Value;
                        Master.setObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_1_link_down_{0}", iPort), masterObject);
                    }
                iCol = 5;
                masterObject = Master.getObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_2_link_down_{0}", iPort));
                if (masterObject != null)
                    if (gridLinkDownAlarms[iRow, iCol].Value is bool)
                    {
                        masterObject.CheckedObject = (bool)gridLinkDownAlarms[iRow, iCol].Value;
                        Master.setObjectByCheckBoxName(string.Format("master_industrialalarms_port_industrial_alarm_2_link_down_{0}", iPort), masterObject);
                    }
            }
            Master.Save_Values();
        }
        
        public override void SaveValues()
        {
            // Names are written only when their boxes are enabled, meaning capability bit 0x100 of
            // Global_Cap_7 was set.
            if (tb_alarm_1_name.Enabled)
                cfg.cfg_Ext.Alarm1Name = tb_alarm_1_name.Text;
            if (tb_alarm_2_name.Enabled)
                cfg.cfg_Ext.Alarm2Name = tb_alarm_2_name.Text;
            // Modes are written only when Global_Cap has bit 0x20 or 0x08 set. "as byte? ??" keeps
            // the stored mode when SelectedValue is null or not a byte.
            if ((cfg.cfg_Cap.Global_Cap & 0x20) == 0x20 || (cfg.cfg_Cap.Global_Cap & 0x08) == 0x08)
            {
                cfg.cfg_Ext.Industrial_Alarm_1_Setup = comboBox_Industrial_Alarm_1_Setup.SelectedValue as byte? ?? cfg.cfg_Ext.Industrial_Alarm_1_Setup;
                cfg.cfg_Ext.Industrial_Alarm_2_Setup = comboBox_Industrial_Alarm_2_Setup.SelectedValue as byte? ?? cfg.cfg_Ext.Industrial_Alarm_2_Setup;
            }
            // Parsed only while the box is enabled, which happens only in mode 8; a disabled box
            // leaves the stored group unchanged.
            if (nb_industrial_alarm_1_remote_alarm_group.Enabled)
                cfg.cfg_Ext.industrial_alarm_1_remote_alarm_group = byte.Parse(nb_industrial_alarm_1_remote_alarm_group.Text);
            if (nb_industrial_alarm_2_remote_alarm_group.Enabled)
                cfg.cfg_Ext.industrial_alarm_2_remote_alarm_group = byte.Parse(nb_industrial_alarm_2_remote_alarm_group.Text);

            // Writes 1 or 0 into each port's link-down arrays. Ports without a grid row keep their
            // stored bytes.
            for (int iRow = 1; iRow < gridLinkDownAlarms.RowsCount; iRow++)
            {
                int iCol = 0;
                int iPort = (int)gridLinkDownAlarms[iRow, iCol].Value;
                // For example, in Master mode the M1 flag is at column 4 and M2 at column 6;
                // otherwise they are at 3 and 4.
                iCol = EditorType == Editor.EditorTypeValues.Master ? 4 : 3;
                cfg.cfg_Ext.Industrial_Alarm_1_Link_Down[iPort] = (bool)gridLinkDownAlarms[iRow, iCol].Value ? (byte)1 : (byte)0;
                iCol = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;
                cfg.cfg_Ext.Industrial_Alarm_2_Link_Down[iPort] = (bool)gridLinkDownAlarms[iRow, iCol].Value ? (byte)1 : (byte)0;
            }
            // Master states are saved after the cfg values, and only in the Master editor.
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();
        }

        /// <summary>
        /// Marks the page as changed, then moves the checked-master count by +1 or −1 according to
        /// the cell's new value. It then asks the editor form, on its own thread through Invoke, to
        /// update its master checkbox and tree view with the new count.
        /// </summary>
        private void Editor_Validated_Master(object sender, CellContextEventArgs e)
        {
            if (BEndOfInit)
            {
                this.TabPageChanged(sender, e);
                if ((bool)gridLinkDownAlarms[e.CellContext.Position.Row, e.CellContext.Position.Column].Value)
                    SetNumCheckedMasters(GetNumCheckedMasters() + 1);
                else
                    SetNumCheckedMasters(GetNumCheckedMasters() - 1);
                editorForm.Invoke(editorForm.delegateUpdateMasterCheckbox, GetNumCheckedMasters());
                editorForm.Invoke(editorForm.delegateUpdateTreeviewWithMasterCheckboxes, false, string.Empty);
            }
        }

        /// <summary>
        /// Flag checkbox edits only mark the page as changed; values are read back in SaveValues.
        /// </summary>
        private void Editor_Validated_Changed(object sender, CellContextEventArgs e)
        {
            this.TabPageChanged(sender, e);
        }

        /// <summary>
        /// First sets the page's own master checkboxes through the base class, then, when the grid
        /// is enabled, any CheckBox cells in columns 3 and 5. Only cells whose value differs from
        /// bCheck change, and each change adds one to the returned total and moves the checked
        /// count. For example, with 4 such cells, 1 of them checked, and bCheck true: 3 cells
        /// change, the count rises by 3 and the total grows by 3.
        /// </summary>
        public override int Master_CheckAll(bool bCheck)
        {
            int iCountMasterBoxes = CheckUnCheckAllMasters(Controls, bCheck);
            int iNumChecks = GetNumCheckedMasters();

            int[] columnCheckBoxes = { 3, 5 };

            if (gridLinkDownAlarms.Enabled)
            {
                for (int iRow = 1; iRow < gridLinkDownAlarms.RowsCount; iRow++)
                {
                    for (int iCol = 0; iCol < columnCheckBoxes.Length; iCol++)
                    {
                        if (gridLinkDownAlarms[iRow, columnCheckBoxes[iCol]] is CheckBox)
                        {
                            if ((bool)gridLinkDownAlarms[iRow, columnCheckBoxes[iCol]].Value != bCheck)
                            {
                                gridLinkDownAlarms[iRow, columnCheckBoxes[iCol]].Value = bCheck;
                                iCountMasterBoxes++;
                                if (bCheck)
                                    iNumChecks++;
                                else
                                    iNumChecks--;
                            }
                        }
                    }
                }
            }
            // Stores the final count once, after the grid loop.
            SetNumCheckedMasters(iNumChecks);
            return iCountMasterBoxes;
        }

        /// <summary>
        /// Adds the grid's checked masters only when the collection belongs to a GroupBox with the
        /// same Name as the link-down group box.
        /// </summary>
        public override int GetCheckedEnabledMasters(ControlCollection controls)
        {
            int iChecks = base.GetCheckedEnabledMasters(controls);

            if (controls.Owner is GroupBox)
                if (controls.Owner.Name == groupBoxLinkDownAlarms.Name)
                    iChecks += GetCheckedMasterInsideGrid(gridLinkDownAlarms);

            return iChecks;
        }
    }
}
