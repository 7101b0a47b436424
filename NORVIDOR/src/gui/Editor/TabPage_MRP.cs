/*
 * Edits the MRP section of a device configuration: the global enable, the maximum recovery time, a
 * five-instance grid (admin role, domain ID, VLAN ID and two ring ports per instance), and, when
 * the device supports it, the MRP-to-STP coupling port and mode. On load, InitGrid builds the
 * value maps and the shared combo editors. InitValues and InitMrpGridValues then copy cfg.cfg_Ext
 * into the controls, and events and master bindings are wired last. While the user edits,
 * validators compare each cell against the other enabled instances and the coupling port. On a
 * conflict they switch that instance's role to disabled and clear the shared bEditorValuesValid
 * flag. SaveValues writes the controls back to cfg, and RefreshState shows blinking error labels
 * when a device state response reports an MRP configuration error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Configuration;
using RalreTra.Application.Controls.ViewModel.User;

namespace NORVIDOR.gui.Editor
{
    /// <summary>
    /// Tab page for the MRP settings. Loading, change tracking and the master checkbox helpers come
    /// from the inherited MyTabPage members it calls.
    /// </summary>
    public class TabPage_MRP : MyTabPage
    {
        /// <summary>
        /// Master-mode counterpart of these settings. RecursiveInitMaster binds it to the master
        /// checkboxes, SaveMasterValues fills and saves it, and the constructor resets it when the
        /// device lacks MRP.
        /// </summary>
        private readonly MRPMaster Master;
        /// <summary>
        /// Computed once in the constructor from the MRP capability bit. Load, save and
        /// RefreshState all read it, and it does not change afterwards.
        /// </summary>
        private readonly bool TabDisabled;
        /// <summary>
        /// Two-way map between admin role texts and role byte values. Grid cells hold only the
        /// text, so saving and the disabled-role test convert through this map.
        /// </summary>
        private ComboBoxValues CbvAdminRoles;
        /// <summary>
        /// Two-way map between ring port texts such as "3 (name)" and port numbers. It lists only
        /// ports with the capability flag, plus port 0.
        /// </summary>
        private ComboBoxValues CbvRingPorts;
        /// <summary>
        /// Grid column indexes. The order must match ColumnsNames, because InitGrid builds the
        /// headers from that array and every cell access uses these values.
        /// </summary>
        public enum ColumnOrder
        {
            Instance = 0,
            AdminRole,
            DomainId,
            VlanId,
            RingPort1,
            RingPort2
        } ;

        /// <summary>
        /// Header texts in ColumnOrder order. The note markers refer to the explanatory labels
        /// under the grid.
        /// </summary>
        private readonly string[] ColumnsNames = { "Instance", "Admin Role", "Domain-ID [Note 1]", "VLAN-ID (Tagged) [Note 2]", "Ring Port 1 [Note 3]", "Ring Port 2 [Note 3]" };

        /// <summary>
        /// A single editor instance serves the admin role column of all five rows. Its Validating
        /// handler finds the edited row through the cell context.
        /// </summary>
        private SourceGrid.Cells.Editors.ComboBox ComboBoxAdminRole;
        /// <summary>
        /// Shared by both ring port columns of every row. The validator tells the columns apart by
        /// the position in the cell context.
        /// </summary>
        private SourceGrid.Cells.Editors.ComboBox ComboBoxRingPort;
        /// <summary>
        /// The VLAN table page, looked up again on every load. It may be null, in which case tagged
        /// MRP VLANs are not added anywhere.
        /// </summary>
        private TabPage_VLANTable TabPageVlanTable;
        /// <summary>
        /// Blinks label_errorstate. RefreshState turns it on and off together with TickBlinking2.
        /// </summary>
        private readonly TickBlinking TickBlinking;
        private readonly TickBlinking TickBlinking2;
        /// <summary>
        /// Index in comboBox_Port_Selection of the last accepted coupling port. A rejected choice
        /// is rolled back to this index.
        /// </summary>
        private int save_current_port;

        /// <summary>
        /// Attached to the instance, domain and VLAN cells so that edits to them mark the page as
        /// changed.
        /// </summary>
        private TabPageChangedController tabPageChangedController;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CheckBox cb_mrp_global_enabled;
        private MasterCheckBox master_mrp_global_enabled;
        private ComboBox comboBox_mrp_max_recovery_time;
        private MasterCheckBox master_mrp_max_recovery_time;
        private Label label_mrp_max_recovery_time;
        private GroupBox groupBox2;
        private FWFGrid gridMrpConfigTable;
        private MasterCheckBox master_mrp_configtable;
        private Button btn_MRPState;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label_errorstate;
        private Label label_errorstate2;
        private Label label4;
        private GroupBox groupBox3;
        private ComboBox comboBox_Port_Selection;
        private MasterCheckBox master_port_selection;
        private Label label_MRP_STP_Mode_Selection;
        private ComboBox comboBox_MRP_STP_Coupling_Mode;
        private MasterCheckBox master_mode_selection;
        private Label label_port_selection;
        private Label label5;

        /// <summary>
        /// cfg and norvoNia are passed by reference to the base page. The same cfg object is read
        /// and written by all methods here.
        /// </summary>
        public TabPage_MRP(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm, ref MRPMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();
            Master = master;
            // Bit 0x00001000 of Global_Cap_5 marks a device that supports MRP; without it the page
            // stays disabled and the master values are reset in Master mode.
            TabDisabled = !Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_5, 0x00001000);
            // Registers RefreshState as this page's state refresh delegate.
            delegateRefreshState = RefreshState;
            TickBlinking = new TickBlinking { Label2Blink = label_errorstate };
            TickBlinking2 = new TickBlinking { Label2Blink = label_errorstate2 };
            tabPageChangedController = new TabPageChangedController(this);

            if (TabDisabled)
                master.Reset_Values();
        }

        /// <summary>
        /// Returns false if reading the stored values throws. In that case events and master
        /// bindings stay unwired for this load.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            groupBox1.Enabled = !TabDisabled;
            groupBox2.Enabled = !TabDisabled;
            // The state button appears only in the Normal editor and is usable only with the MRP
            // capability bit.
            btn_MRPState.Visible = (EditorType == Editor.EditorTypeValues.Normal);
            btn_MRPState.Enabled = Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_5, 0x00001000);
            // The grid, values, events and master bindings are built only on the first display, so
            // returning to the tab keeps unsaved edits.
            if (!TabDisplayed)
            {
                InitGrid();
                if (!TabDisabled)
                {
                    // InitGrid runs outside this try, so only failures while filling values from
                    // cfg are caught here.
                    try
                    {
                        InitValues();
                        InitMrpGridValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                    InitEvents();
                    InitMaster();
                }
            }

            // The VLAN table page is looked up on every load through the editor's UI thread
            // delegate.
            TabPageVlanTable = (TabPage_VLANTable)editorForm.Invoke(editorForm.delegateGetTabPage, RalreTra.Controller.Resources.ResourcesGlobal.EditorTabVLANTable);

            // In client-server mode, a user who has no "MRP" editor page and is not an admin gets
            // all controls on this page disabled.
            if (RalreTra.Controller.Globals.Globals.ClientServer)
            {
                var visible = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "MRP")
                    || CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!visible)
                    this.EnableControlsToUser(this.Controls, visible);
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Fills the five instance rows from cfg.cfg_Ext. It needs the maps and editors that
        /// InitGrid creates, so it must run after it.
        /// </summary>
        private void InitMrpGridValues()
        {
            gridMrpConfigTable.RemoveAllRows();
            // Row 0 is the header, so the five instances occupy grid rows 1 to 5 and every config
            // index is displayRow - 1.
            gridMrpConfigTable.Rows.InsertRange(1, 5);

            for (var row = 0; row < 5; row++)
            {
                var displayRow = row + 1;

                // The instance cell shows the zero-based index, so instances read 0 to 4.
                // IsVlanIdInGrid reports this text, and the error messages use the same numbering.
                // Even display rows get ViewRow and odd ones ViewRowAlternate.
                var cell = new SourceGrid.Cells.Cell(row);
                    cell.View = ((displayRow % 2 == 0) ? gridMrpConfigTable.ViewRow : gridMrpConfigTable.ViewRowAlternate);
                    cell.AddController(tabPageChangedController);
                gridMrpConfigTable[displayRow, (int)ColumnOrder.Instance] = cell;
                // ComboBox AdminRole
                cell = new SourceGrid.Cells.Cell(CbvAdminRoles.getDisplayText(cfg.cfg_Ext.mrp_domain_admin_role[row]), ComboBoxAdminRole);
                    cell.View = gridMrpConfigTable.ViewRowComboBoxWhite;
                gridMrpConfigTable[displayRow, (int)ColumnOrder.AdminRole] = cell;
                // DomainId
                cell = new SourceGrid.Cells.Cell(BitConverter.ToString(new byte[] { cfg.cfg_Ext.mrp_domain_id[displayRow - 1] }).ToUpper(), typeof(string));
                    cell.View = gridMrpConfigTable.ViewCellWhite;
                    cell.Editor.Validating += EditorDomainIdValidating;
                    cell.AddController(tabPageChangedController);
                gridMrpConfigTable[displayRow, (int)ColumnOrder.DomainId] = cell;
                // Vlan-ID
                cell = new SourceGrid.Cells.Cell(cfg.cfg_Ext.mrp_vlan_id[displayRow - 1], typeof(ushort));
                    cell.View = gridMrpConfigTable.ViewCellWhite;
                    cell.Editor.Validating += EditorVlanIdValidating;
                    cell.AddController(tabPageChangedController);
                gridMrpConfigTable[displayRow, (int)ColumnOrder.VlanId] = cell;
                // ComboBox RingPort1
                cell = new SourceGrid.Cells.Cell(CbvRingPorts.getDisplayText(cfg.cfg_Ext.mrp_ring_port[displayRow - 1].mrp_ring_port[0]), ComboBoxRingPort);
                    cell.View = gridMrpConfigTable.ViewRowComboBoxWhite;
                gridMrpConfigTable[displayRow, (int)ColumnOrder.RingPort1] = cell;
                // ComboBox RingPort2
                cell = new SourceGrid.Cells.Cell(CbvRingPorts.getDisplayText(cfg.cfg_Ext.mrp_ring_port[displayRow - 1].mrp_ring_port[1]), ComboBoxRingPort);
                    cell.View = gridMrpConfigTable.ViewRowComboBoxWhite;
                gridMrpConfigTable[displayRow, (int)ColumnOrder.RingPort2] = cell;
            }
        }

        /// <summary>
        /// Copies the global settings into their controls. The coupling controls are set up only
        /// when the coupling capability bit is present.
        /// </summary>
        private void InitValues()
        {
            this.cb_mrp_global_enabled.Checked = cfg.cfg_Ext.mrp_global_enabled == 1;

            // comboBox_mrp_max_recovery_time
            var comboBoxMrpMaxRecoveryTime = new ComboBoxDataTableObject("mrp_max_recovery_time", ref this.comboBox_mrp_max_recovery_time);
            comboBoxMrpMaxRecoveryTime.AddValue("500 ms", 0);
            comboBoxMrpMaxRecoveryTime.AddValue("200 ms", 1);
            this.comboBox_mrp_max_recovery_time.SelectedValue = cfg.cfg_Ext.mrp_max_recovery_time;

            
            // Bit 0x00002000 of Global_Cap_10 enables MRP to STP coupling; the coupling group box
            // stays disabled without it.
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 0x00002000))
            {
                // The Value column is typed byte, so SelectedValue yields the port number that
                // SaveValues and the change handler convert.
                var table = new DataTable("Port_Selection");
                table.Columns.Add("Text");
                table.Columns.Add("Value", typeof(byte));
                table.Rows.Add("Disabled", (byte)0);

                // Port 0 is left out here because the "Disabled" row already takes index 0.
                for (var value = 1; value < 20; value++)
                {
                    if (((uint)(cfg.cfg_Cap.Port_Global_Cap[value]) & ((uint)0x80000000)) == ((uint)0x80000000))
                    {
                        // Uses the same "n (name)" form as the ring port texts in InitGrid.
                        // RingPortValidating compares the two by text, so changing either format
                        // breaks that check.
                        string portLabel = value + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[value].Name) + ")";
                        table.Rows.Add(portLabel, (byte)value);
                    }
                }
                comboBox_Port_Selection.DataSource = table;
                comboBox_Port_Selection.DisplayMember = "Text";
                comboBox_Port_Selection.ValueMember = "Value";
                // The stored coupling port is a port number and is selected by its value, so
                // ports missing the 0x80000000 capability check do not shift the selection.
                comboBox_Port_Selection.SelectedValue = cfg.cfg_Ext.mrp_to_stp_coupling_port;
                groupBox3.Enabled = true;
                // The last accepted index is kept so a rejected selection in
                // ComboBoxPortSelectionIndexChanged can be rolled back to it.
                save_current_port = comboBox_Port_Selection.SelectedIndex;

                // Mode rows carry no Value. The mode is stored and restored by index: 0 is
                // disabled, 1 uses function input 1, and 2 uses alarm M1.
                var table2 = new DataTable("MRP_STP_Mode_Selection");
                table2.Columns.Add("Text");
                table2.Columns.Add("Value", typeof(byte));
                table2.Rows.Add("Disabled");
                table2.Rows.Add("Use Function Input 1 as failure input");
                table2.Rows.Add("Use Alarm M1 as failure input");
                comboBox_MRP_STP_Coupling_Mode.DataSource = table2;
                comboBox_MRP_STP_Coupling_Mode.DisplayMember = "Text";
                comboBox_MRP_STP_Coupling_Mode.ValueMember = "Value";
                // A stored mode above 2 makes this assignment throw. MyTabPage_Load catches that
                // and reports the init error.
                comboBox_MRP_STP_Coupling_Mode.SelectedIndex = cfg.cfg_Ext.mrp_to_stp_coupling_mode;
            }
        }

        /// <summary>
        /// Runs after the values are filled, so setting the initial selections raises no validation
        /// or change events.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
            // Wired here rather than in InitValues, so the stored coupling port is not rechecked
            // or written back while the combo is being filled.
            comboBox_Port_Selection.SelectedIndexChanged += new EventHandler(ComboBoxPortSelectionIndexChanged);
        }

        /// <summary>
        /// Master bindings exist only in the Master editor; in the Normal editor this does nothing.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                RecursiveInitMaster(this.Controls, this.Master);
        }

        /// <summary>
        /// Collects the master checkbox states into Master first, then lets Master persist them.
        /// </summary>
        private void SaveMasterValues()
        {
            this.RecursiveSaveMasterValues(this.Controls, this.Master);
            this.Master.Save_Values();
        }

        /// <summary>
        /// Writes the edited values into cfg.cfg_Ext. The grid is read by display text, which is
        /// mapped back to bytes through the value maps.
        /// </summary>
        public override void SaveValues()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
                SaveMasterValues();

            // Master values are saved first so Master mode stores them even when the device lacks
            // MRP support.
            if (TabDisabled)
                return;

            if (cb_mrp_global_enabled.Checked)
                cfg.cfg_Ext.mrp_global_enabled = 1;
            else
                cfg.cfg_Ext.mrp_global_enabled = 0;

            cfg.cfg_Ext.mrp_max_recovery_time = (byte)comboBox_mrp_max_recovery_time.SelectedValue;

            // Grid row i + 1 holds instance i, matching the layout built in InitMrpGridValues.
            for (var i = 0; i < 5; i++)
            {
                cfg.cfg_Ext.mrp_domain_admin_role[i] = CbvAdminRoles.getValue(gridMrpConfigTable[i + 1, (int)ColumnOrder.AdminRole].Value.ToString());
                // A domain ID cell that does not parse as hex is stored as 255.
                if (!byte.TryParse(gridMrpConfigTable[i + 1, (int)ColumnOrder.DomainId].Value.ToString(), NumberStyles.HexNumber, null, out cfg.cfg_Ext.mrp_domain_id[i]))
                    cfg.cfg_Ext.mrp_domain_id[i] = 255;
                // The VLAN cell is typed ushort, so the value unboxes directly.
                cfg.cfg_Ext.mrp_vlan_id[i] = (ushort)gridMrpConfigTable[i + 1, (int)ColumnOrder.VlanId].Value;
                // The port pair is read from cfg, both elements are replaced, and the pair is
                // assigned back to the same instance slot.
                mrp_ring_port_t mrpRingPort = cfg.cfg_Ext.mrp_ring_port[i];
                    mrpRingPort.mrp_ring_port[0] = CbvRingPorts.getValue(gridMrpConfigTable[i + 1, (int)ColumnOrder.RingPort1].Value.ToString());
                    mrpRingPort.mrp_ring_port[1] = CbvRingPorts.getValue(gridMrpConfigTable[i + 1, (int)ColumnOrder.RingPort2].Value.ToString());
                cfg.cfg_Ext.mrp_ring_port[i] = mrpRingPort;
            }
            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 0x00002000))
            {
                // Coupling port is saved as its port value and mode as a combo index, mirroring
                // how InitValues restores them.
                cfg.cfg_Ext.mrp_to_stp_coupling_port = Convert.ToByte(comboBox_Port_Selection.SelectedValue);
                cfg.cfg_Ext.mrp_to_stp_coupling_mode = (byte)(comboBox_MRP_STP_Coupling_Mode.SelectedIndex);
            }
        }

        /// <summary>
        /// Builds the role and ring port maps, their shared grid editors, and the grid header. It
        /// runs on first load even when the tab is disabled.
        /// </summary>
        private void InitGrid()
        {
            CbvAdminRoles = new ComboBoxValues();
                CbvAdminRoles.Add("Disabled", 0);
                CbvAdminRoles.Add("MANAGER", 1);

                // Role value 3 exists only when bit 3 of Global_Cap_8 is set; it is listed before
                // CLIENT, so display order differs from value order.
                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_8, 1 << 3))
                    CbvAdminRoles.Add("MANAGER (with Ring Port 1 Priority)", 3);

                CbvAdminRoles.Add("CLIENT", 2);
            // The editor lists the map's texts in insertion order. With bit 3 set, the list is
            // Disabled, MANAGER, MANAGER (with Ring Port 1 Priority), CLIENT.
            ComboBoxAdminRole = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvAdminRoles.getDisplayText(), true);
                ComboBoxAdminRole.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.F2Key;
                // DropDownList stops free typing, so only texts known to the map reach getValue.
                ComboBoxAdminRole.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                // Validating runs the conflict checks when a role changes. Validated marks the
                // page as changed, because combo cells carry no change controller.
                ComboBoxAdminRole.Validating += ComboBoxAdminRoleValidating;
                ComboBoxAdminRole.Validated += ComboBoxValidated;

            CbvRingPorts = new ComboBoxValues();

            // Ports 0 to 19 are scanned. Port 0, when flagged, becomes the "not configured" entry
            // with value 0.
            for (int i = 0; i < 20; i++)
            {
                // Only ports flagged with 0x80000000 become ring port choices; port 0 is shown as
                // not configured and stands for no port.
                if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[i], 0x80000000))
                {
                    // For example, port 3 named "X1" gives "3 (X1)". Port 0 uses the resource text
                    // for not configured instead of a port name.
                    var portName = i > 0
                                    ? string.Format("{0} ({1})", i, Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name))
                                    : string.Format("{0} ({1})", i, RalreTra.Controller.Resources.ResourcesGlobal.Text_Not_Configured);
                    CbvRingPorts.Add(portName, (byte)i);
                }
            }
            ComboBoxRingPort = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvRingPorts.getDisplayText(), true);
                ComboBoxRingPort.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.F2Key;
                ComboBoxRingPort.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                // 206 pixels fixes the drop-down height of the ring port list.
                ComboBoxRingPort.Control.DropDownHeight = 206;
                ComboBoxRingPort.Validating += ComboBoxRingPortValidating;
                ComboBoxRingPort.Validated += ComboBoxValidated;

            // Row 0 becomes the header row built from ColumnsNames, and selection is limited to
            // one whole row.
            gridMrpConfigTable.InitGrid(ColumnsNames);
            gridMrpConfigTable.SelectionMode = SourceGrid.GridSelectionMode.Row;
            gridMrpConfigTable.Selection.EnableMultiSelection = false;
            gridMrpConfigTable.Rows[0].Height = 29; // headerHeight
        }

        /// <summary>
        /// Never cancels the edit. On a conflict, one of the called checks replaces this row's role
        /// cell with the disabled role and shows the reason.
        /// </summary>
        private void ComboBoxAdminRoleValidating(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            // Each validation starts as valid; any failing check below sets the flag to false.
            bEditorValuesValid = true;
            // Choosing disabled never conflicts with anything, so no further checks run.
            var disabled = CbvAdminRoles.getDisplayText(0); // "Disabled"

            if ((string)e.NewValue == disabled)
                return;

            // Switching a role away from disabled re-checks domain, VLAN and both ring ports,
            // because those cells were only checked against other enabled rows while this row was
            // disabled. Each failing check already resets the role to disabled and shows its
            // message, so the first failure ends the chain.
            var domainIdOk = DomainIdValidating(gridMrpConfigTable[e.CellContext.Position.Row, (int)ColumnOrder.DomainId].Value.ToString(), e.CellContext.Position.Row, (int)ColumnOrder.DomainId, false);
            if (!domainIdOk)
                return;

            var vlanId = (ushort)(gridMrpConfigTable[e.CellContext.Position.Row, (int)ColumnOrder.VlanId].Value);
            var vlanIdOk = VlanIdValidating(vlanId, vlanId.ToString(), e.CellContext.Position.Row, (int)ColumnOrder.VlanId, false);
            if (!vlanIdOk)
                return;

            var displayedText = gridMrpConfigTable[e.CellContext.Position.Row, (int)ColumnOrder.RingPort1].Value.ToString();
            var rp1ValidationOk = RingPortValidating(displayedText, e.CellContext.Position.Row, (int)ColumnOrder.RingPort1, (int)ColumnOrder.RingPort1, false);
            if (!rp1ValidationOk)
                return;

            // Ring port 1's value is checked against ring port 2 of the same row, then ring port
            // 2's value against both columns below, so enabling a role rejects an instance whose
            // two ring ports are equal.
            var rp2ValidationOk = RingPortValidating(displayedText, e.CellContext.Position.Row, (int)ColumnOrder.RingPort2, (int)ColumnOrder.RingPort1, false);
            if (!rp2ValidationOk)
                return;

            // The same pair of checks is repeated with ring port 2's text: against column 1 of
            // every row, then against column 2 of the other rows.
            displayedText = gridMrpConfigTable[e.CellContext.Position.Row, (int)ColumnOrder.RingPort2].Value.ToString();
            rp1ValidationOk = RingPortValidating(displayedText, e.CellContext.Position.Row, (int)ColumnOrder.RingPort1, (int)ColumnOrder.RingPort2, false);
            if (!rp1ValidationOk)
                return;

            // Nothing follows this last check, so its result is not needed.
            RingPortValidating(displayedText, e.CellContext.Position.Row, (int)ColumnOrder.RingPort2, (int)ColumnOrder.RingPort2, false);
        }

        /// <summary>
        /// col is the column searched and ownCol is the column of the value being checked; only the
        /// cell at both this row and ownCol is skipped. It returns false after disabling the row's
        /// role and showing a message. For example, row 2 checking ring port 1 text against col
        /// RingPort2 also compares row 2's own ring port 2.
        /// </summary>
        private bool RingPortValidating(string displayedText, int row, int col, int ownCol, bool validateAdminRole)
        {
            try
            {
                // Port value 0 is the not configured entry and may be shared by any number of
                // instances, so only values above 0 are checked for duplicates.
                if (CbvRingPorts.getValue(displayedText) > 0)
                {
                    // index is the zero-based instance number of the first conflicting row, and it
                    // is shown in the message.
                    var index = IsDisplayedTextUsedInColumn(displayedText, row, col, ownCol, validateAdminRole);
                    if (index != -1)
                    {
                        DisableAdminRole(row);
                        gridMrpConfigTable.RefreshGrid();
                        MessageBoxes.ShowError(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorRingPortUsed, index));
                        bEditorValuesValid = false;
                        return false;
                    }
                }
                // This check runs whether or not a duplicate search was done above, so a port-0
                // text is still compared with the coupling combo's text.
                if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 0x00002000))
                {
                    // The coupling combo shows the same "n (name)" text that ring port cells use,
                    // so comparing display text detects a ring port that is already the coupling
                    // port.
                    if (this.comboBox_Port_Selection.Text == displayedText)
                    {
                        IsDisplayedTextUsedInColumn(displayedText, row, col, ownCol, validateAdminRole);
                        DisableAdminRole(row);
                        gridMrpConfigTable.RefreshGrid();
                        MessageBoxes.ShowError("This port is allready used as MRP to STP coupling port. Instance has been disabled");
                        bEditorValuesValid = false;
                        return false;
                    }
                }
            }
            catch
            { }
            return true;
        }

        /// <summary>
        /// Domain IDs are compared as their displayed hex text. col is passed as its own column, so
        /// only this row's own cell is skipped.
        /// </summary>
        private bool DomainIdValidating(string displayedText, int row, int col, bool validateAdminRole)
        {
            var index = IsDisplayedTextUsedInColumn(displayedText, row, col, col, validateAdminRole);
            if (index != -1)
            {
                DisableAdminRole(row);
                gridMrpConfigTable.RefreshGrid();
                MessageBoxes.ShowError(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorDomainIdUsed, index));
                bEditorValuesValid = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Duplicates are found by comparing decimal text with the cells' text. For example, VLAN
        /// 100 matches a cell whose value prints as "100".
        /// </summary>
        private bool VlanIdValidating(ushort vlanid, string displayedText, int row, int col, bool validateAdminRole)
        {
            // VLAN 0 means untagged, so several instances may share it and it is never added to
            // the VLAN table.
            if (vlanid == 0)
                return true;

            var index = IsDisplayedTextUsedInColumn(displayedText, row, col, col, validateAdminRole);
            if (index != -1)
            {
                DisableAdminRole(row);
                gridMrpConfigTable.RefreshGrid();
                MessageBoxes.ShowError(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorVlanIdUsed, index));
                bEditorValuesValid = false;
                return false;
            }
            if (vlanid != 0)
            {
                // Without a VLAN table page, or when that page has no table, a tagged ID is
                // accepted without being added there.
                if (TabPageVlanTable != null)
                {
                    if (TabPageVlanTable.bHasVlanTable)
                    {
                        // A tagged MRP VLAN has to exist in the VLAN table page; when it cannot be
                        // added there the instance is disabled.
                        if (!TabPageVlanTable.AddVLANIdInTable(vlanid.ToString(), false))
                        {
                            DisableAdminRole(row);
                            gridMrpConfigTable.RefreshGrid();
                            bEditorValuesValid = false;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each accepted choice is written straight to cfg and remembered as the rollback index. A
        /// rejected choice shows a message and restores the previous index.
        /// </summary>
        private void ComboBoxPortSelectionIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Disabled" and is always accepted; any real port first requires spanning
            // tree to be globally off and then must not be a ring port of any instance.
            if (this.comboBox_Port_Selection.SelectedIndex != 0)
            {
                //Port can not be chosen if STP is Enabled
                bool NoError = false;
                // The spanning tree state is read from the configuration object, not from a
                // control on this page.
                if (cfg.cfg_Ext.STP_Bridge.Enable_state == 1)
                {
                    MessageBoxes.ShowError("Spanning Tree must be globally disabled for this switch");
                    // Setting SelectedIndex here raises this handler again with the earlier index,
                    // which is accepted because it already passed or is 0.
                    this.comboBox_Port_Selection.SelectedIndex = save_current_port;
                    // Setting NoError here marks the choice as rejected. That skips the ring port
                    // scan and the commit below.
                    NoError = true;
                }
                //Port can not be chosen when used by MRP
                if (!NoError)
                {
                    // All five instances are scanned whatever their role. For example, choosing
                    // port 4 while any row has "4 (name)" as a ring port is rejected.
                    for (var i = 0; i < 5; i++)
                    {
                        //MRP Port Selection
                        if ((Convert.ToByte(this.comboBox_Port_Selection.SelectedValue) == (CbvRingPorts.getValue(gridMrpConfigTable[i + 1, (int)ColumnOrder.RingPort1].Value.ToString())))
                            || (Convert.ToByte(this.comboBox_Port_Selection.SelectedValue) == (CbvRingPorts.getValue(gridMrpConfigTable[i + 1, (int)ColumnOrder.RingPort2].Value.ToString()))))
                        {
                            MessageBoxes.ShowError("This port is allready used as MRP ring port");
                            this.comboBox_Port_Selection.SelectedIndex = save_current_port;
                            NoError = true;
                            break;
                        }

                    }
                }
                if (!NoError)
                {
                    save_current_port = this.comboBox_Port_Selection.SelectedIndex;
                    // The coupling port is written to the config immediately, not only on
                    // SaveValues, so ring port validation sees the current choice.
                    cfg.cfg_Ext.mrp_to_stp_coupling_port = Convert.ToByte(comboBox_Port_Selection.SelectedValue);
                }

            }
            else
            {
                // Choosing "Disabled" stores its value 0 and makes index 0 the rollback point.
                cfg.cfg_Ext.mrp_to_stp_coupling_port = Convert.ToByte(comboBox_Port_Selection.SelectedValue);
                save_current_port = this.comboBox_Port_Selection.SelectedIndex;
            }
        }

        /// <summary>
        /// Unlike the role handler, a conflict here both disables the instance and cancels the
        /// edit, so the previous port text stays in the cell.
        /// </summary>
        private void ComboBoxRingPortValidating(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            bEditorValuesValid = true;

            // A disabled instance is not checked for conflicts; the check runs when its role is
            // switched on.
            if (CheckIfAdminRoleIsDisabled(e.CellContext.Position.Row))
                return;

            // The new value is checked against both ring port columns; passing the edited column
            // as ownCol skips only that same cell, so the other port of the same row is still
            // compared.
            var rp1ValidationOk = RingPortValidating((string)e.NewValue, e.CellContext.Position.Row, (int)ColumnOrder.RingPort1, e.CellContext.Position.Column, true);
            if (!rp1ValidationOk)
            {
                e.Cancel = true;
                return;
            }

            var rp2ValidationOk = RingPortValidating((string)e.NewValue, e.CellContext.Position.Row, (int)ColumnOrder.RingPort2, e.CellContext.Position.Column, true);
            if (!rp2ValidationOk)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Replaces the role cell with a fresh cell holding the disabled text and the shared role
        /// editor, built as in InitMrpGridValues. Callers refresh the grid afterwards.
        /// </summary>
        private void DisableAdminRole(int row)
        {
            var cell = new SourceGrid.Cells.Cell(CbvAdminRoles.getDisplayText(0) /* disabled = 0 */, ComboBoxAdminRole);
                cell.View = gridMrpConfigTable.ViewRowComboBoxWhite;
            gridMrpConfigTable[row, (int)ColumnOrder.AdminRole] = cell;
        }

        /// <summary>
        /// Maps the cell's role text back to its byte value; value 0 is the disabled role.
        /// </summary>
        private bool CheckIfAdminRoleIsDisabled(int row)
        {
            return CbvAdminRoles.getValue(gridMrpConfigTable[row, (int)ColumnOrder.AdminRole].Value.ToString()) == 0; // disabled
        }

        /// <summary>
        /// Forwards combo edits to the inherited TabPageChanged, because role and ring port cells
        /// have no change controller attached.
        /// </summary>
        private void ComboBoxValidated(object sender, SourceGrid.CellContextEventArgs e)
        {
            TabPageChanged(sender, e);
        }

        /// <summary>
        /// Checks format and range first, and the duplicates among enabled instances second. Only
        /// the format and range step cancels the edit.
        /// </summary>
        private void EditorDomainIdValidating(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            bEditorValuesValid = true;

            // An earlier cancellation or a value of another type ends the check here.
            if (e.Cancel || !(e.NewValue is string))
                return;

            // The text is upper-cased before parsing and comparing, so "a1" is stored and compared
            // as "A1", the same form the grid shows.
            e.NewValue = e.NewValue.ToString().ToUpper();

            byte domainId;
            // A parsed byte cannot exceed 255, so only 0 ("00") is rejected by the range test.
            if (!byte.TryParse(e.NewValue.ToString(), NumberStyles.HexNumber, null, out domainId) || (domainId < 1) || (domainId > 255))
            {
                // The allowed range is shown in the message as "01" to "FF", using the same
                // formatting as the grid cells.
                MessageBoxes.ShowEntryError(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongValueRangeWithPrefix, "Domain-ID", BitConverter.ToString(new byte[] { 1 }), BitConverter.ToString(new byte[] { 255 })));
                bEditorValuesValid = false;
                e.Cancel = true;
                return;
            }

            // Range errors are reported for disabled instances too, but duplicate checks run only
            // for enabled ones.
            if (CheckIfAdminRoleIsDisabled(e.CellContext.Position.Row))
                return;

            // The result is not used. On a duplicate, DomainIdValidating has already disabled the
            // role and shown the message, and the edit itself is kept.
            DomainIdValidating(e.NewValue.ToString(), e.CellContext.Position.Row, e.CellContext.Position.Column, true);
        }

        private void EditorVlanIdValidating(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            bEditorValuesValid = true;

            // Only ushort input is checked; anything else leaves the edit untouched.
            if (e.Cancel || !(e.NewValue is ushort))
                return;

            // A ushort is never below 0; only values above 4095 are rejected.
            if (((ushort)e.NewValue < 0) || ((ushort)e.NewValue > 4095))
            {
                MessageBoxes.ShowEntryError(string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorWrongValueVLANid, 0, 4095));
                bEditorValuesValid = false;
                e.Cancel = true;
                return;
            }

            if (CheckIfAdminRoleIsDisabled(e.CellContext.Position.Row))
                return;

            var vlanid = (ushort)e.NewValue;
            string displayedText = e.NewValue.ToString();
            var validateAdminRole = true;

            // As with domain IDs, a duplicate or a VLAN table failure disables the role without
            // cancelling the edit.
            VlanIdValidating(vlanid, displayedText, e.CellContext.Position.Row, e.CellContext.Position.Column, validateAdminRole);
        }

        /// <summary>
        /// Returns the zero-based instance index of the first matching row, or -1. It scans grid
        /// rows 1 to 5. For example, with row 2, column RingPort2 and ownColumn RingPort1, row 2
        /// itself is compared too; if enabled row 4 holds the same text, it returns 3.
        /// </summary>
        private int IsDisplayedTextUsedInColumn(string displayedText, int row, int column, int ownColumn, bool validateAdminRole)
        {
            for (var i = 1; i < gridMrpConfigTable.RowsCount; i++)
            {
                // A cell is skipped only when it is the same row and the same column as the value
                // being checked; when column differs from ownColumn, the own row's other port
                // column is still compared, which is how ring port 1 and ring port 2 of one
                // instance are kept distinct.
                if (i != row || column != ownColumn)
                {
                    // With validateAdminRole false the row being validated is compared even while
                    // its role still reads disabled, because the role is only being switched on;
                    // other rows count only when their role is not disabled.
                    if (!validateAdminRole && i == row || !CheckIfAdminRoleIsDisabled(i))
                    {
                        if (gridMrpConfigTable[i, column].Value.ToString() == displayedText)
                            return i - 1 /* minus ownRow*/;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Scans all rows, disabled or not, and reports the first instance whose VLAN equals id.
        /// whereFound gets that row's instance text, or an empty string when there is no match.
        /// </summary>
        internal bool IsVlanIdInGrid(ushort id, out string whereFound)
        {
            for (var i = 1; i < gridMrpConfigTable.RowsCount; i++)
            {
                // The type check skips cells whose value is not a ushort, such as an empty grid
                // before initialization.
                if (gridMrpConfigTable[i, (int)ColumnOrder.VlanId].Value is ushort)
                {
                    if ((ushort)gridMrpConfigTable[i, (int)ColumnOrder.VlanId].Value == id)
                    {
                        whereFound = gridMrpConfigTable[i, (int)ColumnOrder.Instance].Value.ToString();
                        return true;
                    }
                }
            }
            whereFound = "";
            return false;
        }

        #region Buttons
        /// <summary>
        /// Opens a modal state dialog configured for the MRP state request and response types,
        /// using the page's configuration, address and connection objects.
        /// </summary>
        private void BtnMRPStateClick(object sender, EventArgs e)
        {
            var state = new State(ref cfg, ipAddress4Net, ref norvoNia) {
                Title = "Media Ring Redundany",
                RequestType = UDP_Request.request_type_Type.REQUEST_MRP_STATE,
                ResponseType = UDP_Request.response_type_Type.RESPONSE_MRP_STATE };

            state.ShowDialog();
        }
        #endregion

        #region RefreshState
        /// <summary>
        /// Hides both error labels when the tab is disabled or there is no first response.
        /// Otherwise visibility and blinking follow the error flag.
        /// </summary>
        private void RefreshState(List<object> responses)
        {
            // A missing or empty first response hides the error labels; responses[0] is indexed
            // only after the null check, so an empty list is not handled here.
            var response = (responses != null && responses[0] != null);
            if (TabDisabled || (!response))
            {
                label_errorstate.Visible = false;
                label_errorstate2.Visible = false;
                return;
            }

            // A first response of another type makes this cast throw.
            var response1 = (UDP_Response_State)responses[0];
            if (responses.Count > 1 && responses[1] != null)
            {
                var response2 = (UDP_Response_State_2_t)responses[1];
            }

            // Both labels and their blinking follow the MRP configuration error flag of the state
            // response.
            var isError = Checks.IsInBit((uint)response1.status_flags, (uint)Status_Flags_Mask.MRP_ConfigurationError);
            label_errorstate.Visible = isError;
            label_errorstate2.Visible = isError;
            TickBlinking.EnableBlinking = isError;
            TickBlinking2.EnableBlinking = isError;
        }
        #endregion

        /// <summary>
        /// Disposes the component container only on an explicit dispose; the base class then
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the page's controls. The coupling group box starts disabled, and
        /// the master checkboxes and error labels start hidden until code enables or shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.comboBox_mrp_max_recovery_time = new ComboBox();
            this.master_mrp_max_recovery_time = new MasterCheckBox();
            this.label_mrp_max_recovery_time = new Label();
            this.cb_mrp_global_enabled = new CheckBox();
            this.master_mrp_global_enabled = new MasterCheckBox();
            this.groupBox2 = new GroupBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.gridMrpConfigTable = new FWFGrid();
            this.master_mrp_configtable = new MasterCheckBox();
            this.btn_MRPState = new Button();
            this.label_errorstate = new Label();
            this.label_errorstate2 = new Label();
            this.groupBox3 = new GroupBox();
            this.comboBox_MRP_STP_Coupling_Mode = new ComboBox();
            this.comboBox_Port_Selection = new ComboBox();
            this.label5 = new Label();
            this.master_mode_selection = new MasterCheckBox();
            this.label_port_selection = new Label();
            this.label_MRP_STP_Mode_Selection = new Label();
            this.master_port_selection = new MasterCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox_mrp_max_recovery_time);
            this.groupBox1.Controls.Add(this.master_mrp_max_recovery_time);
            this.groupBox1.Controls.Add(this.label_mrp_max_recovery_time);
            this.groupBox1.Controls.Add(this.cb_mrp_global_enabled);
            this.groupBox1.Controls.Add(this.master_mrp_global_enabled);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(731, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Media Ring Redundancy - Global Setup";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(223, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(436, 13);
            this.label4.TabIndex = 60;
            this.label4.Text = "(Firmware versions prior to V5.04A require a memory card with MRP license to enable MRP)";
            // 
            // comboBox_mrp_max_recovery_time
            // 
            this.comboBox_mrp_max_recovery_time.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_mrp_max_recovery_time.Location = new Point(188, 52);
            this.comboBox_mrp_max_recovery_time.Name = "comboBox_mrp_max_recovery_time";
            this.comboBox_mrp_max_recovery_time.Size = new Size(108, 21);
            this.comboBox_mrp_max_recovery_time.TabIndex = 1;
            // 
            // master_mrp_max_recovery_time
            // 
            this.master_mrp_max_recovery_time.BackColor = SystemColors.Control;
            this.master_mrp_max_recovery_time.FlatStyle = FlatStyle.Flat;
            this.master_mrp_max_recovery_time.Location = new Point(9, 49);
            this.master_mrp_max_recovery_time.Name = "master_mrp_max_recovery_time";
            this.master_mrp_max_recovery_time.Size = new Size(16, 24);
            this.master_mrp_max_recovery_time.TabIndex = 59;
            this.master_mrp_max_recovery_time.UseVisualStyleBackColor = false;
            this.master_mrp_max_recovery_time.Visible = false;
            // 
            // label_mrp_max_recovery_time
            // 
            this.label_mrp_max_recovery_time.Location = new Point(38, 50);
            this.label_mrp_max_recovery_time.Name = "label_mrp_max_recovery_time";
            this.label_mrp_max_recovery_time.Size = new Size(130, 23);
            this.label_mrp_max_recovery_time.TabIndex = 58;
            this.label_mrp_max_recovery_time.Text = "Max. Recovery Time:";
            this.label_mrp_max_recovery_time.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cb_mrp_global_enabled
            // 
            this.cb_mrp_global_enabled.CheckAlign = ContentAlignment.MiddleRight;
            this.cb_mrp_global_enabled.Location = new Point(36, 19);
            this.cb_mrp_global_enabled.Name = "cb_mrp_global_enabled";
            this.cb_mrp_global_enabled.Size = new Size(169, 24);
            this.cb_mrp_global_enabled.TabIndex = 0;
            this.cb_mrp_global_enabled.Text = "MRP global enable:";
            // 
            // master_mrp_global_enabled
            // 
            this.master_mrp_global_enabled.BackColor = SystemColors.Control;
            this.master_mrp_global_enabled.FlatStyle = FlatStyle.Flat;
            this.master_mrp_global_enabled.Location = new Point(9, 19);
            this.master_mrp_global_enabled.Name = "master_mrp_global_enabled";
            this.master_mrp_global_enabled.Size = new Size(16, 24);
            this.master_mrp_global_enabled.TabIndex = 40;
            this.master_mrp_global_enabled.UseVisualStyleBackColor = false;
            this.master_mrp_global_enabled.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.gridMrpConfigTable);
            this.groupBox2.Controls.Add(this.master_mrp_configtable);
            this.groupBox2.Location = new Point(8, 97);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(731, 279);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Media Ring Redundancy - Instance Setup";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(38, 253);
            this.label3.Name = "label3";
            this.label3.Size = new Size(351, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "[Note 3] Ports used for MRP will automatically disabled for Spanning Tree";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(38, 233);
            this.label2.Name = "label2";
            this.label2.Size = new Size(185, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "[Note 2] (1…4095, 0 disables Tagging)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 213);
            this.label1.Name = "label1";
            this.label1.Size = new Size(573, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "[Note 1] UUID (Universally Unique Identifier) = XXFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF with XX = Domain-ID (01…FF)";
            // 
            // gridMrpConfigTable
            // 
            this.gridMrpConfigTable.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridMrpConfigTable.DefaultEditCell = false;
            this.gridMrpConfigTable.Location = new Point(36, 19);
            this.gridMrpConfigTable.Name = "gridMrpConfigTable";
            this.gridMrpConfigTable.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMrpConfigTable.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMrpConfigTable.Size = new Size(672, 191);
            this.gridMrpConfigTable.SortedColumnName = "";
            this.gridMrpConfigTable.TabIndex = 3;
            this.gridMrpConfigTable.TabStop = true;
            this.gridMrpConfigTable.ToolTipText = "";
            // 
            // master_mrp_configtable
            // 
            this.master_mrp_configtable.BackColor = SystemColors.Control;
            this.master_mrp_configtable.FlatStyle = FlatStyle.Flat;
            this.master_mrp_configtable.Location = new Point(9, 19);
            this.master_mrp_configtable.Name = "master_mrp_configtable";
            this.master_mrp_configtable.Size = new Size(16, 24);
            this.master_mrp_configtable.TabIndex = 2;
            this.master_mrp_configtable.UseVisualStyleBackColor = false;
            this.master_mrp_configtable.Visible = false;
            // 
            // btn_MRPState
            // 
            this.btn_MRPState.Location = new Point(54, 513);
            this.btn_MRPState.Name = "btn_MRPState";
            this.btn_MRPState.Size = new Size(102, 23);
            this.btn_MRPState.TabIndex = 4;
            this.btn_MRPState.Text = "Show MRP State";
            this.btn_MRPState.UseVisualStyleBackColor = true;
            this.btn_MRPState.Click += new EventHandler(this.BtnMRPStateClick);
            // 
            // label_errorstate
            // 
            this.label_errorstate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_errorstate.ForeColor = Color.Red;
            this.label_errorstate.Location = new Point(185, 519);
            this.label_errorstate.Name = "label_errorstate";
            this.label_errorstate.Size = new Size(458, 13);
            this.label_errorstate.TabIndex = 6;
            this.label_errorstate.Text = "MRP CONFIGURATION ERROR - Press state button to show details";
            this.label_errorstate.Visible = false;
            // 
            // label_errorstate2
            // 
            this.label_errorstate2.Font = new Font("Symbol", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.label_errorstate2.ForeColor = Color.Red;
            this.label_errorstate2.Location = new Point(168, 518);
            this.label_errorstate2.Name = "label_errorstate2";
            this.label_errorstate2.Size = new Size(28, 13);
            this.label_errorstate2.TabIndex = 7;
            this.label_errorstate2.Text = "\uF0AC";
            this.label_errorstate2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_MRP_STP_Coupling_Mode);
            this.groupBox3.Controls.Add(this.comboBox_Port_Selection);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.master_mode_selection);
            this.groupBox3.Controls.Add(this.label_port_selection);
            this.groupBox3.Controls.Add(this.label_MRP_STP_Mode_Selection);
            this.groupBox3.Controls.Add(this.master_port_selection);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new Point(8, 382);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(731, 120);
            this.groupBox3.TabIndex = 61;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Media Ring Redundancy – MRP to Spanning Tree network coupling";
            // 
            // comboBox_MRP_STP_Coupling_Mode
            // 
            this.comboBox_MRP_STP_Coupling_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_MRP_STP_Coupling_Mode.Location = new Point(188, 22);
            this.comboBox_MRP_STP_Coupling_Mode.Name = "comboBox_MRP_STP_Coupling_Mode";
            this.comboBox_MRP_STP_Coupling_Mode.Size = new Size(250, 21);
            this.comboBox_MRP_STP_Coupling_Mode.TabIndex = 62;
            // 
            // comboBox_Port_Selection
            // 
            this.comboBox_Port_Selection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Port_Selection.Location = new Point(188, 60);
            this.comboBox_Port_Selection.Name = "comboBox_Port_Selection";
            this.comboBox_Port_Selection.Size = new Size(129, 21);
            this.comboBox_Port_Selection.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(38, 93);
            this.label5.Name = "label5";
            this.label5.Size = new Size(458, 13);
            this.label5.TabIndex = 65;
            this.label5.Text = "(Please read manual for detailed configuration guidelines)";
            // 
            // master_mode_selection
            // 
            this.master_mode_selection.BackColor = SystemColors.Control;
            this.master_mode_selection.FlatStyle = FlatStyle.Flat;
            this.master_mode_selection.Location = new Point(9, 22);
            this.master_mode_selection.Name = "master_mode_selection";
            this.master_mode_selection.Size = new Size(16, 24);
            this.master_mode_selection.TabIndex = 64;
            this.master_mode_selection.UseVisualStyleBackColor = false;
            this.master_mode_selection.Visible = false;
            // 
            // label_port_selection
            // 
            this.label_port_selection.Location = new Point(38, 58);
            this.label_port_selection.Name = "label_port_selection";
            this.label_port_selection.Size = new Size(150, 23);
            this.label_port_selection.TabIndex = 63;
            this.label_port_selection.Text = "MRP to STP coupling Port:";
            this.label_port_selection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_MRP_STP_Mode_Selection
            // 
            this.label_MRP_STP_Mode_Selection.Location = new Point(38, 20);
            this.label_MRP_STP_Mode_Selection.Name = "label_MRP_STP_Mode_Selection";
            this.label_MRP_STP_Mode_Selection.Size = new Size(162, 23);
            this.label_MRP_STP_Mode_Selection.TabIndex = 61;
            this.label_MRP_STP_Mode_Selection.Text = "MRP to STP coupling Mode:";
            this.label_MRP_STP_Mode_Selection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // master_port_selection
            // 
            this.master_port_selection.BackColor = SystemColors.Control;
            this.master_port_selection.FlatStyle = FlatStyle.Flat;
            this.master_port_selection.Location = new Point(9, 57);
            this.master_port_selection.Name = "master_port_selection";
            this.master_port_selection.Size = new Size(16, 24);
            this.master_port_selection.TabIndex = 40;
            this.master_port_selection.UseVisualStyleBackColor = false;
            this.master_port_selection.Visible = false;
            // 
            // TabPage_MRP
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label_errorstate);
            this.Controls.Add(this.label_errorstate2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_MRPState);
            this.Name = "TabPage_MRP";
            this.Padding = new Padding(5);
            this.Size = new Size(752, 608);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
