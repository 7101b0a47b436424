/*
 * Edits the Multiple Spanning Tree part of the device configuration: the MSTP name and revision,
 * an instance ID offset, up to eight instance slots with bridge priorities, and which VLANs each
 * instance carries. Instance IDs and priorities live in the parallel eight-entry arrays
 * mstp_instance_id and mstp_instance_priority, where 255 marks a free slot; mstp_config_table maps
 * each VLAN ID to an instance ID, with 255 meaning the CIST. Event handlers write these cfg arrays
 * directly and then rebuild the grid from them, so the grid is a view of cfg, not a separate
 * store. SaveValues only copies the name, revision and offset fields.
 */
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Resources;
using System;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using CommonServiceLocator;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_MultipleSpanningTree : NORVIDOR.gui.common.MyTabPage
    {
        /// <summary>
        /// Master-editor settings; the constructor resets them when the tab is disabled, and they
        /// are saved in Master editor mode.
        /// </summary>
        private readonly MultipleSpanningTreeMaster Master;

        /// <summary>
        /// Fixed at construction from capability bit 16 of Global_Cap_5; while true, values are not
        /// loaded, events are not wired and SaveValues leaves cfg untouched.
        /// </summary>
        private readonly bool TabDisabled;

        public enum ColumnOrder { ShowMstiStateDetails = 0, InstanceId, BridgePriority, MappedVlans, DeleteInstance }

        /// <summary>
        /// Indexed by ColumnOrder, so both must list the columns in the same order; the button
        /// cells also use these strings as captions.
        /// </summary>
        private readonly string[] ColumnsNames = new[] { "Show MSTI State Details", "Instance ID", "Bridge Priority", "Mapped VLANs", "Delete Instance" };

        private SourceGrid.Cells.Controllers.Button ButtonDeleteRowClickEvent;
        private SourceGrid.Cells.Controllers.Button ButtonShowMstiStateClickEvent;

        private NORVIDOR.common.ComboBoxValues CbvPortPriorities;
        private SourceGrid.Cells.Editors.ComboBox ComboBoxPriority;

        private const ushort MAX_VLAN_ID = 4094;
        private ushort IdMin;
        private ushort IdMax;

        /// <summary>
        /// Offset in effect when the ID range was last set; the offset Validating handler compares
        /// against it to detect a real change and restores it on cancel.
        /// </summary>
        private ushort PrevIdOffset;

        private ushort NbMstpInstanceIdOffset
        {
            get
            {
                // An empty or unparsable offset box reads as 0, so the ID arithmetic below never
                // fails on a blank field.
                ushort nb;
                if (ushort.TryParse(nb_mstp_instance_id_offset.Text, out nb))
                    return nb;
                return 0;
            }
        }

        private NORVIDOR.gui.Editor.subs.TabPageChangedController tabPageChangedController;

        public TabPage_MultipleSpanningTree(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, NORVIDOR.gui.Editor.Editor editorForm, ref RalreTra.Common.MasterConfig.MultipleSpanningTreeMaster master)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();
            Master = master;
            // When the bit test fails, the tab is disabled and the master values are reset.
            TabDisabled = !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 16);

            if (TabDisabled)
            {
                Master.Reset_Values();
            }
        }

        /// <summary>
        /// The designer label texts hold {0}/{1} placeholders; once formatted they contain no
        /// braces, so later calls leave them unchanged. Controls, values, events and master
        /// bindings are set up only on the first display.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            // possible dynamic values
            label_mstp_id_name.Text = string.Format(label_mstp_id_name.Text, 1, 32);
            label_mstp_id_revision.Text = string.Format(label_mstp_id_revision.Text, 0, 65535);

            label_vlanid_from.Text = string.Format(label_vlanid_from.Text, 1, 4094);
            label_mstp_instance_id_offset2.Text = string.Format(label_mstp_instance_id_offset2.Text, 0, 4000);

            // The state buttons open live-state dialogs, so they are shown only in the Normal
            // editor type.
            btn_ShowSTPState.Visible = EditorType == Editor.EditorTypeValues.Normal;
            btn_ShowSTPState.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 16);

            btn_ShowISTState.Visible = EditorType == Editor.EditorTypeValues.Normal;

            if (!TabDisplayed)
            {
                InitRules();
                InitGrid();

                if (!TabDisabled)
                {
                    try
                    {
                        // InitValues must run before InitMstpFields because the grid shows each
                        // instance ID plus the offset loaded here; any exception aborts the load
                        // with an error message.
                        InitValues();
                        InitMstpFields();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }

                    // Events and master bindings are wired only after values load without error,
                    // so loading itself does not raise change handlers.
                    if (TabDisplayed == false)
                    {
                        InitEvents();
                        InitMaster();
                    }
                }
                else
                {
                    tb_mstp_id_name.Text = string.Empty;
                    nb_mstp_id_revision.Text = string.Empty;
                    tb_ISTMappedVlans.Text = string.Empty;
                }
            }


            if (Globals.ClientServer)
            {
                // A user needs a device editor page with code "MultipleSpanningTree" or admin
                // rights; otherwise all controls on the tab are disabled.
                bool hasUserRights = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d=>d.Code == "MultipleSpanningTree") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!hasUserRights)
                {
                    //Disable controls
                    EnableControlsToUser(Controls, hasUserRights);
                }
            }
                


            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Derives the allowed displayed instance IDs from the offset and clears the ID entry.
        /// Example: offset 100 gives 100...350; offset 0 gives 1...250; offset 4000 gives
        /// 4000...4094. The span never exceeds 250, so displayed ID minus offset always fits in a
        /// byte.
        /// </summary>
        private void SetIdMinMax()
        {
            PrevIdOffset = NbMstpInstanceIdOffset;
            IdMin = (ushort)Math.Max((ushort)1, NbMstpInstanceIdOffset);
            IdMax = (ushort)Math.Min(4094, NbMstpInstanceIdOffset + 250);

            nb_ID.Text = string.Empty;
            nb_ID.MinValue = IdMin;
            nb_ID.MaxValue = IdMax;

            label_AddId2.Text = string.Format("({0}...{1})", IdMin, IdMax);
        }

        /// <summary>
        /// Converts a stored instance ID into the number shown to the user, e.g. stored 20 with
        /// offset 100 shows 120.
        /// </summary>
        private ushort GetIdPlusOffset(byte id)
        {
            return (ushort)(NbMstpInstanceIdOffset + id);
        }

        #region init

        /// <summary>
        /// Fills the identifier fields from cfg and then sets the instance ID range from the loaded
        /// offset.
        /// </summary>
        private void InitValues()
        {
            tb_mstp_id_name.Text = cfg.cfg_Ext.MSTP_id_name;
            nb_mstp_id_revision.Text = cfg.cfg_Ext.mstp_id_revision.ToString();
            nb_mstp_instance_id_offset.Text = cfg.cfg_Ext.mstp_instance_id_offset.ToString();
            SetIdMinMax();
        }

        /// <summary>
        /// Builds the priority combo editor, the grid button controllers and the grid columns; it
        /// runs once per tab, before any rows are added.
        /// </summary>
        private void InitGrid()
        {            
            tabPageChangedController = new TabPageChangedController(this);
            CbvPortPriorities = new ComboBoxValues();


            // Only priority enum names ending in an underscore and digits are offered; the digits
            // become the display text and the enum value the stored byte.
            var ltex2 = new Regex(@"_(\d+)$");
            foreach (STP_Bridge_Parameter_t.Priority_Values priority in
                    Enum.GetValues(typeof(STP_Bridge_Parameter_t.Priority_Values)))
            {
                var m = ltex2.Match(Enum.GetName(typeof(STP_Bridge_Parameter_t.Priority_Values), priority));
                if (m.Success)
                {
                    CbvPortPriorities.Add(m.Groups[1].ToString(), (byte)priority);
                }

            }

            // One editor instance is shared by every priority cell; the combo's selection change
            // marks the tab as changed.
            ComboBoxPriority = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvPortPriorities.getDisplayText(), true);
            ComboBoxPriority.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.F2Key;
            ((System.Windows.Forms.ComboBox)ComboBoxPriority.Control).DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxPriority.Validating += ComboBoxPriorityValidating;
            ComboBoxPriority.Validated += ComboBoxPriorityValidated;
            ((System.Windows.Forms.ComboBox)ComboBoxPriority.Control).SelectedIndexChanged += TabPageChanged;

            ButtonShowMstiStateClickEvent = new SourceGrid.Cells.Controllers.Button();
            ButtonShowMstiStateClickEvent.Executed += CellButtonShowMstiStateClick;

            ButtonDeleteRowClickEvent = new SourceGrid.Cells.Controllers.Button();
            ButtonDeleteRowClickEvent.Executed += CellButtonDeleteRowStateClick;

            gridMstpConfigTable.InitGrid(ColumnsNames, false);
            gridMstpConfigTable.SelectionMode = SourceGrid.GridSelectionMode.Row;
            gridMstpConfigTable.Selection.EnableMultiSelection = false;
            
            gridMstpConfigTable.Rows[0].Height = 29;
            gridMstpConfigTable.Columns[(int)ColumnOrder.InstanceId].Width = 70;
            gridMstpConfigTable.Columns[(int)ColumnOrder.BridgePriority].Width = 80;
            gridMstpConfigTable.Columns[(int)ColumnOrder.ShowMstiStateDetails].Width = 142;
            gridMstpConfigTable.Columns[(int)ColumnOrder.DeleteInstance].Width = 94;

            gridMstpConfigTable.Columns[(int)ColumnOrder.InstanceId].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            gridMstpConfigTable.Columns[(int)ColumnOrder.BridgePriority].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            gridMstpConfigTable.Columns[(int)ColumnOrder.ShowMstiStateDetails].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            gridMstpConfigTable.Columns[(int)ColumnOrder.DeleteInstance].AutoSizeMode = SourceGrid.AutoSizeMode.None;
        }

        /// <summary>
        /// Writes a committed priority straight into cfg: the row's InstanceId cell Tag holds the
        /// stored ID without offset, which locates the slot.
        /// </summary>
        private void ComboBoxPriorityValidated(object sender, SourceGrid.CellContextEventArgs e)
        {
            int row = e.CellContext.Position.Row;
            byte id = (byte)gridMstpConfigTable[row, (int)ColumnOrder.InstanceId].Tag;
            byte prio = CbvPortPriorities.getValue(e.CellContext.Value.ToString());
            SetPriorityById(id, prio);
        }

        /// <summary>
        /// Appends one grid row per used slot (ID not 255) in slot order, and shows the CIST's
        /// VLANs in the read-only box. Callers clear the grid first, so rows are not duplicated.
        /// </summary>
        private void InitMstpFields()
        {
            tb_ISTMappedVlans.Text = GetInstanceMemberList(255);
            for (int i = 0; i < 8; i++)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] != 255)
                {
                    int row = gridMstpConfigTable.RowsCount; 
                    gridMstpConfigTable.Rows.Insert(row);

                    // The displayed value includes the offset while the Tag keeps the raw stored
                    // ID that all lookups use.
                    SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell(cfg.cfg_Ext.mstp_instance_id[i] + NbMstpInstanceIdOffset);
                    cell.Tag = cfg.cfg_Ext.mstp_instance_id[i];
                    // Even and odd rows alternate views for striping.
                    cell.View = (row % 2 == 0) ? gridMstpConfigTable.ViewRow : gridMstpConfigTable.ViewRowAlternate;
                    cell.AddController(tabPageChangedController);
                    gridMstpConfigTable[row, (int)ColumnOrder.InstanceId] = cell;

                    cell = new SourceGrid.Cells.Cell(CbvPortPriorities.getDisplayText(cfg.cfg_Ext.mstp_instance_priority[i]), ComboBoxPriority);
                    cell.View = gridMstpConfigTable.ViewRowComboBoxWhite;
                    gridMstpConfigTable[row, (int)ColumnOrder.BridgePriority] = cell;

                    cell = new SourceGrid.Cells.Cell(GetInstanceMemberList(cfg.cfg_Ext.mstp_instance_id[i]));
                    cell.View = (row % 2 == 0) ? gridMstpConfigTable.ViewRow : gridMstpConfigTable.ViewRowAlternate;
                    cell.AddController(tabPageChangedController);
                    gridMstpConfigTable[row, (int)ColumnOrder.MappedVlans] = cell;

                    SourceGrid.Cells.Button buttonMstiStateCell = new SourceGrid.Cells.Button(ColumnsNames[(int)ColumnOrder.ShowMstiStateDetails]);
                    buttonMstiStateCell.View = new SourceGrid.Cells.Views.Button();
                    buttonMstiStateCell.Controller.AddController(ButtonShowMstiStateClickEvent);

                    gridMstpConfigTable[row, (int)ColumnOrder.ShowMstiStateDetails] = buttonMstiStateCell;

                    SourceGrid.Cells.Button buttonMstiConfigCell = new SourceGrid.Cells.Button(ColumnsNames[(int)ColumnOrder.DeleteInstance]);
                    buttonMstiConfigCell.View = new SourceGrid.Cells.Views.Button();
                    buttonMstiConfigCell.Controller.AddController(ButtonDeleteRowClickEvent);

                    gridMstpConfigTable[row, (int)ColumnOrder.DeleteInstance] = buttonMstiConfigCell;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then frees the instance's slot and moves all its VLANs back to
        /// the CIST (255) before rebuilding the grid.
        /// </summary>
        private void CellButtonDeleteRowStateClick(object sender, EventArgs e)
        {
            if (MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtQuestionsRemoveInstance) == DialogResult.No)
                return;

            int row = ((SourceGrid.CellContext)sender).Position.Row;
            byte id = (byte)gridMstpConfigTable[row, (int)ColumnOrder.InstanceId].Tag;
            // The row is gone after the rebuild, so the ID is read from its Tag before anything
            // changes.
            RemoveInstanceIdAndPriority(id);
            SetMstpConfigTable(id, 255);
            ReloadMstpFileds();
            TabPageChanged(sender, e);
        }

        /// <summary>
        /// Opens the state dialog for the row's stored instance ID.
        /// </summary>
        private void CellButtonShowMstiStateClick(object sender, EventArgs e)
        {
            int row = ((SourceGrid.CellContext)sender).Position.Row;
            byte id = (byte)gridMstpConfigTable[row, (int)ColumnOrder.InstanceId].Tag;
            StateMSTP stateMSTP = new StateMSTP(ref cfg, ipAddress4Net, ref norvoNia, id);
            stateMSTP.ShowDialog();
        }

        /// <summary>
        /// Rejects an empty combo selection so a priority can't be cleared.
        /// </summary>
        private static void ComboBoxPriorityValidating(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            if (((string)e.NewValue).Equals(""))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the fixed input ranges; the instance ID box's range depends on the offset and is
        /// set in SetIdMinMax instead.
        /// </summary>
        private void InitRules()
        {
            groupBox1.Enabled = !TabDisabled;
            groupBox2.Enabled = !TabDisabled;
            gridMstpConfigTable.Enabled = !TabDisabled;

            tb_mstp_id_name.MaxLength = 32;

            nb_mstp_id_revision.MinValue = 0;
            nb_mstp_id_revision.MaxValue = 65535;

            nb_ID.NoCancelIfEmpty = true;

            nb_vlanid_from.MinValue = 1;
            nb_vlanid_from.MaxValue = 4094;
            nb_vlanid_from.NoCancelIfEmpty = true;

            nb_vlanid_to.MinValue = 1;
            nb_vlanid_to.MaxValue = 4094;
            nb_vlanid_to.NoCancelIfEmpty = true;

            nb_mstp_instance_id_offset.MinValue = 0;
            nb_mstp_instance_id_offset.MaxValue = 4000;
            nb_mstp_instance_id_offset.NoCancelIfEmpty = true;

        }

        /// <summary>
        /// Wires change tracking on all controls, then the offset and name checks.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(Controls);

            nb_mstp_instance_id_offset.Validating += NbMSTPInstanceIdOffsetValidating;
            nb_mstp_instance_id_offset.Validated += NbMSTPInstanceIdOffsetValidated;

            //Name Empty Check
            tb_mstp_id_name.Validating += TbMSTPIdNameValidating;
        }

        /// <summary>
        /// Runs after the offset change is accepted: the ID range is recomputed from the new offset
        /// and the grid is rebuilt so displayed IDs use it.
        /// </summary>
        private void NbMSTPInstanceIdOffsetValidated(object sender, EventArgs e)
        {
            SetIdMinMax();
            ReloadMstpFileds();
        }

        /// <summary>
        /// Binds the master checkboxes to the master settings only in the Master editor.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls, Master);
            }

        }

        #endregion init

        #region save

        /// <summary>
        /// Collects the master checkbox states before the master object persists them.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(Controls, Master);
            Master.Save_Values();
        }

        public override void SaveValues()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }

            if (!TabDisabled)
            {
                // VLAN mappings and instance slots are not copied here because the handlers
                // already edit cfg directly.
                cfg.cfg_Ext.MSTP_id_name = tb_mstp_id_name.Text;
                // The number boxes are limited to their ranges by InitRules; an empty revision box
                // here fails to parse, an empty offset box counts as 0.
                cfg.cfg_Ext.mstp_id_revision = UInt16.Parse(nb_mstp_id_revision.Text);
                cfg.cfg_Ext.mstp_instance_id_offset = NbMstpInstanceIdOffset;
            }
        }

        #endregion save

        #region events

        /// <summary>
        /// Adds or reuses an instance and maps a VLAN range to it. Empty ID: error. From &gt; To:
        /// error. A single filled VLAN box maps just that VLAN. With no VLAN at all the instance
        /// ends up empty and DeleteEmptyInstances removes it again.
        /// </summary>
        private void BtnAddClick(object sender, EventArgs e)
        {
            if (nb_ID.Text == string.Empty)
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorNoIdEntered);
                nb_ID.Focus();
                return;
            }

            if (nb_vlanid_from.Text != string.Empty && nb_vlanid_to.Text != string.Empty && 
                ushort.Parse(nb_vlanid_to.Text) < ushort.Parse(nb_vlanid_from.Text))
            {
                MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueVLANIdFrom);
                nb_vlanid_to.Focus();
                return;
            }

            // The box range guarantees the difference fits a byte; e.g. offset 100 and entry 120
            // store ID 20.
            byte id = (byte)(ushort.Parse(nb_ID.Text) - NbMstpInstanceIdOffset);
            // An existing instance keeps its priority; a new one gets 8.
            byte priority = GetPriorityById(id);
            // Returns the existing slot if the ID is already used, a newly filled free slot, or -1
            // when all eight slots hold other IDs.
            int index = SetInstanceIdAndPriority(id, priority);
            if (index == -1)
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorAllInstancesUsed, 8));

            if (index != -1)
            {
                TabPageChanged(sender, e);

                // Example: From 10 and To empty gives VLAN 10 only; From empty and To 30 gives
                // VLAN 30 only.
                ushort vlanFrom = 0;
                ushort vlanTo = 0;

                if (nb_vlanid_from.Text != string.Empty && nb_vlanid_to.Text != String.Empty)
                {
                    vlanFrom = ushort.Parse(nb_vlanid_from.Text);
                    vlanTo = ushort.Parse(nb_vlanid_to.Text);
                }
                else if (nb_vlanid_from.Text != string.Empty && nb_vlanid_to.Text == String.Empty)
                {
                    vlanFrom = ushort.Parse(nb_vlanid_from.Text);
                    vlanTo = vlanFrom;
                }
                else if (nb_vlanid_from.Text == string.Empty && nb_vlanid_to.Text != String.Empty)
                {
                    vlanTo = ushort.Parse(nb_vlanid_to.Text);
                    vlanFrom = vlanTo;
                }

                // Remapping the VLANs can empty another instance, which DeleteEmptyInstances then
                // frees.
                if (nb_vlanid_from.Text != string.Empty || nb_vlanid_to.Text != String.Empty)
                {
                    SetMstpConfigTable(vlanFrom, vlanTo, id);
                }

                ReloadMstpFileds();
                DeleteEmptyInstances();
            }

            nb_vlanid_from.Text = string.Empty;
            nb_vlanid_to.Text = string.Empty;
            nb_vlanid_from.Focus();
        }

        private void DeleteEmptyInstances()
        {
            for (int i = 0; i < 8; i++)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] != 255)
                {
                    if (GetInstanceMemberList(cfg.cfg_Ext.mstp_instance_id[i]) == "<none>")
                    {
                        MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtVLANIdMSTIRemapped, GetIdPlusOffset(cfg.cfg_Ext.mstp_instance_id[i])));
                        DeleteRowInGridbyInstanceId((int)ColumnOrder.InstanceId, cfg.cfg_Ext.mstp_instance_id[i]);
                        cfg.cfg_Ext.mstp_instance_id[i] = 255;
                    }
                }
            }
        }

        /// <summary>
        /// Removes grid rows whose InstanceId Tag equals the stored ID; the loop starts at 1
        /// because the first grid row is not an instance row.
        /// </summary>
        private void DeleteRowInGridbyInstanceId(int col, byte instanceId)
        {
            for (int i = 1; i < gridMstpConfigTable.RowsCount; i++)
            {
                if (gridMstpConfigTable[i, col].Tag.ToString() == instanceId.ToString())
                {
                    gridMstpConfigTable.RemoveRow(i);
                }
            }
        }

        /// <summary>
        /// Drops all instance rows and rebuilds them from the current cfg arrays.
        /// </summary>
        private void ReloadMstpFileds()
        {
            gridMstpConfigTable.RemoveAllRows();
            InitMstpFields();
        }

        /// <summary>
        /// Maps VLANs from...to inclusive to the instance; from &gt; to writes nothing.
        /// </summary>
        private void SetMstpConfigTable(ushort from, ushort to, byte id)
        {
            for (int i = from; i <= to; i++)
            {
                cfg.cfg_Ext.mstp_config_table[i] = id;
            }
        }

        /// <summary>
        /// Moves every VLAN mapped to existingId over to newId, scanning the VLAN IDs 0 to 4094.
        /// </summary>
        private void SetMstpConfigTable(byte existingId, byte newId)
        {
            for (int i = 0; i < 4095; i++)
            {
                if (cfg.cfg_Ext.mstp_config_table[i] == existingId)
                    cfg.cfg_Ext.mstp_config_table[i] = newId;
            }
        }


        /// <summary>
        /// Updates each slot holding the ID; IDs are kept unique per slot by
        /// SetInstanceIdAndPriority.
        /// </summary>
        private void SetPriorityById(byte id, byte priority)
        {
            for (int i = 0; i < 8; i++)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] == id)
                    cfg.cfg_Ext.mstp_instance_priority[i] = priority;
            }
        }

        /// <summary>
        /// Returns the priority of the slot holding id, or 8 when no slot holds it.
        /// </summary>
        private byte GetPriorityById(byte id)
        {
            for (int i = 0; i < 8; i++)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] == id)
                    return cfg.cfg_Ext.mstp_instance_priority[i];
            }
            return 8;
        }


        /// <summary>
        /// Scans from slot 7 down to 0, so freeIndex ends as the lowest free slot. Example: slots 0
        /// and 1 used, slot 2 free, ID new: slot 2 gets it and 2 is returned.
        /// </summary>
        private int SetInstanceIdAndPriority(byte id, byte priority)
        {
            int freeIndex = -1;
            // A match returns immediately, before any slot is written, so an existing instance
            // keeps its priority.
            for (int i = 7; i >= 0; i--)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] == 255)
                    freeIndex = i;
                if (cfg.cfg_Ext.mstp_instance_id[i] == id)
                    return i;
            }
            if (freeIndex != -1)
            {
                cfg.cfg_Ext.mstp_instance_id[freeIndex] = id;
                cfg.cfg_Ext.mstp_instance_priority[freeIndex] = priority;
            }
            return freeIndex;
        }

        /// <summary>
        /// Clears both the ID and the priority of the matching slot.
        /// </summary>
        private void RemoveInstanceIdAndPriority(byte id)
        {
            for (int i = 0; i < 8; i++)
            {
                if (cfg.cfg_Ext.mstp_instance_id[i] == id)
                {
                    cfg.cfg_Ext.mstp_instance_id[i] = 255;
                    cfg.cfg_Ext.mstp_instance_priority[i] = 0;
                }
            }
        }

        private string GetInstanceMemberList(byte instanceId)
        {
            var res = new StringBuilder(254);
            bool isInRange = false;
            ushort inRangeCount = 0;

            // The loop runs one step past the last VLAN (4094), and that step always takes the
            // else branch, so a run ending at 4094 still gets its "-4094" suffix.
            for (ushort i = 1; i <= 4095; i++)
            {
                // The text is capped at about 250 characters; longer lists are replaced by a
                // marker text rather than cut off.
                if (res.Length > 249)
                {
                    return "<mapping list overflow>";
                }

                // Only the first VLAN of a run is written here; its end is appended when the run
                // breaks.
                if (cfg.cfg_Ext.mstp_config_table[i] == instanceId && i < 4095)
                {
                    if (!isInRange)
                    {
                        if (res.Length > 0)
                        {
                            res.Append(",");
                        }

                        res.Append(i);

                    }
                    inRangeCount++;
                    isInRange = true;
                }
                else
                {
                    // A run of one VLAN gets no suffix, so "20" and not "20-20".
                    if (isInRange && inRangeCount > 1)
                    {
                        res.Append($"-{i - 1}");
                    }
                    inRangeCount = 0;
                    isInRange = false;

                }
            }

            return res.Length == 0 ? "<none>" : res.ToString();

        }

        /// <summary>
        /// Instance 255 is the CIST, the same value used for unmapped VLANs in the config table.
        /// </summary>
        private void BtnShowIstStateClick(object sender, EventArgs e)
        {
            var stateMstp = new StateMSTP(ref cfg, ipAddress4Net, ref norvoNia, 255);
            stateMstp.ShowDialog();
        }

        private void BtnShowStpStateClick(object sender, EventArgs e)
        {
            StateRSTP stateRstp = new StateRSTP(ref cfg, ipAddress4Net, ref norvoNia);
            stateRstp.ShowDialog();
        }

        /// <summary>
        /// Skips the prompt when validation already failed, the grid has no instance rows, or the
        /// offset text is unchanged. Confirming removes every instance and returns its VLANs to the
        /// CIST, because stored IDs would otherwise be shown under a different offset; cancelling
        /// restores the previous text.
        /// </summary>
        private void NbMSTPInstanceIdOffsetValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel || gridMstpConfigTable.RowsCount <= 1
                || ((NumberBox)sender).Text == PrevIdOffset.ToString())
                return;
            if (MessageBox.Show(ResourcesMessageBox.mbtChangeingOffsetDelteInstances, ResourcesGlobal.TextWarning,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Cancel)
            {
                e.Cancel = true;
                ((NumberBox)sender).Text = PrevIdOffset.ToString();
                return;
            }
            // Reads each ID before the rebuild that follows, since the rows still hold the old
            // Tags here.
            for (int i = 1; i < gridMstpConfigTable.RowsCount; i++)
            {
                byte id = (byte)gridMstpConfigTable[i, (int)ColumnOrder.InstanceId].Tag;
                RemoveInstanceIdAndPriority(id);
                SetMstpConfigTable(id, 255);
            }
            ReloadMstpFileds();
        }



        /// <summary>
        /// Trims the MSTP name in place and refuses an empty one, which also marks the editor
        /// values as invalid.
        /// </summary>
        private void TbMSTPIdNameValidating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;
            string name = tb.Text.Trim();
            tb.Text = name;
            if (name.Length == 0)
            {
                    MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueMSTPName);
                    e.Cancel = true;
                    bEditorValuesValid = false;
                    return;
            }

        }

        #endregion events


    }
}
