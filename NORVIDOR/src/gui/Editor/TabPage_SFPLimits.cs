/*
 * Shows and edits per-port SFP alarm limits (laser bias current, Tx power and Rx power) from the
 * shared configuration object in a grid on an editor tab page. The constructor reads capability
 * bits and the firmware version to decide whether the tab is usable. MyTabPage_Load builds the
 * grid columns, fills one row per capable port and wires events and master state, in that order.
 * SaveValues later copies the grid back into cfg by looking up column positions that depend on the
 * editor type. In the Master editor, extra checkbox columns mark which limits belong to the master
 * set, and their state is kept in sfpLimitsMaster and reported to the editor form.
 */
using NORVIDOR.common;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.gui.common;
using RalreTra.Common.Interfaces;
using RalreTra.Controller;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Application.Controls.ViewModel.User;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using Cell = SourceGrid.Cells.Cell;
using Button = System.Windows.Forms.Button;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Summary description for TabPage_SFPLimits.
    /// </summary>
    public class TabPage_SFPLimits : MyTabPage
    {
        /// <summary>
        /// True when the device lacks capability bit 32768 in Global_Cap_3 or reports firmware
        /// below 357; the grid is then never filled and its master values are reset.
        /// </summary>
        private bool bTabDisabled = false;

        /// <summary>
        /// Master-set store shared with the caller by reference; its objects are looked up by
        /// checkbox key strings built from a prefix and the port number.
        /// </summary>
        private RalreTra.Common.MasterConfig.SFPLimitsMaster sfpLimitsMaster;

        private FWFGrid gridSFPLimits;
        private int numChecksGrid;
        /// <summary>
        /// Set at the end of MyTabPage_Load; Editor_Validated_Master ignores checkbox events until
        /// then.
        /// </summary>
        private bool bEndOfInit;
        /// <summary>
        /// These three controllers are created once in InitGrid and attached to every editable cell
        /// of every row, so they hold no per-cell state.
        /// </summary>
        private EditCellCursor editCursorController;
        private GroupBox groupBoxSFPLimits;
        private CellPowerClickEvent cellPowerClickEvent;
        private Button btn_ShowSFPInfo;
        private subs.TabPageChangedController tabPageChangedController;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The capability values are read from cfg before any grid work, so the enabled state of
        /// the button and the disabled flag are fixed for the lifetime of the page.
        /// </summary>
        public TabPage_SFPLimits(ref RalreTra.Controller.Configuration.Cfg cfg,ref NORVIDOR.common.NorvoNia norvoNia,Editor editorForm,ref RalreTra.Common.MasterConfig.SFPLimitsMaster sfpLimitsMaster)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            this.sfpLimitsMaster = sfpLimitsMaster;

            // The info button only needs firmware 330, a lower threshold than the 357 the limits
            // grid requires, so a device can have the button enabled while the tab is disabled.
            this.btn_ShowSFPInfo.Enabled = cfg.cfg_Cap.Global_Cap_FW_Version >= 330 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 32768u);
            this.bTabDisabled = !Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 32768u) || cfg.cfg_Cap.Global_Cap_FW_Version < 357;
            if (this.bTabDisabled)
            {
                // Clearing the master values here keeps a disabled tab from contributing stale
                // master entries when SaveMasterValues runs.
                this.sfpLimitsMaster.Reset_Values();
            }
        }

        /// <summary>
        /// Loads the page once: the grid is built and filled only on the first display; later calls
        /// fall through to the client-server check and the base load.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            if (!this.TabDisplayed)
            {
                // The info button is hidden in the Master editor; its enabled state comes from the
                // constructor.
                this.btn_ShowSFPInfo.Visible = (this.EditorType == Editor.EditorTypeValues.Normal);

                if (!this.bTabDisabled)
                {
                    this.InitGrid();
                }
                // InitRules runs even for a disabled tab so the group box and grid are greyed out.
                this.InitRules();
                if (!this.bTabDisabled)
                {
                    try
                    {
                        // Any exception while filling the grid aborts the load with false, and the
                        // events and master initialisation below are skipped.
                        this.InitValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);

                        return false;
                    }

                    this.InitEvents();
                    this.InitMaster();
                }
            }

            // Only from here on do master checkbox validations update the master count.
            this.bEndOfInit = true;
            //CLIENT SERVER
            if (Globals.ClientServer)
            {
                // A user sees the page if their editor-page list contains the "SFPAlarms" code or
                // they are an administrator; otherwise all controls on the page are disabled.
                bool isVisible = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(
                    d => d.Code == "SFPAlarms") || CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!isVisible)
                    EnableControlsToUser(Controls, isVisible);
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Builds the header row and fixed widths. Column layout without masters: 0 No, 1
        /// Description, 2 Name, 3 bias, 4 Tx, 5 Tx dBm, 6 Rx, 7 Rx dBm. With masters a checkbox
        /// column sits before each limit: 3 master, 4 bias, 5 master, 6 Tx, 7 Tx dBm, 8 master, 9
        /// Rx, 10 Rx dBm.
        /// </summary>
        private void InitGrid()
        {
            // Inicializar los titulos y parámetros de las columnas
            string[] titles = new string[this.EditorType == Editor.EditorTypeValues.Master ? 11 : 8];

            int t = 0;

            titles[t++] = "No";
            titles[t++] = "Description";
            titles[t++] = "Name";
            // The title array is sized 11 or 8 to match exactly the number of t++ writes in each
            // editor type.
            if (this.EditorType == Editor.EditorTypeValues.Master) titles[t++] = "Master -->";
            titles[t++] = ResourcesGlobal.ColumnLaserBiasCurrent;
            if (this.EditorType == Editor.EditorTypeValues.Master) titles[t++] = "Master -->";
            titles[t++] = ResourcesGlobal.ColumnTxOutputPower;
            titles[t++] = ResourcesGlobal.ColumnTxOutputPowerDbm;
            if (this.EditorType == Editor.EditorTypeValues.Master) titles[t++] = "Master -->";
            titles[t++] = ResourcesGlobal.ColumnRxInputPower;
            titles[t++] = ResourcesGlobal.ColumnRxInputPowerDbm;

            this.gridSFPLimits.InitGrid(titles, false, new string[] { });

            this.gridSFPLimits.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridSFPLimits.Selection.EnableMultiSelection = false;

            // Configurar el tamaño de las columnas
            this.gridSFPLimits.Rows[0].Height = 29;

            this.gridSFPLimits.Columns[0].Width = ColumnWidthNumber;
            this.gridSFPLimits.Columns[1].Width = ColumnWidthDescription;
            this.gridSFPLimits.Columns[2].Width = 74;

            // Only the first three columns are fixed; the value columns keep the grid's autosize
            // mode.
            for (int c = 0; c < 3; c++) this.gridSFPLimits.Columns[c].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            // Asigno el tag a las columnas de masters

            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                // Tagging columns 3, 5 and 8 lets the grid treat them as master columns; these
                // indices must match the layout built above and the indices used in
                // SaveMasterValues and Master_CheckAll.
                this.gridSFPLimits.Columns[3].Tag = FWFGrid.ColumnTypeValue.Master;
                this.gridSFPLimits.Columns[5].Tag = FWFGrid.ColumnTypeValue.Master;
                this.gridSFPLimits.Columns[8].Tag = FWFGrid.ColumnTypeValue.Master;
            }

            // ----------------------

            this.editCursorController = new EditCellCursor();

            // ----------------------

            this.cellPowerClickEvent = new CellPowerClickEvent();

            // ----------------------

            this.tabPageChangedController = new subs.TabPageChangedController(this);
        }

        /// <summary>
        /// Enables or disables the whole group box and grid from bTabDisabled.
        /// </summary>
        private void InitRules()
        {
            this.groupBoxSFPLimits.Enabled = !this.bTabDisabled;
            this.gridSFPLimits.Enabled = !this.bTabDisabled;
        }

        /// <summary>
        /// Appends one row per port whose capability word has bit 8192 set, scanning ports 0 to 19,
        /// with cells written left to right through the running column index i. Column 0 stores the
        /// port number itself, which SaveValues and SaveMasterValues later use as the index into
        /// the cfg arrays, so rows need not be contiguous ports.
        /// </summary>
        private void InitValues()
        {
            if (this.bTabDisabled) return;

            // Guardar los parámetros de configuración de cada puerto
            int i, j;

            Cell cellGridEvents = null;

            RalreTra.Common.MasterConfig.MasterObject masterObject = null;

            for (int p = 0; p < 20; p++)
            {
                i = 0;
                // RowsCount is read before each insert, so every new row is appended after the
                // header and earlier rows.
                j = this.gridSFPLimits.RowsCount;

                if (Checks.IsInBit(this.cfg.cfg_Cap.Port_Global_Cap[p], 8192u))
                {
                    this.gridSFPLimits.Rows.Insert(j);

                    // 0: No
                    cellGridEvents = new Cell(p);
                    cellGridEvents.View = this.gridSFPLimits.ViewRow;
                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // 1: Description
                    cellGridEvents = new Cell(Converter.CharArr2String(this.cfg.cfg_Cap.Port_Name_Cap[p].Name));
                    cellGridEvents.View = this.gridSFPLimits.ViewRow;
                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // 2: Nombre del puerto
                    string strPortName = null;
                    if (this.cfg.cfg_Cap.Port_Type_Cap[p] == 0)
                    {
                        strPortName = "n/a";
                    }
                    else
                    {
                        strPortName = this.cfg.GetPortName(p);
                        if (string.IsNullOrEmpty(strPortName)) strPortName = "<none>";
                    }

                    cellGridEvents = new Cell(strPortName);
                    cellGridEvents.View = this.gridSFPLimits.ViewRow;
                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // 3: Master

                    if (this.EditorType == Editor.EditorTypeValues.Master)
                    {
                        // Each master checkbox starts unchecked and takes its state from the
                        // master object with the matching key when one exists; the same pattern
                        // repeats for the Tx and Rx master columns.
                        cellGridEvents = new SourceGrid.Cells.CheckBox("", false);
                        cellGridEvents.View = this.gridSFPLimits.ViewRowCheckBoxWhite;
                        cellGridEvents.Editor.Validated += new CellContextEventHandler(Editor_Validated_Master);

                        masterObject = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_bias_current_upper_limit_max_{0}", p));
                        if (masterObject != null)
                        {
                            (cellGridEvents as SourceGrid.Cells.CheckBox).Checked = masterObject.CheckedObject;
                            if (masterObject.CheckedObject) this.numChecksGrid += 1;
                        }

                        this.gridSFPLimits[j, i++] = cellGridEvents;
                    }

                    // 4: Bias Current

                    cellGridEvents = new Cell(this.cfg.cfg_Ext.sfp_bias_current_upper_limit_max[p], typeof(ushort));
                    cellGridEvents.View = this.gridSFPLimits.ViewCellWhite;
                    cellGridEvents.Editor.Validating += new ValidatingCellEventHandler(this.Editor_Validating_SFPLimits);

                    cellGridEvents.Editor.EditableMode = EditableMode.Focus;
                    cellGridEvents.AddController(this.editCursorController);

                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // 5: Master

                    if (this.EditorType == Editor.EditorTypeValues.Master)
                    {
                        cellGridEvents = new SourceGrid.Cells.CheckBox("", false);
                        cellGridEvents.View = this.gridSFPLimits.ViewRowCheckBoxWhite;
                        cellGridEvents.Editor.Validated += new CellContextEventHandler(Editor_Validated_Master);

                        masterObject = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_tx_power_lower_limit_{0}", p));
                        if (masterObject != null)
                        {
                            (cellGridEvents as SourceGrid.Cells.CheckBox).Checked = masterObject.CheckedObject;
                            if (masterObject.CheckedObject) this.numChecksGrid += 1;
                        }

                        this.gridSFPLimits[j, i++] = cellGridEvents;
                    }

                    // 6: Tx Power

                    cellGridEvents = new Cell(this.cfg.cfg_Ext.sfp_tx_power_lower_limit[p]);
                    cellGridEvents.View = this.gridSFPLimits.ViewCellWhite;
                    cellGridEvents.AddController(this.editCursorController);
                    cellGridEvents.AddController(this.cellPowerClickEvent);
                    cellGridEvents.AddController(this.tabPageChangedController);

                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // The dBm cell is filled once from the stored value through GetDbmValue;
                    // afterwards only the click dialog updates it.
                    cellGridEvents = new Cell(GetDbmValue(this.cfg.cfg_Ext.sfp_tx_power_lower_limit[p]));
                    cellGridEvents.View = this.gridSFPLimits.ViewRow;
                    cellGridEvents.AddController(this.tabPageChangedController);

                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    // 8: Master

                    if (this.EditorType == Editor.EditorTypeValues.Master)
                    {
                        cellGridEvents = new SourceGrid.Cells.CheckBox("", false);
                        cellGridEvents.View = this.gridSFPLimits.ViewRowCheckBoxWhite;
                        cellGridEvents.Editor.Validated += new CellContextEventHandler(Editor_Validated_Master);

                        masterObject = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_rx_power_lower_limit_{0}", p));
                        if (masterObject != null)
                        {
                            (cellGridEvents as SourceGrid.Cells.CheckBox).Checked = masterObject.CheckedObject;
                            if (masterObject.CheckedObject) this.numChecksGrid += 1;
                        }

                        this.gridSFPLimits[j, i++] = cellGridEvents;
                    }

                    // 9: RX Power

                    cellGridEvents = new Cell(this.cfg.cfg_Ext.sfp_rx_power_lower_limit[p]);
                    cellGridEvents.View = this.gridSFPLimits.ViewCellWhite;
                    cellGridEvents.AddController(this.cellPowerClickEvent);
                    cellGridEvents.AddController(this.editCursorController);
                    cellGridEvents.AddController(this.tabPageChangedController);

                    this.gridSFPLimits[j, i++] = cellGridEvents;

                    cellGridEvents = new Cell(GetDbmValue(this.cfg.cfg_Ext.sfp_rx_power_lower_limit[p]));
                    cellGridEvents.View = this.gridSFPLimits.ViewRow;
                    cellGridEvents.AddController(this.tabPageChangedController);

                    this.gridSFPLimits[j, i++] = cellGridEvents;
                }
            }

            // Master checkbox columns get a fixed width of 61 after the rows exist.
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                this.gridSFPLimits.Columns[3].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                this.gridSFPLimits.Columns[5].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                this.gridSFPLimits.Columns[8].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                this.gridSFPLimits.Columns[3].Width = 61;
                this.gridSFPLimits.Columns[5].Width = 61;
                this.gridSFPLimits.Columns[8].Width = 61;
            }

            //CLIENT SERVER
            if (Globals.ClientServer)
            {
                IApplicationState state = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>();
                bool isVisible = CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                // Non-admin users only see rows for the port numbers assigned to them; admins see
                // every row.
                if (!isVisible)
                    ShowHideUserPortsInGrid(this.gridSFPLimits, state.CurrentUser.Ports.Select(p => p.Number).ToList());
            }
            this.gridSFPLimits.RefreshGrid();
        }

        /// <summary>
        /// Runs when a master checkbox in the grid is validated after loading: marks the page
        /// changed, then adds or removes one from the shared master count according to the
        /// checkbox's new value, and pushes the new count and a tree refresh to the editor form
        /// through Invoke.
        /// </summary>
        private void Editor_Validated_Master(object sender, CellContextEventArgs e)
        {
            if (bEndOfInit)
            {
                TabPageChanged(sender, e);

                if ((bool)this.gridSFPLimits[e.CellContext.Position.Row, e.CellContext.Position.Column].Value)
                {
                    SetNumCheckedMasters(GetNumCheckedMasters() + 1);
                }
                else
                {
                    SetNumCheckedMasters(GetNumCheckedMasters() - 1);
                }

                editorForm.Invoke(editorForm.delegateUpdateMasterCheckbox, GetNumCheckedMasters());
                editorForm.Invoke(editorForm.delegateUpdateTreeviewWithMasterCheckboxes, false, string.Empty);
            }
        }

        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
        }

        /// <summary>
        /// Master state is saved before the disabled check, so it is written even when the tab is
        /// disabled; limit values are only saved for an enabled tab.
        /// </summary>
        public override void SaveValues()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                this.SaveMasterValues();
            }

            if (this.bTabDisabled) return;

            int i, pt;

            // Row 0 is the header, so data rows start at 1.
            for (int nr = 1; nr < this.gridSFPLimits.RowsCount; nr++)
            {
                i = 0;
                pt = (int)this.gridSFPLimits[nr, i].Value;

                // Currents
                i = (this.EditorType == Editor.EditorTypeValues.Master) ? 4 : 3;
                // A cell whose value is not a ushort leaves the configured value unchanged.
                if (this.gridSFPLimits[nr, i].Value is ushort)
                    this.cfg.cfg_Ext.sfp_bias_current_upper_limit_max[pt] = (ushort)this.gridSFPLimits[nr, i].Value;

                // Tx Power
                i = (this.EditorType == Editor.EditorTypeValues.Master) ? 6 : 4;
                if (this.gridSFPLimits[nr, i].Value is ushort)
                    this.cfg.cfg_Ext.sfp_tx_power_lower_limit[pt] = (ushort)this.gridSFPLimits[nr, i].Value;

                // Rx Power
                i = (this.EditorType == Editor.EditorTypeValues.Master) ? 9 : 6;
                if (this.gridSFPLimits[nr, i].Value is ushort)
                    this.cfg.cfg_Ext.sfp_rx_power_lower_limit[pt] = (ushort)this.gridSFPLimits[nr, i].Value;
            }
        }

        /// <summary>
        /// Sets the state of the page's master checkboxes outside the grid from sfpLimitsMaster;
        /// grid checkboxes were already set in InitValues.
        /// </summary>
        private void InitMaster()
        {
            // Check de cada parámetro si estaba en estado masters
            if (this.EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(this.Controls, sfpLimitsMaster);
        }

        /// <summary>
        /// Writes all master checkbox states into sfpLimitsMaster: first the controls outside the
        /// grid, then each grid row's checkboxes in columns 3, 5 and 8 under keys built from the
        /// port number in column 0, and finally persists the store with Save_Values.
        /// </summary>
        private void SaveMasterValues()
        {
            // Guardar estado del check master de cada parámetro
            // SFP Limits + Grid
            RecursiveSaveMasterValues(this.Controls, sfpLimitsMaster);

            RalreTra.Common.MasterConfig.MasterObject mast = null;
            int i, pr;

            for (int nr = 1; nr < this.gridSFPLimits.RowsCount; nr++)
            {
                i = 0;
                pr = (int)this.gridSFPLimits[nr, i].Value;

                // Current
                i = 3;
                mast = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_bias_current_upper_limit_max_{0}", pr));
                // A missing master object or a non-bool cell value skips that entry, leaving its
                // stored state as it was.
                if (mast != null && this.gridSFPLimits[nr, i].Value is bool)
                {
                    mast.CheckedObject = (bool)this.gridSFPLimits[nr, i].Value;
                    this.sfpLimitsMaster.setObjectByCheckBoxName(string.Format("master_sfplimits_port_bias_current_upper_limit_max_{0}", pr), mast);
                }

                // Tx Power
                i = 5;
                mast = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_tx_power_lower_limit_{0}", pr));
                if (mast != null && this.gridSFPLimits[nr, i].Value is bool)
                {
                    mast.CheckedObject = (bool)this.gridSFPLimits[nr, i].Value;
                    this.sfpLimitsMaster.setObjectByCheckBoxName(string.Format("master_sfplimits_port_tx_power_lower_limit_{0}", pr), mast);
                }

                // Rx Power
                i = 8;
                mast = this.sfpLimitsMaster.getObjectByCheckBoxName(string.Format("master_sfplimits_port_rx_power_lower_limit_{0}", pr));
                if (mast != null && this.gridSFPLimits[nr, i].Value is bool)
                {
                    mast.CheckedObject = (bool)this.gridSFPLimits[nr, i].Value;
                    this.sfpLimitsMaster.setObjectByCheckBoxName(string.Format("master_sfplimits_port_rx_power_lower_limit_{0}", pr), mast);
                }
            }

            this.sfpLimitsMaster.Save_Values();
        }

        /// <summary>
        /// Rejects bias current entries above 1000 with an error naming the column header from row
        /// 0; input that was already cancelled or is not a ushort is ignored here.
        /// </summary>
        private void Editor_Validating_SFPLimits(object sender, ValidatingCellEventArgs e)
        {
            if (!e.Cancel && e.NewValue is ushort)
            {
                int j = (int)this.gridSFPLimits[e.CellContext.Position.Row, 0].Value;

                string strRowReference = (string)this.gridSFPLimits[0, e.CellContext.Position.Column].Value;

                if ((ushort)e.NewValue < 0 || (ushort)e.NewValue > 1000)
                {
                    MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRangeWithPrefix, strRowReference, 0, 1000));
                    e.Cancel = true;
                }

                // TabPageChanged runs after the range check whether or not the entry was rejected.
                TabPageChanged(sender, e);
            }
        }

        /// <summary>
        /// Disposes the designer container when present before the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the grid inside the group box together with the info button and wires the
        /// button's click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridSFPLimits = new FWFGrid();
            this.groupBoxSFPLimits = new System.Windows.Forms.GroupBox();
            this.btn_ShowSFPInfo = new System.Windows.Forms.Button();
            this.groupBoxSFPLimits.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSFPLimits
            // 
            this.gridSFPLimits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSFPLimits.DefaultEditCell = false;
            this.gridSFPLimits.Location = new System.Drawing.Point(5, 19);
            this.gridSFPLimits.Name = "gridSFPLimits";
            this.gridSFPLimits.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridSFPLimits.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridSFPLimits.Size = new System.Drawing.Size(580, 318);
            this.gridSFPLimits.SortedColumnName = "";
            this.gridSFPLimits.TabIndex = 65;
            this.gridSFPLimits.TabStop = true;
            this.gridSFPLimits.ToolTipText = "";
            // 
            // groupBoxSFPLimits
            // 
            this.groupBoxSFPLimits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSFPLimits.Controls.Add(this.btn_ShowSFPInfo);
            this.groupBoxSFPLimits.Controls.Add(this.gridSFPLimits);
            this.groupBoxSFPLimits.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSFPLimits.Name = "groupBoxSFPLimits";
            this.groupBoxSFPLimits.Size = new System.Drawing.Size(591, 374);
            this.groupBoxSFPLimits.TabIndex = 68;
            this.groupBoxSFPLimits.TabStop = false;
            this.groupBoxSFPLimits.Text = "SFP Alarm Limits Setup";
            // 
            // btn_ShowSFPInfo
            // 
            this.btn_ShowSFPInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ShowSFPInfo.Location = new System.Drawing.Point(6, 343);
            this.btn_ShowSFPInfo.Name = "btn_ShowSFPInfo";
            this.btn_ShowSFPInfo.Size = new System.Drawing.Size(109, 23);
            this.btn_ShowSFPInfo.TabIndex = 69;
            this.btn_ShowSFPInfo.Text = "Show SFP Info";
            this.btn_ShowSFPInfo.Click += new System.EventHandler(this.btn_ShowSFPInfo_Click);
            // 
            // TabPage_SFPLimits
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxSFPLimits);
            this.Name = "TabPage_SFPLimits";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(608, 612);
            this.groupBoxSFPLimits.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Masters

        /// <summary>
        /// Checks or unchecks every master on the page and returns how many items changed. The base
        /// helper handles controls outside the grid; grid checkboxes in columns 3, 5 and 8 are then
        /// set only when the group box is enabled, and each one that actually changes adds one to
        /// the return value and moves the master count by one. Cells in those columns that are not
        /// checkboxes, as in the non-master layout, are skipped.
        /// </summary>
        public override int Master_CheckAll(bool bCheck)
        {
            int o = CheckUnCheckAllMasters(this.Controls, bCheck);

            int numCks = this.GetNumCheckedMasters();

            // Insertar los valores correspondientes en la grid
            int[] col = new int[3] { 3, 5, 8 };

            // Check all in grid
            if (this.groupBoxSFPLimits.Enabled)
            {
                for (int r = 1; r < this.gridSFPLimits.RowsCount; r++)
                {
                    for (int c = 0; c < col.Length; c++)
                    {
                        if (this.gridSFPLimits[r, col[c]] is SourceGrid.Cells.CheckBox && (bool)this.gridSFPLimits[r, col[c]].Value != bCheck)
                        {
                            this.gridSFPLimits[r, col[c]].Value = bCheck;
                            o += 1;

                            numCks = bCheck ? numCks + 1 : numCks - 1;
                        }
                    }
                }
            }

            this.SetNumCheckedMasters(numCks);

            return o;
        }

        /// <summary>
        /// Adds the checked master checkboxes inside the grid when the collection being counted
        /// belongs to this page's group box, matched by control name.
        /// </summary>
        public override int GetCheckedEnabledMasters(Control.ControlCollection controls)
        {
            int checkedEnabledMasters = base.GetCheckedEnabledMasters(controls);
            if (controls.Owner is GroupBox && controls.Owner.Name == this.groupBoxSFPLimits.Name)
            {
                checkedEnabledMasters += GetCheckedMasterInsideGrid(this.gridSFPLimits);
            }

            return checkedEnabledMasters;
        }

        #endregion

        /// <summary>
        /// Converts a stored power value to whole-number dB text by dividing by 1000 and taking
        /// 10·log10. For example 1000 gives 10·log10(1) = "0", 100 gives "-10", and 500 gives
        /// -3.01, shown as "-3". Zero returns an empty string instead of calling log.
        /// </summary>
        private static string GetDbmValue(double value)
        {
            if (value == 0) return String.Empty;

            return (10 * Math.Log10(value / 1000)).ToString("0");
        }

        #region Controllers

        /// <summary>
        /// Grid controller shared by the Tx and Rx power cells that edits a value through the
        /// SFPAlarmEntry dialog.
        /// </summary>
        class CellPowerClickEvent : ControllerBase
        {
            public override void OnClick(CellContext sender, EventArgs e)
            {
                base.OnClick(sender, e);

                SFPAlarmEntry sfpAlarmEntry = new SFPAlarmEntry();
                // The dialog is pre-filled with the cell's current value as text.
                sfpAlarmEntry.nb_uw.Text = sender.Cell.Model.ValueModel.GetValue(sender).ToString();

                if (sfpAlarmEntry.ShowDialog() == DialogResult.OK)
                {
                    // ushort.Parse throws on text that is not a whole number from 0 to 65535.
                    sender.Value = ushort.Parse(sfpAlarmEntry.nb_uw.Text);
                    // The dBm cell is assumed to be the column directly to the right, which holds
                    // for both Tx and Rx in both grid layouts.
                    CellContext dbmCell = new CellContext(sender.Grid, new Position(sender.Position.Row, sender.Position.Column + 1));
                    dbmCell.Value = sfpAlarmEntry.nb_dbm.Text;
                }
            }

            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                base.OnValueChanged(sender, e);
            }
        }

        #endregion

        #region SFP Info

        /// <summary>
        /// Opens the SFP info dialog for the ports whose capability word has both the top bit and
        /// bit 0x2000 set; 0x2000 is the same bit (8192) InitValues uses to choose grid rows.
        /// </summary>
        private void btn_ShowSFPInfo_Click(object sender, EventArgs e)
        {
            // Get all connected sfp port numbers
            ArrayList arPorts = new ArrayList();
            for (int p = 0; p < 20; p++)
            {
                if (((uint)cfg.cfg_Cap.Port_Global_Cap[p] & 0x80000000) > 0 && ((uint)cfg.cfg_Cap.Port_Global_Cap[p] & 0x2000) > 0)
                    arPorts.Add(p);
            }

            // The dialog gets the port list together with the shared cfg, the page's network
            // address and norvoNia, and is shown modally.
            StatePortSFPInfo statePortSFPInfo = new StatePortSFPInfo(ref cfg, ipAddress4Net, arPorts, ref norvoNia);
            statePortSFPInfo.ShowDialog();
        }

        #endregion
    }
}
