/*
 * Shows the configured VLAN table in one editable grid and writes edits back into the shared
 * configuration. The table has 16, 64 or 256 slots depending on the mode. On first display,
 * InitGrid builds the columns and fixed rows from capability bits and the stored mode. InitValues
 * reads the active table into SortedListVlanIds, and FillGridFromSortedList turns that list into
 * rows and pads them to the mode's slot count. Cell editors write names, priorities and I-SIDs
 * back into the list. Add, Delete and a mode change rebuild the grid from the list, while
 * SaveValues reads grid rows at fixed per-mode offsets into the configuration arrays. InitGrid
 * must run before FillGridFromSortedList, because it sets MaxPortNum, AddISID and the fixed rows
 * that the row and column arithmetic depends on.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using SourceGrid;
using SourceGrid.Cells;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using ContentAlignment = DevAge.Drawing.ContentAlignment;
using AutoSizeMode = SourceGrid.AutoSizeMode;

#endregion
namespace NORVIDOR.gui.Editor
{
	/// <summary>
	/// All editing happens in gridVLANTable, whose layout depends on the mode. Columns are VLAN-ID,
	/// name, MGMT, the ports, the priority override and an optional I-SID. The first VLAN row is 1,
	/// 2 or 5. Every method that indexes rows or columns must agree on these offsets, so changing a
	/// fixed row or column means updating each of them.
	/// </summary>
	public class TabPage_VLANTable : MyTabPage
	{
		#region Declare Variables

		/// <summary>
		/// Fixed grid rows and columns. The button rows exist only in the 256 table, and
		/// AddRowCountHyb counts the rows above the first VLAN row in that layout.
		/// </summary>
		public enum VlanTablePos
		{
			/// <summary>
			/// Row 0 is the header, so the trunking row sits directly under it in every layout
			/// except port-based, which has no trunking row.
			/// </summary>
			RowTrunkingMode = 1,
			RowSelectAllTag = 2,
			RowSelectAllUntag = 3,
            RowClearAll=4,
			/// <summary>
			/// Matches the first VLAN row of the 256 layout, where the header, the trunking row and
			/// the three button rows fill rows 0 to 4.
			/// </summary>
			RowStartVLANID = 5,
			/// <summary>
			/// Column 0 holds the VLAN-ID and column 1 the name. Trunking_Mode, Vlan_Id,
			/// Voice_Vlan_Id and the 256-table bit masks are all indexed by column - 2, so MGMT
			/// reads index 0 and port 1 reads index 1.
			/// </summary>
			ColMgmt = 2,
			ColPortStart = 3,
			/// <summary>
			/// Counts the trunking row. Added twice it gives row 2, the first VLAN row of the 16
			/// and 64 layouts.
			/// </summary>
			AddRowCount = 1,
			AddRowCountHyb = 4
		}

		/// <summary>
		/// The mode chooses the slot count and name length in SetCurrentVlanVars. Static, dynamic
		/// and port-based 16-entry tables all use Normal, and IsPortBased separates the port-based
		/// layout.
		/// </summary>
		private enum VlanMode
		{
			Normal,
			Enhanced,
			Static256
		}

		/// <summary>
		/// Used only when the editor is a master editor, through InitMaster and SaveMasterValues.
		/// </summary>
		private readonly RalreTra.Common.MasterConfig.VLANTableMaster vlanTableMaster;
		/// <summary>
		/// Set only through SetCurrentVlanVars, so CurrentVlanNumRows and CurrentVlanDescrLen
		/// always follow it.
		/// </summary>
		private VlanMode CurrentVlanMode;

		/// <summary>
		/// Sorted by VLAN ID. Each value is object[] { description, priority byte, I-SID }, which
		/// defines grid row order.
		/// </summary>
		private SortedListCheckAdd SortedListVlanIds;

		/// <summary>
		/// Last confirmed table mode. It restores the combo when a change is declined and decides
		/// whether the old VLAN list is kept.
		/// </summary>
		private byte PrevSelectedValue;
        private byte VLANTableMode;

		private IContainer components;
		/// <summary>
		/// True after a successful load with the Global_Group1 capability. It is false when the
		/// page is shown disabled.
		/// </summary>
		public bool bHasVlanTable;

		/// <summary>
		/// In port-based mode there are no MGMT, port or trunking columns and no trunking row, so
		/// VLAN rows start at row 1 and column 2 holds the priority override.
		/// </summary>
		public bool IsPortBased;
		/// <summary>
		/// Scratch flag for the column being handled in InitGrid's button loop. It is passed
		/// straight to AddButtons.
		/// </summary>
		public bool PosHybrid;

		/// <summary>
		/// Decided in the mode change handler. False makes it replace the list with the IDs used on
		/// other pages.
		/// </summary>
		public bool KeepOldVLAN;
		/// <summary>
		/// Set at the start of BtDeleteClick and cleared at its end.
		/// </summary>
		public bool DeleteRow;
		/// <summary>
		/// True when the grid has the I-SID column right after the priority override column.
		/// </summary>
		public bool IsISID;
        /// <summary>
        /// Number of columns from MGMT through the last port. Columns 2 to PortNumber + 1 map to
        /// Trunking_Mode indexes 0 to PortNumber - 1.
        /// </summary>
        private int PortNumber;

        /// <summary>
        /// Column of the priority override, one past the last port column. Loops over MGMT and the
        /// ports therefore run from 2 to MaxPortNum - 1.
        /// </summary>
        private int MaxPortNum;
        /// <summary>
        /// 1 when the I-SID column exists, else 0, so MaxPortNum + AddISID is always the last
        /// column.
        /// </summary>
        private int AddISID;

		/// <summary>
		/// Maximum name length of the current mode. StringEditorValidating uses it to cut input,
		/// and FillGridFromSortedList writes it into the name header.
		/// </summary>
		private int CurrentVlanDescrLen;
        /// <summary>
        /// Slot count of the current table. FillGridFromSortedList pads the grid to it, and the add
        /// path reports it when no row is free.
        /// </summary>
        private int CurrentVlanNumRows;

	    private Button bt_Add;
		private Button bt_Delete;
		private Cell cell;
		private FWFGrid gridVLANTable;
		private Label label_id;
		private Label label_Note1;
		private Label label_Note2;
		private Label label_Note3;
		private Label label_VLAN_Table_Mode;
		private Label label_Tagging_Ethertype;
		private NumberBox nb_id;
		private ComboBox comboBox_VLAN_Table_Mode;
		private ComboBox comboBox_VLAN_Ethertype;
		/// <summary>
		/// Maps each priority text to its value 0 to 8. The grid stores only the text, and
		/// SaveValues converts it back through this list.
		/// </summary>
		private ComboBoxValues cbvPrioOverrideValue;
		private ComboBoxValues cbvVlanTrunkTypeValue;
		/// <summary>
		/// One editor shared by every priority override cell. It exists only with the override
		/// capability, and its validation writes the chosen value into SortedListVlanIds.
		/// </summary>
		private SourceGrid.Cells.Editors.ComboBox comboBoxPath_prio_override_value;
		/// <summary>
		/// One editor shared by every hybrid membership cell. It exists only with the hybrid
		/// trunking capability.
		/// </summary>
		private SourceGrid.Cells.Editors.ComboBox comboBoxPath_VLANTrunkType;
		private GroupBox groupBox_VLANTable;
		private GroupBox groupBox_VLANTableGlobalSetup;
		private MasterCheckBox master_vlantable_table;
		private MasterCheckBox master_vlantable_table_VLAN_Table_Mode;
		private MasterCheckBox master_vlantable_Tagging_Ethertype;
		/// <summary>
		/// One editor shared by every name cell. Its validation handler finds the list entry
		/// through the VLAN-ID in the same row.
		/// </summary>
		private SourceGrid.Cells.Editors.TextBox stringEditor;
		private SourceGrid.Cells.Editors.TextBox stringVLAN_Type;
		private TabPage_MRP tp_MRP;
		private TabPage_VLANSetup tp_VLAN;
		private Label label_Avaya_Fabric_Attach_authentication_key;
		private UnifiedTextbox tb_Confirm_Fabric_Attach_authentication_key;
		private Label label_Confirm_Avaya_Fabric_Attach_authentication_key;
		private UnifiedTextbox tb_Fabric_Attach_authentication_key;
        private Label label_Fabric_Attach_Authentication_Key_Note;
	    /// <summary>
	    /// Holds the name of the row currently being built in FillGridFromSortedList.
	    /// </summary>
	    private string truncatedDesc;
	    private MasterCheckBox master_vlantable_table_Fabric_Attach_Key;
		#endregion

		#region Initialization
		/// <summary>
		/// Builds only the designer controls. The grid and its values need the configuration and
		/// are built later in MyTabPage_Load.
		/// </summary>
		public TabPage_VLANTable(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref RalreTra.Common.MasterConfig.VLANTableMaster vlanTableMaster)
			: base(editorForm, ref cfg, ref norvoNia)
		{
			InitializeComponent();
			this.vlanTableMaster = vlanTableMaster;
		}

		public override Boolean MyTabPage_Load()
		{
			// The grid and values are built only on first display. Tab references and user rights
			// are refreshed on every load.
			if(!TabDisplayed)
			{
				InitRules();
				InitGrid();

					// Without the Global_Group1 capability the page is shown but disabled, and
					// SaveValues skips the table.
					if ((cfg.cfg_Cap.Global_Cap & (uint) Global_Cap.Global_Group1) == (uint) Global_Cap.Global_Group1)
					{
						try
						{ 
							InitValues();	
						}
						catch
						{
							// Any failure while reading the configuration aborts the load with a
							// message.
							MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
							return false;
						}
						// Set only after InitValues has returned without an exception.
						bHasVlanTable = true;
					}
					else
					{
						bHasVlanTable = false;
						gridVLANTable.Enabled = false;
						groupBox_VLANTableGlobalSetup.Enabled = false;
					}
				// Events are attached after InitValues, so setting the mode combo during loading
				// does not start the mode change prompt.
				InitEvents();
				InitMaster();
			}

			// The other tab pages are fetched through the editor's delegate on its UI thread.
			tp_VLAN = (TabPage_VLANSetup)editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabVLANSetup);
			// CheckVLANId and AddUsedVLANIds test these references for null before using them.
			tp_MRP = (TabPage_MRP)editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabMRP);

            if (Globals.ClientServer)
            {
                // Editing needs the VLANTable page right or administrator status. Otherwise every
                // control is disabled.
                bool edit = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "VLANTable") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!edit)
                {
                    EnableControlsToUser(Controls, edit);
                }
            }

		    return base.MyTabPage_Load();
		}

		/// <summary>
		/// Builds the grid's columns and fixed rows from the capability bits and
		/// cfg.cfg_Ext.VLAN_Table_Mode. It runs again on every mode change, so it must derive
		/// everything from the configuration. VLAN rows are added later by FillGridFromSortedList.
		/// </summary>
		private void InitGrid()
		{
            // Bit 4 of Global_Cap_12 decides whether hybrid ports may be untagged members. Both
            // the combo values and the Untag button depend on it.
            _allowPacketsWithUntaggedVLANs = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 4);

			// The I-SID column needs the fabric attach capability and a non-port-based table.
			if((cfg.cfg_Cap.Global_Cap_4 & (uint)Global_Cap_4.Avaya_Fabric_Attach) == (uint)Global_Cap_4.Avaya_Fabric_Attach && cfg.cfg_Ext.VLAN_Table_Mode != (int)VLAN_Table_Mode.VLAN_TableMode_PortBased)
			{
				IsISID = true;
				AddISID = 1;
			}
			else
			{
				IsISID = false;
				AddISID = 0;
			}

            if (cfg.cfg_Ext.VLAN_Table_Mode == (int)VLAN_Table_Mode.VLAN_TableMode_PortBased)
            {
                IsPortBased = true;
                // In port-based mode no port columns are built. PortNumber only reserves AddISID
                // columns.
                PortNumber = AddISID;
            }
            else
            {
                int NumPorts = 0;
                PortNumber = AddISID;

                // Only the first 20 port capability entries are read. The port count is the number
                // of entries flagged as available.
                for (int i = 0; i < 20; i++)
                {
                    if ((cfg.cfg_Cap.Port_Global_Cap[i] & (uint)Port_Global_Cap.Available_Port) == (uint)Port_Global_Cap.Available_Port)
                        NumPorts++;
                    PortNumber = NumPorts;
                }
            }
			// MaxPortNum is the column of the priority override. The I-SID column, if present, is
			// MaxPortNum + AddISID. The header array below has the same width, PortNumber + 3 +
			// AddISID.
			MaxPortNum = PortNumber + 2;

			// Layout: 0 VLAN-ID, 1 name, 2 MGMT, 3 up to PortNumber + 1 the ports, PortNumber + 2
			// the priority override, and then optionally the I-SID.
			var header = new String[PortNumber + 3 + AddISID];
			// Example with nine available entries: PortNumber 9 and MaxPortNum 11. Ports 1 to 8
			// sit in columns 3 to 10, the priority override in column 11, and the I-SID, when
			// present, in column 12.
			header[0] = "VLAN-ID";
			// FillGridFromSortedList rewrites this header with the current mode's name length, so
			// the 16 given here is replaced.
			header[1] = String.Format(ResourcesGlobal.ColumnVlanTableVlanName, 16);
			if(!IsPortBased)
			{
				header[2] = "MGMT";
				// Port labels are column - 2, so column 3 is labelled 1 and the last port column
				// MaxPortNum - 1 is labelled PortNumber - 1.
				for (int i = 3; i < PortNumber + 2; i++)
				 header[i] = Convert.ToString(i - 2);                
			}
			// In port-based mode PortNumber is 0, so this header lands in column 2 and the grid
			// has only three columns.
			header[PortNumber + 2] = "Priority override";
			if(IsISID)
			{
				header[PortNumber + 3] = "SPBM I-SID";
			}

			gridVLANTable.InitGrid(header);

			// Clicking selects one whole row, which matches GridVLANTableMouseDown copying that
			// row's VLAN-ID into the ID box.
			gridVLANTable.Selection.EnableMultiSelection = false;
			gridVLANTable.SelectionMode = GridSelectionMode.Row;


			gridVLANTable.Columns[0].Width = 60;   
			gridVLANTable.Columns[0].AutoSizeMode = SourceGrid.AutoSizeMode.None;
			gridVLANTable.Columns[1].Width = 220;
			gridVLANTable.Columns[1].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            // Outside client-server mode both stay at these defaults and no column is hidden
            // below.
            var permissionForAll = false;
            List<int> lstPortsNumbers = null;

            if (Globals.ClientServer)
            {
               var state = ServiceLocator.Current.GetInstance<IApplicationState>();
                permissionForAll = ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                // Port numbers the current user may manage. Number 0 stands for the MGMT column.
                lstPortsNumbers = state.CurrentUser.Ports.Select(p => p.Number).ToList();
            } 

			if(!IsPortBased)
			{
				gridVLANTable.Columns[2].Width = 45;
				gridVLANTable.Columns[2].AutoSizeMode = SourceGrid.AutoSizeMode.None;
				for (int i = 3; i < MaxPortNum; i++)
				{
					gridVLANTable.Columns[i].Width = 35;
					gridVLANTable.Columns[i].AutoSizeMode = SourceGrid.AutoSizeMode.None;
				}
			}

			// The priority column stretches here. The non-port-based branch below later sets it to
			// default sizing with width 90.
			gridVLANTable.Columns[MaxPortNum].AutoSizeMode = SourceGrid.AutoSizeMode.EnableStretch;
			gridVLANTable.Columns[MaxPortNum].Width = 120;

			if(IsISID)
			{
			 gridVLANTable.Columns[MaxPortNum + 1].Width = 85;
			 gridVLANTable.Columns[MaxPortNum + 1].AutoSizeMode = SourceGrid.AutoSizeMode.None;
			}

			if(!IsPortBased)
			{
			// The trunking row is inserted at row 1, directly under the header.
			gridVLANTable.Rows.Insert((int)VlanTablePos.RowTrunkingMode);
			cell = new Cell(string.Empty);
			cell.View = gridVLANTable.ViewRow;
			gridVLANTable[(int)VlanTablePos.RowTrunkingMode, 0] = cell;

			cell = new Cell("Trunking Mode --------------------------------->");
			cell.View = gridVLANTable.ViewRow;
			gridVLANTable[(int)VlanTablePos.RowTrunkingMode, 1] = cell;

			cell = new Cell("n/a");
			cell.View = gridVLANTable.ViewRow;
			gridVLANTable[(int)VlanTablePos.RowTrunkingMode, (int)VlanTablePos.ColMgmt] = cell;
            // For a user without admin rights, the MGMT column is visible only when the user's
            // ports include 0.
            if (Globals.ClientServer && !permissionForAll && lstPortsNumbers != null)
            {
                if (lstPortsNumbers.Contains(0))
                {
                    gridVLANTable.Columns[(int)VlanTablePos.ColMgmt].Visible = true;					   
                }
                else
                {
                    gridVLANTable.Columns[(int)VlanTablePos.ColMgmt].Visible = false;					                       
                }

            }
			// Writes one trunking label per port column, from ColPortStart to the last port
			// column. The MGMT column keeps the "n/a" set above.
			for (int i = (int)VlanTablePos.ColPortStart; i < MaxPortNum; i++)
			{
				// Trunking_Mode is indexed by column - 2. Index 0 belongs to MGMT, and column 3
				// reads index 1.
				if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int)PortTrunkingMode.Trunked)
					cell = new Cell("TRU");
				else if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int)PortTrunkingMode.Hybrid)
					cell = new Cell("HYB");
				else if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int)PortTrunkingMode.Tagged)
					cell = new Cell("TWT");
				else
					cell = new Cell("DIS");

				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int)VlanTablePos.RowTrunkingMode, i] = cell;
				if (Globals.ClientServer && !permissionForAll && lstPortsNumbers!=null)
				{
					// User port numbers map to columns as port = column - 2. Port 0 is the MGMT
					// column handled above. Columns for ports the user may not manage are hidden,
					// not removed, so column indexes stay fixed.
					if (lstPortsNumbers.Contains(i + 1 - (int)VlanTablePos.ColPortStart))
                    {						
						gridVLANTable.Columns[i].Visible = true;
					    }
					else
					{
						gridVLANTable.Columns[i].Visible = false;					                        
					}
				}
			}

			// The trunking row also gets empty cells in the priority column and, below, the I-SID
			// column, so every cell of the fixed row is set.
			cell = new Cell(String.Empty);
			cell.View = gridVLANTable.ViewRow;
            
			gridVLANTable.Columns[MaxPortNum].Width = 90;
			gridVLANTable.Columns[MaxPortNum].AutoSizeMode = SourceGrid.AutoSizeMode.Default;
			gridVLANTable[(int)VlanTablePos.RowTrunkingMode, MaxPortNum] = cell;

			if(IsISID)
			{
			 cell = new Cell(String.Empty);
			 cell.View = gridVLANTable.ViewRow;
			 gridVLANTable.Columns[MaxPortNum].Width = 90;
			 gridVLANTable[(int)VlanTablePos.RowTrunkingMode, MaxPortNum + AddISID] = cell;
			}
			}

			if(!IsPortBased)
			{
			// The three button rows exist only with the hybrid trunking capability in the 256
			// mode. GetVLANIdPosInTable, RefreshVLANGrid, SaveValues and the Select All handlers
			// all assume the first VLAN row is 5 in that mode.
			if ((cfg.cfg_Cap.Global_Cap_11 & (uint) Global_Cap_11.Hybrid_Trunking) == (uint) Global_Cap_11.Hybrid_Trunking
				&& cfg.cfg_Ext.VLAN_Table_Mode == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
			{
				var cellButtonSelectAllTag = new SourceGrid.Cells.Controllers.Button();
				cellButtonSelectAllTag.Executed += CellButtonSelectAllTagClick;

				var cellButtonSelectAllUntag = new SourceGrid.Cells.Controllers.Button();
				cellButtonSelectAllUntag.Executed += CellButtonSelectAllUntagClick;

				var cellButtonClearAll = new SourceGrid.Cells.Controllers.Button();
				cellButtonClearAll.Executed += CellButtonClearAllClick;

				// Rows are inserted in increasing order directly under the trunking row, so they
				// land at rows 2, 3 and 4.
				gridVLANTable.Rows.Insert((int) VlanTablePos.RowSelectAllTag);
				gridVLANTable.Rows.SetHeight((int) VlanTablePos.RowSelectAllTag, 20);
				gridVLANTable.Rows.Insert((int) VlanTablePos.RowSelectAllUntag);
				gridVLANTable.Rows.SetHeight((int) VlanTablePos.RowSelectAllUntag, 20);
				gridVLANTable.Rows.Insert((int)VlanTablePos.RowClearAll);
				gridVLANTable.Rows.SetHeight((int)VlanTablePos.RowClearAll, 20);

				cell = new Cell(string.Empty);
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int)VlanTablePos.RowSelectAllTag, 0] = cell;
				cell = new Cell(string.Empty);
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, 0] = cell;
				cell = new Cell(string.Empty);
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int)VlanTablePos.RowClearAll, 0] = cell;

				if (IsISID)
				{
					cell = new Cell(string.Empty);
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[(int) VlanTablePos.RowSelectAllTag, MaxPortNum + AddISID] = cell;
					cell = new Cell(string.Empty);
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[(int) VlanTablePos.RowSelectAllUntag, MaxPortNum + AddISID] = cell;
					cell = new Cell(string.Empty);
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[(int) VlanTablePos.RowClearAll, MaxPortNum + AddISID] = cell;
				}

				cell = new Cell("Select All Tag ---------------------------------->");
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int) VlanTablePos.RowSelectAllTag, 1] = cell;
				cell = new Cell("Select All Untag ------------------------------->");
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int) VlanTablePos.RowSelectAllUntag, 1] = cell;
				cell = new Cell("Not Allowed ------------------------------------>");
				cell.View = gridVLANTable.ViewRow;
				gridVLANTable[(int)VlanTablePos.RowClearAll, 1] = cell;

				// This starts at the MGMT column, so the MGMT column can also get hybrid buttons
				// when its trunking mode is hybrid.
				for (int i = (int)VlanTablePos.ColMgmt; i < MaxPortNum + 1; i++)
				{
					if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int) PortTrunkingMode.Hybrid)
						PosHybrid = true;
					else
						PosHybrid = false;

					AddButtons(i, PosHybrid);
				}
			}
			}



			stringEditor = new SourceGrid.Cells.Editors.TextBox(typeof (string));
			// The handler runs before a new name is stored. It can shorten the text and copies
			// accepted names into SortedListVlanIds.
			stringEditor.Validating += StringEditorValidating;
			// enable text change event
			stringEditor.Control.TextChanged += TabPageChanged;
			stringEditor.EditableMode = (EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey |
			                             EditableMode.DoubleClick);

			stringVLAN_Type = new SourceGrid.Cells.Editors.TextBox(typeof (string));
			// enable text change event
			stringVLAN_Type.Control.TextChanged += TabPageChanged;
			stringVLAN_Type.EditableMode = (EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey |
			                                EditableMode.DoubleClick);

            // Mouse clicks feed the VLAN-ID box that the Delete button reads.
            gridVLANTable.MouseDown += GridVLANTableMouseDown;
		}

		/// <summary>
		/// Replaces cbvPrioOverrideValue with a fresh nine-entry list and returns the list it
		/// replaced.
		/// </summary>
		private ComboBoxValues SetCbvPrioOverrideValue()
		{
			var oldCbvPrioOverrideValue = cbvPrioOverrideValue;

			// The display order equals the value. 0 to 7 are PCP priorities and 8 is Disabled, the
			// default used everywhere on this page.
			cbvPrioOverrideValue = new ComboBoxValues(9);
			cbvPrioOverrideValue.Add("0:best-effort", 0);
			cbvPrioOverrideValue.Add("1:background", 1);
			cbvPrioOverrideValue.Add("2:reserved", 2);
			cbvPrioOverrideValue.Add("3:excellent-effort", 3);
			cbvPrioOverrideValue.Add("4:controlled-load", 4);
			cbvPrioOverrideValue.Add("5:video", 5);
			cbvPrioOverrideValue.Add("6:voice", 6);
			cbvPrioOverrideValue.Add("7:network-control", 7);
			cbvPrioOverrideValue.Add("Disabled", 8);

			return oldCbvPrioOverrideValue;
		}

		/// <summary>
		/// Replaces cbvVlanTrunkTypeValue and returns the list it replaced. The display order is
		/// "-", "U", "T" with untagged support and "-", "T" without it.
		/// </summary>
		private ComboBoxValues SetCbvVlanTrunkType()
		{
			ComboBoxValues oldCbvVlanTrunkTypeValue = cbvVlanTrunkTypeValue;

			cbvVlanTrunkTypeValue = new ComboBoxValues(2);

            // "U" is offered only when the capability bit read in InitGrid allows untagged hybrid
            // membership.
            cbvVlanTrunkTypeValue.Add("-", (int)VLAN_TrunkType.None);
		    if (_allowPacketsWithUntaggedVLANs)
		    {
		        cbvVlanTrunkTypeValue.Add("U", (int) VLAN_TrunkType.Untagged);
		    }
			cbvVlanTrunkTypeValue.Add("T", (int) VLAN_TrunkType.Tagged);


			return oldCbvVlanTrunkTypeValue;
		}


        /// <summary>
        /// A click on the trunking or button rows copies their empty column 0 text, which clears
        /// the ID box.
        /// </summary>
        private void GridVLANTableMouseDown(object sender, MouseEventArgs e)
        {
            Position p = ((FWFGrid)sender).PositionAtPoint(new Point(e.X, e.Y));
            int row = ((FWFGrid)sender).PositionToStartPosition(p).Row;
            // Row 0 is the header. A click on any other row copies its VLAN ID into the ID box for
            // Delete.
            if (row > 0)
            {
                nb_id.Text = ((FWFGrid)sender)[row, 0].Value.ToString();
            }
        }

		/// <summary>
		/// Validates an edit of a name cell and copies the accepted text into SortedListVlanIds, so
		/// later grid rebuilds keep the new name.
		/// </summary>
		private void StringEditorValidating(Object sender, ValidatingCellEventArgs e)
		{
			// A null new value passes without any check.
			if (e.NewValue != null)
			{
                if (!Checks.AllowedChars(e.NewValue.ToString(), true, true))
				{
					EntryErrorPrompt.ShowDialog(true, false);
					// The input is cut to the length allowed in the current mode even after a
					// character error. 25 characters for the 64 and 256 tables, 50 otherwise.
					e.NewValue = e.NewValue.ToString().Substring(0, Math.Min(e.NewValue.ToString().Length, CurrentVlanDescrLen));
					return;
				}
				else if (e.NewValue.ToString().Length > CurrentVlanDescrLen)
				{
					// Example: in the 25-character modes, a 30-character name shows this error and
					// is cut to its first 25 characters. Both error paths return before the list
					// update below.
					MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueMaxChar, CurrentVlanDescrLen));
					e.NewValue = e.NewValue.ToString().Substring(0, CurrentVlanDescrLen);
					return;
				}

                // The description sits in column 1, so column - 1 is the VLAN-ID cell that keys
                // the entry.
                var VLANDesc = (object[])SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, e.CellContext.Position.Column - 1].Value)];
				// The array stored in the list is changed in place and then stored again under the
				// same VLAN-ID key.
				VLANDesc[0] = e.NewValue.ToString();

                SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, e.CellContext.Position.Column - 1].Value)] = VLANDesc;
			}
		}
		/// <summary>
		/// Read at the start of InitGrid, before InitValues or the mode handler build the trunk
		/// type list and before AddButtons decides on the Untag buttons.
		/// </summary>
		private bool _allowPacketsWithUntaggedVLANs;
		    /// <summary>
		    /// The list value of "Disabled" in cbvPrioOverrideValue.
		    /// </summary>
		    private const byte _defaultPrioOverride = 8;


		/// <summary>
		/// Reads the active table from the configuration into SortedListVlanIds, sets the mode
		/// through SetCurrentVlanVars, renders the grid and fills the global setup controls. It
		/// relies on IsISID and MaxPortNum from InitGrid. The 64 table is tested first and the 256
		/// table second, so dynamic and port-based modes fall through to Normal.
		/// </summary>
		private void InitValues()
		{
			// initialize vlan priority override
		    if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, (uint) Global_Cap_10.Vlan_Override_Priority))
			{
				SetCbvPrioOverrideValue();

                comboBoxPath_prio_override_value = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvPrioOverrideValue.getDisplayText(), true);
				comboBoxPath_prio_override_value.EditableMode = (EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.DoubleClick);
				comboBoxPath_prio_override_value.Control.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBoxPath_prio_override_value.Validating += ComboBoxPath_prio_override_value_Validating;
			}

			// Copy of the stored mode taken before any mode change.
			VLANTableMode = cfg.cfg_Ext.VLAN_Table_Mode;

		    if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, (uint) Global_Cap_11.Hybrid_Trunking))
			{
				SetCbvVlanTrunkType();

				comboBoxPath_VLANTrunkType = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvVlanTrunkTypeValue.getDisplayText(), true);
				comboBoxPath_VLANTrunkType.EditableMode = (EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey |
													 EditableMode.DoubleClick);
				comboBoxPath_VLANTrunkType.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			}

			// A fresh list per load, keyed by VLAN ID, so rows are always rendered in ascending ID
			// order.
			SortedListVlanIds = new SortedListCheckAdd();

		    if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint) Global_Cap_4.Enhanced_VLAN_Feature)
		        && cfg.cfg_Ext.VLAN_Table_Mode == (byte) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
			{
				SetCurrentVlanVars(VlanMode.Enhanced);

				// Slots with ID 0 are empty and are skipped, so the list holds only used slots in
				// any order the configuration has them.
				for (int i = 0; i < Ext.VLAN_TABLE_ENHANCED_SIZE; i++)
				{
					if (cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i] != 0)
					{
						// Stored names are trimmed and cut to 25 characters, the name limit of
						// this table.
						var tmpDescr = cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[i].Descr.CharArr2String().Trim().Length > 25 ?   
										cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[i].Descr.CharArr2String().Trim().Substring(0, 25) : 
										cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[i].Descr.CharArr2String().Trim();

						// The 64-table priorities are read from vlan_priority_override at the slot
						// index. Its I-SIDs are read from the 256-table array vlan_256_isid at the
						// same index, as SaveValues writes them.
						var vlanOverridePrio = cfg.cfg_Ext.vlan_priority_override[i];
						uint vlanIsId = 0;

						if (IsISID && Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint)Global_Cap_4.Avaya_Fabric_Attach))
							{
							vlanIsId = cfg.cfg_Ext_2.vlan_256_isid[i];
							}

						// Each entry value is object[] { description, priority override, I-SID },
						// keyed by VLAN ID.
						SortedListVlanIds.Add(cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i], new object[] {tmpDescr, vlanOverridePrio, vlanIsId});
					}
				}
			}
		    else if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, (uint) Global_Cap_11.Hybrid_Trunking) &&
		             cfg.cfg_Ext.VLAN_Table_Mode == (byte)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
			{
				SetCurrentVlanVars(VlanMode.Static256);

				// The 256 table lives in cfg_Ext_2, with ID, name, priority and I-SID arrays
				// indexed by the same slot.
				for (int i = 0; i < Ext_2.VLAN_TABLE_SIZE_256; i++)
				{
					if (cfg.cfg_Ext_2.VLAN_256_ID[i] != 0)
					{
                        var tmpDescr = cfg.cfg_Ext_2.VLAN_256_Descr[i].Descr.CharArr2String().Trim().Length > 25 ?   
										cfg.cfg_Ext_2.VLAN_256_Descr[i].Descr.CharArr2String().Trim().Substring(0, 25) : 
										cfg.cfg_Ext_2.VLAN_256_Descr[i].Descr.CharArr2String().Trim();
						var vlanOverridePrio = cfg.cfg_Ext_2.vlan_256_priority_override[i];
						uint vlanIsId = 0;

						if (IsISID && Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint)Global_Cap_4.Avaya_Fabric_Attach))
							{
							vlanIsId = cfg.cfg_Ext_2.vlan_256_isid[i];
							}

						SortedListVlanIds.Add(cfg.cfg_Ext_2.VLAN_256_ID[i], new object[] {tmpDescr, vlanOverridePrio, vlanIsId});
					}
				}
			}

			else
			{
				SetCurrentVlanVars(VlanMode.Normal);

				// The 16-entry IDs come from cfg_All, while their names come from cfg_Ext at the
				// same index i.
				for (int i = 0; i < 16; i++)
				{
					if (cfg.cfg_All.VLAN_Table.VLAN_ID[i] != 0)
					{
					    // Normal tables allow 50-character names.
					    var tmpDescr = cfg.cfg_Ext.VLAN_Table_Descr[i].Descr.CharArr2String().Trim().Length > 50
					        ? cfg.cfg_Ext.VLAN_Table_Descr[i].Descr.CharArr2String().Trim().Substring(0, 50)
					        : cfg.cfg_Ext.VLAN_Table_Descr[i].Descr.CharArr2String().Trim();
						// The 16-entry table has no priority override or I-SID, so the defaults 8
						// and 0 are stored.
						SortedListVlanIds.Add(cfg.cfg_All.VLAN_Table.VLAN_ID[i], new object[] {tmpDescr, _defaultPrioOverride, 0});
					}
				}
			}

			// The mode was set above, so the rows are padded to the right slot count for this
			// table.
			FillGridFromSortedList();

			// ComboBoxes
			var cbvTmp = new ComboBoxDataTableObject("VLAN_Table_Mode", ref comboBox_VLAN_Table_Mode);

			// The 16-entry static and dynamic modes are always offered. The 64, 256 and port-based
			// modes appear only with their capability bits.
			cbvTmp.AddValue("Static - 802.1Q based (16 VLANs)", (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable);

			if ((cfg.cfg_Cap.Global_Cap_4 & (uint) Global_Cap_4.Enhanced_VLAN_Feature) == (uint) Global_Cap_4.Enhanced_VLAN_Feature)
			{
				cbvTmp.AddValue("Static - 802.1Q based (64 VLANs)", (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced);
			}

			if ((cfg.cfg_Cap.Global_Cap_11 & (uint) Global_Cap_11.Hybrid_Trunking) == (uint) Global_Cap_11.Hybrid_Trunking)
			{
				cbvTmp.AddValue("Static - 802.1Q based (256 VLANs) (Supports Hybrid Trunking Mode)", (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256);
			}

			cbvTmp.AddValue("Dynamic - 802.1Q based (16 VLANs) (Automatically removes unused VLANs)", (int)VLAN_Table_Mode.VLAN_TableMode_DynamicTable);

		    if ((cfg.cfg_Cap.Global_Cap_5 & (uint) Global_Cap_5.Port_Based_VLAN) == (uint) Global_Cap_5.Port_Based_VLAN)
		    {
		        cbvTmp.AddValue("Static - Port based (16 VLANs) (802.1Q transparent within VLANs)", (int) VLAN_Table_Mode.VLAN_TableMode_PortBased);
		    }


			comboBox_VLAN_Table_Mode.SelectedValue = cfg.cfg_Ext.VLAN_Table_Mode;
			// Starting from the stored mode lets a declined first change restore it.
			PrevSelectedValue = cfg.cfg_Ext.VLAN_Table_Mode;

			// The combo index follows the item order set in the designer: 8100, 9100, 9200.
			if (cfg.cfg_Ext.Tagging_Ethertype == (int)Tagging_Ethertype.E8100)
			{
				comboBox_VLAN_Ethertype.SelectedIndex = 0;
			}
			else if (cfg.cfg_Ext.Tagging_Ethertype == (int)Tagging_Ethertype.E9100)
			{
				comboBox_VLAN_Ethertype.SelectedIndex = 1;
			}
			else if (cfg.cfg_Ext.Tagging_Ethertype == (int)Tagging_Ethertype.E9200)
			{
				comboBox_VLAN_Ethertype.SelectedIndex = 2;
			}

			// set textboxes
			tb_Fabric_Attach_authentication_key.Text	= cfg.cfg_Ext.VlanAvayaFaAuthKey;
			tb_Confirm_Fabric_Attach_authentication_key.Text = tb_Fabric_Attach_authentication_key.Text;

		    // Without the fabric attach capability both key boxes are disabled, and SaveValues
		    // then leaves the stored key unchanged.
		    if ((cfg.cfg_Cap.Global_Cap_4 & (uint) Global_Cap_4.Avaya_Fabric_Attach) == (uint) Global_Cap_4.Avaya_Fabric_Attach)
		    {
				tb_Fabric_Attach_authentication_key.Enabled = true;
				tb_Confirm_Fabric_Attach_authentication_key.Enabled = true;
			}
			else
			{
				tb_Fabric_Attach_authentication_key.Enabled = false;
				tb_Confirm_Fabric_Attach_authentication_key.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the VLAN rows and rebuilds them from SortedListVlanIds in key order, one row per
		/// nonzero ID, then pads with blank rows to the slot count. Callers must set
		/// CurrentVlanMode, IsPortBased and the grid columns first. Grid edits not yet stored in
		/// the list or the configuration are lost.
		/// </summary>
		private void FillGridFromSortedList()
		{
			var row = 0;

		    if (IsPortBased)
			{
				// Port-based mode has no trunking row, so VLAN rows start right under the header
				// at row 1.
				row = (int) VlanTablePos.AddRowCount;
			}
			else if (CurrentVlanMode == VlanMode.Static256)
			{
				// Row 0 is the header, row 1 the trunking row, and rows 2 to 4 the Select All Tag,
				// Select All Untag and Not Allowed buttons, so the first VLAN row is 4 + 1 = 5.
				row = (int)VlanTablePos.AddRowCountHyb + (int)VlanTablePos.AddRowCount;
			}
			else
			{
				// Without the button rows, the first VLAN row is 2: header at 0, trunking row at
				// 1.
				row = (int)VlanTablePos.AddRowCount+(int)VlanTablePos.AddRowCount;
			}

			// For example, the header shows 25 in the 64 and 256 modes and 50 in the 16-entry
			// modes.
			gridVLANTable[0, 1].Value = string.Format(ResourcesGlobal.ColumnVlanTableVlanName, CurrentVlanDescrLen);

            if (IsPortBased)
          {
            // Port-based mode clears through RemoveAllRows. The other layouts pass RemoveVLANRows
            // the first VLAN row, so the fixed rows above it stay.
            gridVLANTable.RemoveAllRows();
          }
            else if (CurrentVlanMode == VlanMode.Static256)
            {
                gridVLANTable.RemoveVLANRows((int)VlanTablePos.AddRowCountHyb + (int)VlanTablePos.AddRowCount);
            }
			else
			{
				gridVLANTable.RemoveVLANRows((int) VlanTablePos.AddRowCount + (int)VlanTablePos.AddRowCount);
			}

			var myEnumerator = SortedListVlanIds.GetEnumerator();

			while (myEnumerator.MoveNext())
			{
				// An ID 0 entry never gets a row, so row numbers count only real VLANs.
				if ((ushort) myEnumerator.Key != 0)
				{
					gridVLANTable.Rows.Insert(row);
					gridVLANTable.Rows[row].Height = 20;
					cell = new Cell(myEnumerator.Key.ToString());
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[row, 0] = cell;

					// Entries hold { name, priority, I-SID }. Priority may be stored as a byte and
					// I-SID as an int 0 or a uint, which is why both are read through Convert.
					var myArrayEntry = (object[]) myEnumerator.Value;

					var tmpDescr = myArrayEntry[0].ToString();
					var vlanPriorityOverride = Convert.ToByte(myArrayEntry[1]);
					var vlanAvayaIsId = Convert.ToUInt32(myArrayEntry[2]);
					

				    // Names are cut only in the 64 and 256 modes. Example: a 40-character name
				    // shows its first 25 characters there but stays whole in a 16-entry mode.
				    truncatedDesc = (CurrentVlanMode == VlanMode.Enhanced || CurrentVlanMode == VlanMode.Static256)
				                    && tmpDescr != string.Empty && tmpDescr.Length > CurrentVlanDescrLen
				        ? tmpDescr.Substring(0, CurrentVlanDescrLen)
				        : tmpDescr.ToString();

					cell = new Cell(truncatedDesc, stringEditor);
					cell.View = gridVLANTable.ViewCellWhite;
					gridVLANTable[row, 1] = cell;

					// The MGMT cell starts as "-" and is overwritten by the port loop below, which
					// also starts at column 2.
					if (!IsPortBased)
					{
						cell = new Cell("-");
						cell.View = gridVLANTable.ViewRow;
						gridVLANTable[row, 2] = cell;
					}

					// The priority cell depends on mode and firmware. The 64 and 256 tables with
					// the override capability get an editable combo. Other modes show "[Note 3]"
					// with the capability, and the fixed text without it.
					if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint)Global_Cap_4.Enhanced_VLAN_Feature)
						&& cfg.cfg_Ext.VLAN_Table_Mode == (byte) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
					{
						if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, (uint) Global_Cap_10.Vlan_Override_Priority))
						{
							var nCount = 0;
							for (int i = 0; i < Ext.VLAN_TABLE_ENHANCED_SIZE; i++)
                            {
								if (cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i] != 0)
                                {
									// Finds the slot holding this VLAN. If a free slot is reached
									// first, that slot's priority is reset to 8 and shown.
									if (cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i].ToString() == myEnumerator.Key.ToString())
                                    {
										nCount = i;
										break;
									}
								}
								else
                                {
									nCount = i;
									// default value
									cfg.cfg_Ext.vlan_priority_override[i] = 8;
									break;
								}
							}
							// The 64 table shows the priority from the configuration slot found
							// above, not from the list entry.
							cell = new Cell(cbvPrioOverrideValue.getDisplayText(cfg.cfg_Ext.vlan_priority_override[nCount]),
							                comboBoxPath_prio_override_value);
							cell.Tag = true;
							cell.Editor.EditableMode = EditableMode.Focus;
							cell.View.TextAlignment = ContentAlignment.MiddleLeft;
							cell.View = gridVLANTable.ViewRowComboBoxWhite;
							gridVLANTable[row, MaxPortNum] = cell;
						}
						else
						{
							cell = new Cell("Not supported by Firmware");
							cell.View = gridVLANTable.ViewRow;
							cell.View.TextAlignment = ContentAlignment.MiddleLeft;
							gridVLANTable[row, MaxPortNum] = cell;
						}
					}
				    else if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, (uint) Global_Cap_11.Hybrid_Trunking)
				        && cfg.cfg_Ext.VLAN_Table_Mode == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
					{
						// The 256 table shows the priority from the list entry, which InitValues
						// filled from the configuration and the priority editor keeps current.
						if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, (uint) Global_Cap_10.Vlan_Override_Priority))
						{
							for (int i = 0; i < Ext_2.VLAN_TABLE_SIZE_256; i++)
							{
								if (cfg.cfg_Ext_2.VLAN_256_ID[i] != 0)
								{
									if (cfg.cfg_Ext_2.VLAN_256_ID[i].ToString() == myEnumerator.Key.ToString())
									{
										break;
									}
								}
								else
								{
									// If the ID is not found before a free slot, the shown
									// priority falls back to 8 (Disabled).
									cfg.cfg_Ext_2.vlan_256_priority_override[i] = 8;
									vlanPriorityOverride = 8;
									break;
								}
							}

							cell = new Cell(cbvPrioOverrideValue.getDisplayText(vlanPriorityOverride), comboBoxPath_prio_override_value);
							cell.Tag = true;
							cell.Editor.EditableMode = EditableMode.Focus;
							cell.View.TextAlignment = ContentAlignment.MiddleLeft;
							cell.View = gridVLANTable.ViewRowComboBoxWhite;
							gridVLANTable[row, MaxPortNum] = cell;
						}
						else
						{
							cell = new Cell("Not supported by Firmware");
							cell.View = gridVLANTable.ViewRow;
							cell.View.TextAlignment = ContentAlignment.MiddleLeft;
							gridVLANTable[row, MaxPortNum] = cell;
						}
					}
					else if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, (uint) Global_Cap_10.Vlan_Override_Priority))
					{
						cell = new Cell("[Note 3]");
						cell.View = gridVLANTable.ViewRow;
						cell.View.TextAlignment = ContentAlignment.MiddleLeft;						
						gridVLANTable[row, MaxPortNum] = cell;
                    }
					else
					{
						cell = new Cell("Not supported by Firmware");
						cell.View = gridVLANTable.ViewRow;
						cell.View.TextAlignment = ContentAlignment.MiddleLeft;                     
						gridVLANTable[row, MaxPortNum] = cell;
					}

					if (IsISID)
					{
						if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint) Global_Cap_4.Avaya_Fabric_Attach)
							&& Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint) Global_Cap_4.Enhanced_VLAN_Feature)
							&& cfg.cfg_Ext.VLAN_Table_Mode == (byte)VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
						{
							// The 64-table lookup scans the 64-table IDs but writes the 256-table
							// I-SID array, the same array InitValues reads for this table.
							for (int i = 0; i < Ext.VLAN_TABLE_ENHANCED_SIZE; i++)
							{
								if (cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i] != 0)
								{
									if (cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i].ToString() == myEnumerator.Key.ToString())
									{
										break;
									}
								}
								else
								{
									cfg.cfg_Ext_2.vlan_256_isid[i] = 0;
									vlanAvayaIsId = 0;
									break;
								}
							}
							// The cell is typed uint, so input is parsed as an unsigned number
							// before the I-SID validation handler checks range and duplicates.
							cell = new Cell(vlanAvayaIsId, typeof (uint));
							cell.View = gridVLANTable.ViewCellWhite;
							cell.Editor.Validating += Editor_Validating_Avaya_I_SID;
							cell.Editor.EditableMode = EditableMode.Focus;
							gridVLANTable[row, MaxPortNum + AddISID] = cell;
						}
						else if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, (uint) Global_Cap_11.Hybrid_Trunking)
							&& cfg.cfg_Ext.VLAN_Table_Mode == (byte)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256
							&& Checks.IsInBit(cfg.cfg_Cap.Global_Cap_4, (uint) Global_Cap_4.Avaya_Fabric_Attach))
						{
							for (int i = 0; i < Ext_2.VLAN_TABLE_SIZE_256; i++)
							{
								if (cfg.cfg_Ext_2.VLAN_256_ID[i] != 0)
								{
									if (cfg.cfg_Ext_2.VLAN_256_ID[i].ToString() == myEnumerator.Key.ToString())
									{
										break;
									}
								}
								else
								{
									cfg.cfg_Ext_2.vlan_256_isid[i] = 0;
									vlanAvayaIsId = 0;
									break;
								}
							}
							cell = new Cell(vlanAvayaIsId, typeof(uint));
							cell.View = gridVLANTable.ViewCellWhite;
							cell.Editor.Validating += Editor_Validating_Avaya_I_SID;
							cell.Editor.EditableMode = EditableMode.Focus;
							gridVLANTable[row, MaxPortNum + AddISID] = cell;
						}
						else if (!IsPortBased)
						{
							cell = new Cell("[Note 3]");
							cell.View = gridVLANTable.ViewRow;
							cell.View.TextAlignment = ContentAlignment.MiddleLeft;
							gridVLANTable[row, MaxPortNum + AddISID] = cell;
						}
					}

					for (int i = (int)VlanTablePos.ColMgmt; i < MaxPortNum; i++)
					{
						// Default and voice VLAN markers take precedence over any trunking
						// membership for the port.
						if (myEnumerator.Key.ToString() == cfg.cfg_Ext.Vlan_Id[i - 2].ToString()
                            || myEnumerator.Key.ToString() == cfg.cfg_Ext.Voice_Vlan_Id[i - 2].ToString())
						{
							if (myEnumerator.Key.ToString() == cfg.cfg_Ext.Vlan_Id[i - 2].ToString())
							{
								cell = new Cell("D");
								cell.View = gridVLANTable.ViewRow;
							}
							else if (myEnumerator.Key.ToString() == cfg.cfg_Ext.Voice_Vlan_Id[i - 2].ToString())
							{
								cell = new Cell("V");
								cell.View = gridVLANTable.ViewRow;
							}
						}
						else if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int) PortTrunkingMode.Hybrid)
						{
							var tmpBool = false;
							var tmpBool2 = false;
							var vlanEntry = 0;

							// Finds the 256-table slot for this VLAN, or the first free slot,
							// whose masks then read as non-member.
							for (int j = 0; j < Ext_2.VLAN_TABLE_SIZE_256; j++)
							{
								if (cfg.cfg_Ext_2.VLAN_256_ID[j] != 0)
								{
									if (cfg.cfg_Ext_2.VLAN_256_ID[j].ToString() == myEnumerator.Key.ToString()) 
									{
										vlanEntry = j;
										break;
									}
								}
								else
								{
									vlanEntry = j;
									break;
								}
							}

							// The port index i - 2 is the bit number, so the MGMT column tests bit
							// 0 and column 5 tests bit 3.
							tmpBool = IsVLANPortMember(vlanEntry, i - 2);
							tmpBool2 = IsVLANPortUntag(vlanEntry, i - 2);

							// Member and untagged gives "U", member only gives "T", and neither
							// gives "-". An untagged bit without membership shows an empty cell.
							if (tmpBool && tmpBool2)
							{
								cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int)VLAN_TrunkType.Untagged), comboBoxPath_VLANTrunkType);
							}
							else if (tmpBool && !tmpBool2)
							{
								cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int)VLAN_TrunkType.Tagged), comboBoxPath_VLANTrunkType);
							}
							else if (!tmpBool && !tmpBool2)
                            {
								cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int)VLAN_TrunkType.None), comboBoxPath_VLANTrunkType);
								cell.View.BackColor = Color.AliceBlue;	
							}
							else
							{
								cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int)VLAN_TrunkType.None), comboBoxPath_VLANTrunkType);
								cell.Value = "";
							}

							cell.Tag = true;
							cell.Editor.EditableMode = EditableMode.Focus;
							cell.View = gridVLANTable.ViewRowComboBoxWhite;
						}
						else if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int)PortTrunkingMode.Trunked)
						{
							// Non-hybrid ports show a fixed status: "T" for trunked, "U" for the
							// tagged trunking mode and "-" otherwise. These match the statuses
							// RefreshVLANGrid sets for the codes 1, 2 and 0.
							cell = new Cell("T");
							cell.View = gridVLANTable.ViewRow;
						}
						else if (cfg.cfg_Ext.Trunking_Mode[i - 2] == (int)PortTrunkingMode.Tagged)
						{
							cell = new Cell("U");
							cell.View = gridVLANTable.ViewRow;
						}
						else
						{
							cell = new Cell("-");
							cell.View = gridVLANTable.ViewRow;
						}

						gridVLANTable[row, i] = cell;
					}

					row++;
				}
			}
			// index is the number of fixed rows below the header: 4 in the 256 layout, 1 with only
			// the trunking row, and 0 in port-based mode.
			var index = 0;

            if (!IsPortBased && CurrentVlanMode == VlanMode.Static256)
            {
                index = (int)VlanTablePos.AddRowCountHyb;
            }
            else if (!IsPortBased)
            {
                index = (int)VlanTablePos.AddRowCount;
            }		    

			// Fills the table with blank rows up to the fixed slot count of the current mode.
			// SaveValues reads exactly that many rows from fixed offsets.
			while (row <= CurrentVlanNumRows + index)
			{
				gridVLANTable.Rows.Insert(row);
				gridVLANTable.Rows[row].Height = 20;
				// Every column from VLAN-ID to the last column gets a blank cell, so SaveValues
				// reads an empty VLAN-ID for unused slots.
				for (int i = 0; i <= MaxPortNum + AddISID; i++)
				{
					cell = new Cell(String.Empty);
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[row, i] = cell;
				}

				cell = new Cell(string.Empty);
				cell.View = gridVLANTable.ViewRow;

				gridVLANTable[row, MaxPortNum] = cell;

				if (IsISID)
				{
					cell = new Cell(string.Empty);
					cell.View = gridVLANTable.ViewRow;
					// Matches the I-SID column position MaxPortNum + AddISID, because AddISID is 1
					// whenever IsISID is set.
					gridVLANTable[row, MaxPortNum + 1] = cell;
				}

				if (CurrentVlanMode == VlanMode.Static256)
				{
					// row - (index + 1) turns a grid row back into a table slot, so each unused
					// slot is reset to priority 8 (Disabled).
					cfg.cfg_Ext_2.vlan_256_priority_override[row - (index+1)] = 8;
				}
				else
				{
					// Example: in the 16-entry layout with index 1, blank grid row 5 resets slot 3
					// of vlan_priority_override.
					cfg.cfg_Ext.vlan_priority_override[row - (index+1)] = 8;
				}

				row++;
			}
            // Try to force redraw -> to show unused rows    
            gridVLANTable.Size = new Size(gridVLANTable.Size.Width + 1, gridVLANTable.Size.Height);
			gridVLANTable.Size = new Size(gridVLANTable.Size.Width - 1, gridVLANTable.Size.Height);
		}

		private void InitRules()
		{
			// VLAN IDs 1 to 4095.
			nb_id.MaxValue = 4095;
			nb_id.MinValue = 1;
			nb_id.NoCancelIfEmpty = true;

			// Without this bit the ethertype combo is disabled, and SaveValues then leaves
			// Tagging_Ethertype unchanged.
			if ((cfg.cfg_Cap.Global_Cap & (uint) Port_Global_Cap.Vlan_Stacking) != (uint) Port_Global_Cap.Vlan_Stacking)
			{
				comboBox_VLAN_Ethertype.Enabled = false;
			}

			// At most 32 characters for the key and its confirmation.
			tb_Fabric_Attach_authentication_key.MaxLength = 32;
			tb_Confirm_Fabric_Attach_authentication_key.MaxLength = 32;

		}

		private void NbIdValidating(object sender, CancelEventArgs e)
		{
			// The page-level valid flag follows the ID box validation.
			bEditorValuesValid = !e.Cancel;
		}

		private void InitEvents()
		{
			RecursiveAddEvents(Controls);

			nb_id.Validating += NbIdValidating;
			comboBox_VLAN_Table_Mode.SelectedIndexChanged += ComboBoxVlanTableModeSelectedIndexChanged;
			// An ethertype change only marks the page as changed. The value itself is read in
			// SaveValues.
			comboBox_VLAN_Ethertype.SelectedIndexChanged += TabPageChanged;

			// The key pair is checked when the page itself validates, so it cannot be left
			// unequal.
			Validating += ConfirmAuthKeysValidating;
		}
		#endregion

		#region Events
		/// <summary>
		/// After a Yes answer the steps run in a fixed order. First come the mode variables and
		/// IsPortBased, then the VLAN setup page refresh, PrevSelectedValue, the priority resets
		/// and the stored mode. The VLAN list comes next, and InitGrid and FillGridFromSortedList,
		/// which read all of these, run last.
		/// </summary>
		private void ComboBoxVlanTableModeSelectedIndexChanged(object sender, EventArgs e)
		{
			if (MessageBox.Show(ResourcesMessageBox.mbtChangeVLANTableMode, ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.YesNo,
			                    MessageBoxIcon.Warning) == DialogResult.No)
			{
				// The handler is detached while the old value is restored. Otherwise the revert
				// would raise the confirmation prompt again.
				comboBox_VLAN_Table_Mode.SelectedIndexChanged -= ComboBoxVlanTableModeSelectedIndexChanged;
				((ComboBox) sender).SelectedValue = PrevSelectedValue;
				comboBox_VLAN_Table_Mode.SelectedIndexChanged += ComboBoxVlanTableModeSelectedIndexChanged;
				return;
			}
				KeepOldVLAN = false;
                
		    // KeepOldVLAN stays true only when going to a mode at least as large from a 802.1Q
		    // table. Any other change rebuilds the VLAN list from the IDs used on other pages.
		    if ((byte) ((ComboBox) sender).SelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
			{
				// Example: going from the 256 table to the 64 table drops the entered VLANs,
				// because only the dynamic, static 16 and 64 modes keep them.
				if (PrevSelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_DynamicTable ||
					PrevSelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable ||
					PrevSelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
				{
					KeepOldVLAN = true;
				}

				SetCurrentVlanVars(VlanMode.Enhanced);
				IsPortBased = false;
			}
			else if ((byte)((ComboBox)sender).SelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
			{
				// Every 802.1Q mode keeps its VLANs when switching to the 256 table. Only a switch
				// from port-based mode rebuilds the list.
				if (PrevSelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced ||
					PrevSelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable ||
					PrevSelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_DynamicTable ||
					PrevSelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
				{
					KeepOldVLAN = true;
				}

				SetCurrentVlanVars(VlanMode.Static256);
				IsPortBased = false;
			}
			else
		    {
				// The static 16, dynamic and port-based modes all use Normal, and IsPortBased
				// picks the port-based layout.
				SetCurrentVlanVars(VlanMode.Normal);
				if ((byte)((ComboBox)sender).SelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_PortBased)
					IsPortBased = true;
				else
					IsPortBased = false;
			}

			// This is tested before PrevSelectedValue is overwritten below. It reacts to leaving
			// or re-entering the 256 table, whose hybrid trunking the VLAN setup page must
			// refresh.
			if (PrevSelectedValue == (int)VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
			{
				tp_VLAN.UpdateTrunkingMode();
			}

			PrevSelectedValue = (byte) ((ComboBox) sender).SelectedValue;		    

		    // Entering the 64 or 256 table resets every priority override to 8 (Disabled), in both
		    // the configuration and the in-memory list.
		    if ((byte) ((ComboBox) sender).SelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_Enhanced)
		    {
		        for (var i = 0; i < Ext.VLAN_TABLE_ENHANCED_SIZE; i++)
		        {
		            cfg.cfg_Ext.vlan_priority_override[i] = 8;
		        }

		        foreach (var tmpKey in SortedListVlanIds.Keys)
		        {
		            ((object[]) SortedListVlanIds[tmpKey])[1] = (byte) 8;
		        }
		    }
		    else if ((byte) ((ComboBox) sender).SelectedValue == (int) VLAN_Table_Mode.VLAN_TableMode_StaticTable_256)
		    {
		        for (var i = 0; i < Ext_2.VLAN_TABLE_SIZE_256; i++)
		        {
		            cfg.cfg_Ext_2.vlan_256_priority_override[i] = 8;
		        }

		        foreach (var tmpKey in SortedListVlanIds.Keys)
		        {
		            ((object[]) SortedListVlanIds[tmpKey])[1] = (byte) 8;
		        }
		    }

		    // This must be written before InitGrid, which reads VLAN_Table_Mode from the
		    // configuration to decide the column layout and I-SID use.
		    cfg.cfg_Ext.VLAN_Table_Mode = (byte) comboBox_VLAN_Table_Mode.SelectedValue;

		    // AddUsedVLANIds replaces SortedListVlanIds, so the VLANs entered so far are dropped.
		    if (!KeepOldVLAN)
		    {
		        AddUsedVLANIds();
		    }

		    InitGrid();
			FillGridFromSortedList();
			// The VLAN setup page resets its voice VLAN IDs for the new mode after the grid is
			// rebuilt.
			tp_VLAN.ResetAllVoiceVLANIds((byte) ((ComboBox) sender).SelectedValue);
		}

		/// <summary>
		/// Sets the row count and name length for the mode: 64 or 256 table entries with 25
		/// characters, or 16 entries with 50 characters.
		/// </summary>
		private void SetCurrentVlanVars(VlanMode vlanMode)
		{
			CurrentVlanMode = vlanMode;
			    if (CurrentVlanMode == VlanMode.Enhanced)
			    {
			        CurrentVlanNumRows = Ext.VLAN_TABLE_ENHANCED_SIZE;
			        CurrentVlanDescrLen = 25;
			    }
			    else if (CurrentVlanMode == VlanMode.Static256)
			    {
			        CurrentVlanNumRows = Ext_2.VLAN_TABLE_SIZE_256;
			        CurrentVlanDescrLen = 25;
			    }
			    else if (CurrentVlanMode == VlanMode.Normal)
			    {
			        CurrentVlanNumRows = 16;
			        CurrentVlanDescrLen = 50;
			    }
		}

		#endregion

		#region Own Common Helper

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
                
    /// <summary>
    /// Hybrid ports get Tag, optional Untag and Clear buttons in the three button rows. Other ports
    /// get blank cells.
    /// </summary>
    private void AddButtons(int colPos, bool IsHybrid) 
    { 
        if (IsHybrid) 
        { 
            var cellButtonSelectAllTag = new SourceGrid.Cells.Controllers.Button(); 
            cellButtonSelectAllTag.Executed += CellButtonSelectAllTagClick; 

            var cellButtonSelectAllUntag = new SourceGrid.Cells.Controllers.Button(); 
            cellButtonSelectAllUntag.Executed += CellButtonSelectAllUntagClick;

            var cellButtonClearAll = new SourceGrid.Cells.Controllers.Button();
            cellButtonClearAll.Executed += CellButtonClearAllClick;

            cell = new Cell("Select all Static256 modes as Tag");
            cell.View.TextAlignment = ContentAlignment.MiddleLeft; 
            cell.View.BackColor = Color.WhiteSmoke;
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos] = cell; 
            
            // This replaces the text cell just placed, so only the button remains in the cell.
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos] = new SourceGrid.Cells.Button("T"); 
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos].View = new SourceGrid.Cells.Views.Button();
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos].View.TextAlignment = ContentAlignment.MiddleCenter; 
            // Each button cell gets its own controller, whose handler reads the column from the
            // clicked cell's context.
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos].Controller.AddController(cellButtonSelectAllTag); 

            // Without untagged support the Untag row cell of this column is left as it was.
            if (_allowPacketsWithUntaggedVLANs)
            {
                cell = new Cell("Select all Static256 modes as Untag");
                cell.View.TextAlignment = ContentAlignment.MiddleLeft; 
                cell.View.BackColor = Color.WhiteSmoke;
                gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos] = cell; 

                gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos] = new SourceGrid.Cells.Button("U"); 
                gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos].View = new SourceGrid.Cells.Views.Button();
                gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos].View.TextAlignment = ContentAlignment.MiddleCenter; 
                gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos].Controller.AddController(cellButtonSelectAllUntag);
            }

            cell = new Cell("Clear All");
            cell.View.TextAlignment = ContentAlignment.MiddleLeft;
            cell.View.BackColor = Color.WhiteSmoke;
            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos] = cell;

            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos] = new SourceGrid.Cells.Button("-");
            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos].View = new SourceGrid.Cells.Views.Button();
            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos].View.TextAlignment = ContentAlignment.MiddleCenter;
            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos].Controller.AddController(cellButtonClearAll);
        } 
        else 
        { 
            // Non-hybrid columns get blank cells, which also removes buttons from a column that
            // was hybrid before.
            cell = new Cell(String.Empty); 
            cell.View = gridVLANTable.ViewRow; 
            gridVLANTable[(int)VlanTablePos.RowSelectAllTag, colPos] = cell; 
            
            cell = new Cell(String.Empty); 
            cell.View = gridVLANTable.ViewRow; 
            gridVLANTable[(int)VlanTablePos.RowSelectAllUntag, colPos] = cell;

            cell = new Cell(String.Empty);
            cell.View = gridVLANTable.ViewRow;
            gridVLANTable[(int)VlanTablePos.RowClearAll, colPos] = cell;
        } 
    } 
		/// <summary>
		/// Shows an error and keeps focus when the box is empty. Otherwise it adds the ID with a
		/// duplicate warning and clears the box.
		/// </summary>
		private void BtAddClick(Object sender, EventArgs e)
		{
			if (nb_id.Text == string.Empty)
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueNoVlanId);
				nb_id.Focus();
				return;
			}
			//keep focus after add
			AddVLANIdInTable(nb_id.Text, true);
			nb_id.Focus();
			nb_id.Text = string.Empty;
		}

		public int GetVLANIdPosInTable(string vlanid, out bool found)
		{
			var row = 0;

			// row counts the fixed rows below the header: 4 in the 256 layout, 1 with the trunking
			// row, 0 in port-based mode. Example: in the 16-entry layout, an ID in grid row 3
			// returns 2.
			if (!IsPortBased && CurrentVlanMode == VlanMode.Static256)
			{
				row = 4;
			}
			 else if(!IsPortBased)
			 {
			  row = 1;
			 }

			// The result is relative to the first VLAN row - 1. It is the row of the matching ID
			// or the first blank row, with found telling which. -1 means every slot holds another
			// ID.
			for (var i = 1; i < gridVLANTable.RowsCount - row; i++)
			{
				// Column 0 cells hold strings, because FillGridFromSortedList writes the key's
				// text and blank rows hold string.Empty.
				if ((string) gridVLANTable[i + row, 0].Value == vlanid)
				{
					found = true;
					return i;
				}
				if ((string) gridVLANTable[i + row, 0].Value == string.Empty)
				{
					found = false;
					return i;
				}
			}
			found = false;
			return -1;
		}

		/// <summary>
		/// Walks the rows the same way as GetVLANIdPosInTable but compares column MaxPortNum + 1,
		/// the I-SID column, so it is meaningful only when IsISID is set.
		/// </summary>
		public int GetISIDPosInTable(string vlanid, out bool found)
		{
			var row = 0;
			var col = MaxPortNum + 1;
			if (!IsPortBased && CurrentVlanMode == VlanMode.Static256)
			{
				row = 4;
			}
			else if (!IsPortBased)
			{
				row = 1;
			}

			for (var i = 1; i < gridVLANTable.RowsCount - row; i++)
			{
				// I-SID 0 means "none", so it never counts as a duplicate.
				if (gridVLANTable[i + row, col].Value.ToString() == vlanid && gridVLANTable[i + row, col].Value.ToString(
					) != "0")
				{
					found = true;
					return i;
				}
				if (gridVLANTable[i + row, col].Value.ToString() == string.Empty)
				{
					found = false;
					return i;
				}
			}
			found = false;
			return -1;
		}

		/// <summary>
		/// Returns true when the ID is now in the list, either newly added or already present with
		/// bMsgIdDouble false. It returns false for a reported duplicate or a full table.
		/// </summary>
		public bool AddVLANIdInTable(string sId, bool bMsgIdDouble)
		{
			// Clears the selection so a later SelectCell marks only the duplicate row.
			gridVLANTable.Selection.ResetSelection(false);

			bool isvlanInList;

			var existPosition = GetVLANIdPosInTable(sId, out isvlanInList);
			if (isvlanInList)
			{
				// When bMsgIdDouble is false, an existing ID is silently accepted.
				if (!bMsgIdDouble)
				{
					return true;
				}
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueVlanIdInTable);

				gridVLANTable.Selection.SelectCell(new Position(existPosition, 0), true);

				return false;
			}

			// No match and no blank row: the table is full for this mode.
			if (existPosition == -1)
			{
				MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueNumberVlanIds, CurrentVlanNumRows));
				nb_id.Focus();
				return false;
			}
			// The grid is rebuilt from SortedListVlanIds, so pending grid edits must reach the
			// configuration first.
			SaveValues(); // saved values are a base for new table, values not saved would be lost
			// A new entry starts with an empty name, priority 8 (Disabled) and I-SID 0.
			SortedListVlanIds.Add(ushort.Parse(sId), new object[] {string.Empty, (byte) 8, 0});
			FillGridFromSortedList();

			TabPageChanged(this, new EventArgs());

			return true;
		}

		/// <summary>
		/// trunkingMode codes: "0" disabled, "1" trunked, "2" tagged, "3" hybrid, "" not available.
		/// Each sets the status shown for non-member rows.
		/// </summary>
		public void RefreshVLANGrid(int pos, string defaultVlan, string voicevlan, string trunkingMode)
		{
			var trunkingModeString = string.Empty;
			var vlanStatusString = string.Empty;
			var tmpBool = false;
			var tmp256 = false;

			if (CurrentVlanMode == VlanMode.Static256)
			{
				tmp256 = true;
			}

			// An unknown code leaves both strings empty, so the trunking cell and the status cells
			// of this column become empty.
			switch (trunkingMode)
			{
				case "0":
					trunkingModeString = "DIS";
					vlanStatusString = "-";
					break;
				case "1":
					trunkingModeString = "TRU";
					vlanStatusString = "T";
					break;
				case "2":
					trunkingModeString = "TWT";
					vlanStatusString = "U";
					break;
				case "3":
					trunkingModeString = "HYB";
					tmpBool = true;
					break;
				case "":
                    trunkingModeString = "n/a";
					vlanStatusString = "-";
					break;
			}

			cell = new Cell(trunkingModeString);
			cell.View = gridVLANTable.ViewRow;
			// Row 1 is the trunking row. pos is the zero-based port-setup index, so its column is
			// pos + 1.
			gridVLANTable[1, pos + 1] = cell;

			// Buttons are redrawn whenever the column's trunking code changes, and only code 3
			// gets them.
			AddButtons(pos + 1, tmpBool);

			var myEnumerator = SortedListVlanIds.GetEnumerator();
			var amountVlans = SortedListVlanIds.Count;

			// The list is sorted by VLAN ID, so a placeholder ID 0 can only be the first key. It
			// is skipped to keep grid rows and entries aligned.
			if (SortedListVlanIds.GetKey(0).ToString() == "0")
			{
				amountVlans = amountVlans - 1;
				myEnumerator.MoveNext();
			}

			var row = 0;
			if (tmp256)
			{
				// First VLAN row: 5 with the button rows of the 256 table, otherwise 2.
				row = 5;
			}
			 else
			 {
			  row = 2;
			 }

			// Rows are addressed by list position as i + row. This matches the grid because
			// FillGridFromSortedList wrote one row per nonzero key in the same sorted order.
			for (var i = 0; i < amountVlans; i++)
			{
				myEnumerator.MoveNext();

				// The default VLAN wins over the voice VLAN when both IDs are equal.
				if (myEnumerator.Key.ToString() == defaultVlan)
				{
					cell = new Cell("D");
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[i + row, pos + 1] = cell;
				}
				else if (myEnumerator.Key.ToString() == voicevlan)
				{
					cell = new Cell("V");
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[i + row, pos + 1] = cell;
				}
				else if (tmpBool)
				{
				    if (gridVLANTable[i + row, pos + 1] != null 
                        && gridVLANTable[i + row, pos + 1].Value != null 
                        && (!string.IsNullOrEmpty(gridVLANTable[i + row, pos + 1].Value.ToString())
				             && cbvVlanTrunkTypeValue.getDisplayText().Contains(gridVLANTable[i + row, pos + 1].Value.ToString())))
				    {
				        // dont overwrite valid values of 'comboBoxPath_VLANTrunkType' (keep manual selection)
				        cell = new Cell(gridVLANTable[i + row, pos + 1].Value, comboBoxPath_VLANTrunkType) {Tag = true};
				    }
				    else if (gridVLANTable[i + row, pos + 1].Value.ToString() == "D")
					{
						// A port switched to hybrid loses its default marker here. The entry
						// becomes tagged and the user is told which port changed.
						cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int) VLAN_TrunkType.Tagged), comboBoxPath_VLANTrunkType){Tag = true};
						MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtInfoDefaultVLANChanged, gridVLANTable[i + row, 0].Value, pos - 1));
					}
					else
					{
						cell = new Cell(cbvVlanTrunkTypeValue.getDisplayText((int)VLAN_TrunkType.None), comboBoxPath_VLANTrunkType){Tag = true};
					}
					cell.Editor.EditableMode = EditableMode.Focus;
					cell.View = gridVLANTable.ViewRowComboBoxWhite;
					gridVLANTable[i + row, pos + 1] = cell;
				}
				else
				{
					// Non-hybrid codes write the fixed status into every VLAN row that is not the
					// default or voice VLAN.
					cell = new Cell(vlanStatusString);
					cell.View = gridVLANTable.ViewRow;
					gridVLANTable[i + row, pos + 1] = cell;
				}
			}
			// Rebuilding cells replaces their values, so the result is saved at once.
			SaveValues();
		}

		/// <summary>
		/// Deletes the typed ID when the list holds it and CheckVLANId finds no other use. Example:
		/// deleting the second of three VLANs moves the third up one row, and SaveValues then
		/// stores it in the next lower slot.
		/// </summary>
		private void BtDeleteClick(Object sender, EventArgs e)
		{
			DeleteRow = true;
			if (nb_id.Text == string.Empty)
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueNoVlanId);
				nb_id.Focus();
				return;
			}
			// The box text is parsed as ushort. The ID box limits it to 1 to 4095.
			if (SortedListVlanIds.ContainsKey(ushort.Parse(nb_id.Text)))
			{
				if (!CheckVLANId(ushort.Parse(nb_id.Text)))
				{
					// The grid is rebuilt from SortedListVlanIds, so pending grid edits must reach
					// the configuration first.
					SaveValues(); // saved values are a base for new table, values not saved would be lost
					SortedListVlanIds.Remove(ushort.Parse(nb_id.Text));
					FillGridFromSortedList();
					TabPageChanged(sender, e);
				}
			}
			else
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueVlandIdNotFound);
				nb_id.Focus();
			}
			nb_id.Text = string.Empty;
			DeleteRow = false;
		}

		/// <summary>
		/// Replaces the list with IDs used elsewhere: the authentication IDs from the VLAN setup
		/// page, chosen by capability, then whatever AddVlanPortSetupInList adds. Without the VLAN
		/// setup page the list stays empty. New entries get priority 8 and I-SID 0.
		/// </summary>
		private void AddUsedVLANIds()
		{
			SortedListVlanIds = new SortedListCheckAdd();

			if (tp_VLAN == null)
			{
				return;
			}

            if ((cfg.cfg_Cap.Global_Cap & (uint)Global_Cap.Network_Auth) == (uint)Global_Cap.Network_Auth)
			{
                // These IDs are used by other functions and are kept so the new table still
                // contains them.
                SortedListVlanIds.Add(ushort.Parse(tp_VLAN.nb_port_auth_unsecure_vlan_id.Text), new object[] { string.Empty, _defaultPrioOverride, 0});
			}
            if  ((cfg.cfg_Cap.Global_Cap & (uint)Global_Cap.Dot1x) == (uint)Global_Cap.Dot1x)
			{
                SortedListVlanIds.Add(ushort.Parse(tp_VLAN.nb_Dot1x_auth_fail_vlan_id.Text), new object[] { string.Empty, _defaultPrioOverride, 0 });
			}

            // The guest and RADIUS-inaccessible IDs are added only when Global_Cap_FW_Version is
            // at least 360, as in CheckVLANId.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, (uint)Global_Cap.Network_Auth) && cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
            {
                SortedListVlanIds.Add(ushort.Parse(tp_VLAN.nb_guest_vlan_id.Text), new object[] { string.Empty, _defaultPrioOverride, 0 });
                SortedListVlanIds.Add(ushort.Parse(tp_VLAN.nb_radius_inaccessible_vlan_id.Text), new object[] { string.Empty, _defaultPrioOverride, 0 });
            }
			tp_VLAN.AddVlanPortSetupInList(ref SortedListVlanIds);
		}

		/// <summary>
		///   Check if the VLAN Id can be deleted, if VLAN Id is used in another function than false
		/// </summary>
		/// <param name="id"> VLAN Id </param>
		/// <returns> false if the VLAN Id can be deleted, true if used in other function </returns>
		private bool CheckVLANId(ushort id)
		{
			string vlanName;
			if (tp_VLAN != null)
			{
                // Each check parses a box on the VLAN setup page with ushort.Parse, which throws
                // on text that is not a number.
                if ((cfg.cfg_Cap.Global_Cap & (uint)Global_Cap.Network_Auth) == (uint)Global_Cap.Network_Auth && ushort.Parse(tp_VLAN.nb_port_auth_unsecure_vlan_id.Text) == id)
				{
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedRadius);
					return true;
				}
                if ((cfg.cfg_Cap.Global_Cap & (uint)Global_Cap.Dot1x) == (uint)Global_Cap.Dot1x && ushort.Parse(tp_VLAN.nb_Dot1x_auth_fail_vlan_id.Text) == id)
				{
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedIee802);
					return true;
				}

                if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, (uint)Global_Cap.Network_Auth) && cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
                {
                    if (ushort.Parse(tp_VLAN.nb_guest_vlan_id.Text) == id)
                    {
                        MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusGuest);
                        return true;
                    }
                    if (ushort.Parse(tp_VLAN.nb_radius_inaccessible_vlan_id.Text) == id)
                    {
                        MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedRadiusInaccess);
                        return true;
                    }
                }

				// VLANs referenced by the port setup or MRP also block deletion.
				if (tp_VLAN.IsVlanIdInVlanPortSetup(id, out vlanName))
				{
					MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedX, vlanName));
					return true;
				}
			}

			string mrpName;
			// MRP is checked even when the VLAN setup page is missing.
			if (tp_MRP != null && tp_MRP.IsVlanIdInGrid(id, out mrpName))
			{
				MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueDeleteFailedVlanIdUsedMrpX, mrpName));
				return true;
			}

			return false;
		}

		private void Editor_Validating_Avaya_I_SID(object sender, ValidatingCellEventArgs e)
		{
			if (!e.Cancel && e.NewValue is uint)
			{
				// The header text of the edited column, without any " (*)" marker, names the field
				// in the range error.
				var tmpValue = ((string) gridVLANTable[0, e.CellContext.Position.Column].Value).Replace(" (*)", "");
				const uint minValue = 0;
				// An I-SID is a 24-bit value, so the range is 0 to 16777215. The lower bound is
				// checked but can never fail for a uint.
				const uint maxValue = 16777215; // 2^24-1

                if ((uint)e.NewValue < minValue || (uint)e.NewValue > maxValue)
				{
					MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRangeWithPrefix, tmpValue, minValue, maxValue));
					e.Cancel = true;
				}

				bool tmpBool;
				// An I-SID already used by another VLAN row is rejected.
				GetISIDPosInTable((e.NewValue).ToString(), out tmpBool);

				if (tmpBool)
				{
					MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorWrongValueISIDInTable);
					e.Cancel = true;
				}

				// Only an accepted value reaches the list. The row's VLAN-ID in column 0 is the
				// key.
				if (!e.Cancel)
				{
                    var cellContextValue = (object[])SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, 0].Value)];
                    cellContextValue[2] = (uint)e.NewValue;

                    SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, 0].Value)] = cellContextValue;
                }
			}
		}

		private void ComboBoxPath_prio_override_value_Validating(object sender, ValidatingCellEventArgs e)
		{
			if (!e.Cancel && !string.IsNullOrEmpty(e.NewValue.ToString()))
			{
				byte overridePrio;

				if (e.NewValue.ToString() == "Disabled")
				{
					overridePrio = 8;
				}
				else
				{
					// The entries are "n:name", so the text before ':' is the priority. For
					// example, "5:video" gives 5. "Disabled" maps to 8.
					overridePrio = byte.Parse(e.NewValue.ToString().Split(':').GetValue(0).ToString());
				}
				
				// The entry is found through the VLAN-ID in column 0 of the edited row, and its
				// priority element is replaced.
				var cellContextValue = (object[])SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, 0].Value)];
				cellContextValue[1] = overridePrio;

				SortedListVlanIds[Convert.ToUInt16(gridVLANTable[e.CellContext.Position.Row, 0].Value)] = cellContextValue;
			}
		}

		/// <summary>
		/// Reads bit portNum of the 256-table member mask at slot vlanEntry. IsVLANPortUntag does
		/// the same on the untagged mask.
		/// </summary>
		private bool IsVLANPortMember(int vlanEntry, int portNum)
		{
            if (cfg.cfg_Ext_2.VLAN_256_port_members[vlanEntry].ToString() != null)
			{
				uint portNumVal = Convert.ToUInt32(cfg.cfg_Ext_2.VLAN_256_port_members[vlanEntry]);
				// Port n is bit n, matching the masks built in SaveValues. For example, port 3
				// tests mask 8.
				uint bitMask = (uint)1 << portNum;

				// The bit is tested with a mask. 0 means not a member.
				if ((portNumVal & bitMask) <= 0)
				{
					return false;
				}

				return true;
			}
			return false;
		}

		private bool IsVLANPortUntag(int vlanEntry, int portNum)
		{	
            if (cfg.cfg_Ext_2.VLAN_256_port_untagged[vlanEntry].ToString() != null)
			{
				uint portNumVal = Convert.ToUInt32(cfg.cfg_Ext_2.VLAN_256_port_untagged[vlanEntry]);
				// Example: port index 0, the MGMT column, tests mask 1.
				uint bitMask = (uint)1 << portNum;

				if ((portNumVal & bitMask) <= 0)
				{
					return false;
				}

				return true;
			}
			return false;
		}

		/// <summary>
		/// Cancels the page validation and marks the page invalid when the two keys differ.
		/// </summary>
		private void ConfirmAuthKeysValidating(Object sender, CancelEventArgs e)
		{
			if (!ConfirmAuthKeysValidating())
			{
				e.Cancel = true;
				bEditorValuesValid = false;
				return;
			}
			bEditorValuesValid = true;
		}

		/// <summary>
		/// Returns true when the trimmed keys match, including when both are empty. On a mismatch,
		/// focus moves to the first key box with its text selected.
		/// </summary>
		public bool ConfirmAuthKeysValidating()
		{
			// Keys are compared after trimming, so surrounding spaces do not cause a mismatch.
			if (!tb_Fabric_Attach_authentication_key.Text.Trim().Equals(tb_Confirm_Fabric_Attach_authentication_key.Text.Trim()))
			{
				MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorFabricAuthenticationKeyNotIdentic);
				tb_Fabric_Attach_authentication_key.SelectAll();
				tb_Fabric_Attach_authentication_key.Focus();
				return false;
			}

			return true;
		}


		/// <summary>
		///   assumes that the SortedListVlanIds is always up to date (called before)
		/// </summary>
		public override void SaveValues()
		{
			// Without Global_Group1 the table arrays stay untouched. The mode, ethertype and key
			// are still saved when their controls are enabled.
			if ((cfg.cfg_Cap.Global_Cap & (uint) Global_Cap.Global_Group1) == (uint) Global_Cap.Global_Group1)
			{
				// LongVlanTable
				if (CurrentVlanMode == VlanMode.Normal)
				{
					// The 16-entry table uses fixed rows, i + 1 in port-based mode and i + 2
					// otherwise. A blank VLAN-ID clears the slot and its name.
					for (var i = 0; i < 16; i++)
					{
						int row;
					    if (IsPortBased)
					    {
					        row = 1;
					    }
					    else if (CurrentVlanMode == VlanMode.Static256)
					    {
					        row = 5;
					    }
					    else
					    {
					        row = 2;
					    }

					    var gridRow = i + row;


						var VLAN_ID_Descr = cfg.cfg_Ext.VLAN_Table_Descr[i];

						if (gridVLANTable[gridRow, 0].Value == null
						    || (string) gridVLANTable[gridRow, 0].Value == string.Empty)
						{
							cfg.cfg_All.VLAN_Table.VLAN_ID[i] = 0;
							// A cleared name is a new zero-filled array of the same length.
							VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];
						}
						else
						{
							cfg.cfg_All.VLAN_Table.VLAN_ID[i] = ushort.Parse((string) gridVLANTable[gridRow, 0].Value);
							if (gridVLANTable[gridRow, 1].Value == null
							    ||
							    (string) gridVLANTable[gridRow, 1].Value == string.Empty)
							{
								VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];
							}
							else
							{
								VLAN_ID_Descr.Descr = Converter.String2Char(
									(string) gridVLANTable[gridRow, 1].Value, VLAN_ID_Descr.Descr.Length - 1);
							}
						}
						cfg.cfg_Ext.VLAN_Table_Descr[i] = VLAN_ID_Descr;
					}
				}
				else if (CurrentVlanMode == VlanMode.Enhanced)
				{
					for (var i = 0; i < Ext.VLAN_TABLE_ENHANCED_SIZE; i++)
					{
						// The 64 table has no button rows, so slot i is grid row i + 2.
						var row = 2;
						var gridRow = i + row;

						var VLAN_ID_Descr = cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[i];

						if (gridVLANTable[gridRow, 0].Value == null
						    || (string) gridVLANTable[gridRow, 0].Value == string.Empty)
						{
							cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i] = 0;

							VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];

							if ((cfg.cfg_Cap.Global_Cap_10 & (uint) Global_Cap_10.Vlan_Override_Priority)
							    == (uint) Global_Cap_10.Vlan_Override_Priority)
							{
								cfg.cfg_Ext.vlan_priority_override[i] = 8;
							}
						}
						else
						{
							cfg.cfg_Ext.VLAN_Table_Enhanced_ID[i] = ushort.Parse((string) gridVLANTable[gridRow, 0].Value);

						    if ((cfg.cfg_Cap.Global_Cap_10 & (uint) Global_Cap_10.Vlan_Override_Priority) == (uint) Global_Cap_10.Vlan_Override_Priority)
						    {
						        // The grid holds the priority text, and getValue maps it back. For
						        // example, "5:video" gives 5 and "Disabled" gives 8.
						        cfg.cfg_Ext.vlan_priority_override[i] = cbvPrioOverrideValue.getValue((string)gridVLANTable[gridRow, MaxPortNum].Value);
						    }

						    if (gridVLANTable[gridRow, 1].Value == null
						        ||
						        (string) gridVLANTable[gridRow, 1].Value == string.Empty)
						    {
						        VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];
						    }
						    else
						    {
						        VLAN_ID_Descr.Descr = Converter.String2Char(
                                        (string)gridVLANTable[gridRow, 1].Value, VLAN_ID_Descr.Descr.Length - 1);
						    }
						}
						cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[i] = VLAN_ID_Descr;

						if ((cfg.cfg_Cap.Global_Cap_4 & (uint) Global_Cap_4.Avaya_Fabric_Attach) == (uint) Global_Cap_4.Avaya_Fabric_Attach)
						{
							if (((string) gridVLANTable[gridRow, 0].Value) == string.Empty)
							{
								cfg.cfg_Ext_2.vlan_256_isid[i] = 0;
							}
							else
							{
								// The I-SID cell is typed uint, and an empty VLAN-ID means 0.
								cfg.cfg_Ext_2.vlan_256_isid[i] = (uint) gridVLANTable[gridRow, MaxPortNum + AddISID].Value;
							}
						}
					}
				}
				else if (CurrentVlanMode == VlanMode.Static256)
				{
					for (var i = 0; i < Ext_2.VLAN_TABLE_SIZE_256; i++)
					{
						// The 256 table has three button rows, so slot i is grid row i + 5.
						var row = 5;

						var gridRow = i + row;

						var VLAN_ID_Descr = cfg.cfg_Ext_2.VLAN_256_Descr[i];

						if (gridVLANTable[gridRow, 0].Value == null
						    || (string)gridVLANTable[gridRow, 0].Value == string.Empty)
						{
							cfg.cfg_Ext_2.VLAN_256_ID[i] = 0;

							VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];

							if ((cfg.cfg_Cap.Global_Cap_10 & (uint) Global_Cap_10.Vlan_Override_Priority) == (uint) Global_Cap_10.Vlan_Override_Priority)
							{
								cfg.cfg_Ext_2.vlan_256_priority_override[i] = 8;
							}

							// An empty slot also loses all port membership, so no stale port bits
							// remain.
							cfg.cfg_Ext_2.VLAN_256_port_members[i] = 0;
							cfg.cfg_Ext_2.VLAN_256_port_untagged[i] = 0;

							if ((cfg.cfg_Cap.Global_Cap_4 & (uint) Global_Cap_4.Avaya_Fabric_Attach) == (uint) Global_Cap_4.Avaya_Fabric_Attach)
							{
								if (((string)gridVLANTable[gridRow, 0].Value) == string.Empty)
								{
									cfg.cfg_Ext_2.vlan_256_isid[i] = 0;
								}
								else
								{
									cfg.cfg_Ext_2.vlan_256_isid[i] = (uint)gridVLANTable[gridRow, MaxPortNum + AddISID].Value;
								}
							}
						}
						else
						{
							cfg.cfg_Ext_2.VLAN_256_ID[i] = ushort.Parse((string)gridVLANTable[gridRow, 0].Value);

							uint vlanportmembers = 0;
							uint vlanuntagged = 0;

							for (var k = (int)VlanTablePos.ColMgmt; k < MaxPortNum; k++)
							{
								if (gridVLANTable[gridRow, k].Value != null)
								{
									if(gridVLANTable[gridRow, k].ToString() == "D" || gridVLANTable[gridRow, k].ToString() == "U")
									{
										// Column k maps to bit k-2, so the MGMT column is bit 0
										// and port n is bit n. For example, "D" in column 5 (port
										// 3) adds 8 to both masks; "T" or "V" sets only the member
										// bit.
										vlanportmembers += (uint)1 << ((k-2));
										vlanuntagged += (uint) 1 << ((k-2));
									}
									else if (gridVLANTable[gridRow, k].ToString() == "V" || gridVLANTable[gridRow, k].ToString() == "T")
									{
										vlanportmembers += (uint)1 << ((k-2));
										vlanuntagged += (uint) 0 << ((k-2));
									}										  
									else
									{					  					
										vlanportmembers += (uint) 0 << ((k-2));
										vlanuntagged += (uint) 0 << ((k-2));
									}
								}
							}

							// Example: MGMT "T", port 1 "-" and port 2 "U" give members 1 + 4 = 5
							// and untagged 4.
							cfg.cfg_Ext_2.VLAN_256_port_members[i] = vlanportmembers;
							cfg.cfg_Ext_2.VLAN_256_port_untagged[i] = vlanuntagged;

							if ((cfg.cfg_Cap.Global_Cap_4 & (uint) Global_Cap_4.Avaya_Fabric_Attach) == (uint) Global_Cap_4.Avaya_Fabric_Attach)
							{
								// Written only with the fabric attach capability, and the I-SID
								// cell of this row must then hold a uint.
								cfg.cfg_Ext_2.vlan_256_isid[i] = (uint)gridVLANTable[gridRow, MaxPortNum + AddISID].Value;
							}

							if ((cfg.cfg_Cap.Global_Cap_10 & (uint) Global_Cap_10.Vlan_Override_Priority) == (uint) Global_Cap_10.Vlan_Override_Priority)
							{
								cfg.cfg_Ext_2.vlan_256_priority_override[i] = cbvPrioOverrideValue.getValue((string)gridVLANTable[gridRow, MaxPortNum].Value);
							}

							if (gridVLANTable[gridRow, 1].Value == null
								||
								(string) gridVLANTable[gridRow, 1].Value == string.Empty)
							{
								VLAN_ID_Descr.Descr = new char[VLAN_ID_Descr.Descr.Length];
							}
							else
							{
								VLAN_ID_Descr.Descr = Converter.String2Char(
									(string)gridVLANTable[gridRow, 1].Value, VLAN_ID_Descr.Descr.Length - 1);
							}
						}
						cfg.cfg_Ext_2.VLAN_256_Descr[i] = VLAN_ID_Descr;
					}
				}
			}

			// The mode is saved only when its combo is enabled, for example not in the read-only
			// user view.
			if (comboBox_VLAN_Table_Mode.Enabled)
			{
                if (comboBox_VLAN_Table_Mode.SelectedValue != null)
                {
                    cfg.cfg_Ext.VLAN_Table_Mode = (byte)comboBox_VLAN_Table_Mode.SelectedValue;
                }
			}

			if (comboBox_VLAN_Ethertype.Enabled)
			{
				// Combo index 0, 1 and 2 map to ethertypes 8100, 9100 and 9200, the same order as
				// InitValues.
				if (comboBox_VLAN_Ethertype.SelectedIndex == 0)
				{
					cfg.cfg_Ext.Tagging_Ethertype = (int) Tagging_Ethertype.E8100;
				}
				else if (comboBox_VLAN_Ethertype.SelectedIndex == 1)
				{
					cfg.cfg_Ext.Tagging_Ethertype = (int)Tagging_Ethertype.E9100;
				}
				else if (comboBox_VLAN_Ethertype.SelectedIndex == 2)
				{
					cfg.cfg_Ext.Tagging_Ethertype = (int)Tagging_Ethertype.E9200;
				}
			}

			if (tb_Fabric_Attach_authentication_key.Enabled)
			{
				if(String.IsNullOrEmpty(tb_Fabric_Attach_authentication_key.Text))
				{
					// An empty key is replaced by the default key from the resources.
					cfg.cfg_Ext.VlanAvayaFaAuthKey = Resources.StandardPassword;
				}
				else
				{
					cfg.cfg_Ext.VlanAvayaFaAuthKey = tb_Fabric_Attach_authentication_key.Text;
				}		
			}

			// Master configurations also store the per-control master flags.
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				SaveMasterValues();
			}
		}
		#endregion


		public void InitButtons()
		{
			var cellButtonSelectAllTag = new SourceGrid.Cells.Controllers.Button();
			cellButtonSelectAllTag.Executed += CellButtonSelectAllTagClick;

			var cellButtonSelectAllUntag = new SourceGrid.Cells.Controllers.Button();
			cellButtonSelectAllUntag.Executed += CellButtonSelectAllUntagClick;

			var cellButtonClearAll = new SourceGrid.Cells.Controllers.Button();
			cellButtonClearAll.Executed += CellButtonClearAllClick;
		}

		private void SelectAllTagEvent(int column, bool check)
		{
			// Row 5 is the first VLAN row of the 256 table, the only layout that has these
			// buttons. Default and voice cells are left unchanged.
			for (int i = 5; i < gridVLANTable.RowsCount; i++)
			{
				if ((gridVLANTable[i, 0]).ToString() != "" && gridVLANTable[i, column].Value.ToString() != "D" && gridVLANTable[i, column].Value.ToString() != "V")
				{
					// Only the cell value changes and the cell keeps its combo editor. SaveValues
					// later turns "T" into a member bit.
					gridVLANTable[i, column].Value = "T";
				}
			}        
		}

		private void SelectAllUntagEvent(int column, bool check)
		{
			for (int i = 5; i < gridVLANTable.RowsCount; i++)
			{
				if ((gridVLANTable[i, 0]).ToString() != "" && gridVLANTable[i, column].Value.ToString() != "D" && gridVLANTable[i, column].Value.ToString() != "V")
				{
					// "U" becomes both a member and an untagged bit when saved.
					gridVLANTable[i, column].Value = "U";
				}
			}
		}
        
        private void ClearAllEvent(int column, bool check)
        {
            for (int i = 5; i < gridVLANTable.RowsCount; i++)
            {
				// Empty cells are also set to "-".
				if (gridVLANTable[i, column].Value == null || (gridVLANTable[i, 0]).ToString() != "" && gridVLANTable[i, column].Value.ToString() != "D" && gridVLANTable[i, column].Value.ToString() != "V")
				{
                    // "-" adds no bits when saved.
                    gridVLANTable[i, column].Value = "-";
                }
            }
        }

		/// <summary>
		/// The sender of a button controller's Executed event is the clicked cell's context, and
		/// its column selects the port.
		/// </summary>
		private void CellButtonSelectAllTagClick(object sender, EventArgs e)
		{
			CellContext context = (CellContext)sender;

			// The second argument only reports whether the click came from the matching button
			// row.
			SelectAllTagEvent(context.Position.Column, context.Position.Row == (int)VlanTablePos.RowSelectAllTag);
			// Marks the page as changed after the bulk edit.
			TabPageChanged(sender, e);
		}

		private void CellButtonSelectAllUntagClick(object sender, EventArgs e)
		{
			CellContext context = (CellContext)sender;

			SelectAllUntagEvent(context.Position.Column, context.Position.Row == (int)VlanTablePos.RowSelectAllUntag);
			TabPageChanged(sender, e);
		}

        private void CellButtonClearAllClick(object sender, EventArgs e)
        {
            CellContext context = (CellContext)sender;

            ClearAllEvent(context.Position.Column, context.Position.Row == (int)VlanTablePos.RowClearAll);
            TabPageChanged(sender, e);
        }

		/// <summary>
		/// Only master editors pass the controls and vlanTableMaster to RecursiveInitMaster.
		/// </summary>
		private void InitMaster()
		{
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				RecursiveInitMaster(Controls, vlanTableMaster);
			}
		}

		/// <summary>
		/// Called from SaveValues in master editors. It collects the per-control master flags into
		/// vlanTableMaster and then saves it.
		/// </summary>
		private void SaveMasterValues()
		{
			RecursiveSaveMasterValues(Controls, vlanTableMaster);

			vlanTableMaster.Save_Values();
		}

		private void MasterVlantableTableVLANTableModeCheckedChanged(object sender, EventArgs e)
		{
			if (sender == master_vlantable_table_VLAN_Table_Mode)
			{
				// Keeps the two master check boxes of the VLAN table in the same state.
				master_vlantable_table.Checked = master_vlantable_table_VLAN_Table_Mode.Checked;
			}
			else
			{
				master_vlantable_table_VLAN_Table_Mode.Checked = master_vlantable_table.Checked;
			}
		}

		/// <summary>
		///   Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPage_VLANTable));
            this.label_id = new System.Windows.Forms.Label();
            this.nb_id = new NORVIDOR.gui.common.NumberBox();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.master_vlantable_table = new NORVIDOR.gui.common.MasterCheckBox();
            this.gridVLANTable = new NORVIDOR.gui.common.FWFGrid();
            this.groupBox_VLANTable = new System.Windows.Forms.GroupBox();
            this.label_Note1 = new System.Windows.Forms.Label();
            this.label_Note2 = new System.Windows.Forms.Label();
            this.label_Note3 = new System.Windows.Forms.Label();
            this.tb_Confirm_Fabric_Attach_authentication_key = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key = new System.Windows.Forms.Label();
            this.tb_Fabric_Attach_authentication_key = new NORVIDOR.gui.common.UnifiedTextbox(this.components);
            this.label_Avaya_Fabric_Attach_authentication_key = new System.Windows.Forms.Label();
            this.comboBox_VLAN_Table_Mode = new System.Windows.Forms.ComboBox();
            this.label_VLAN_Table_Mode = new System.Windows.Forms.Label();
            this.master_vlantable_table_VLAN_Table_Mode = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox_VLANTableGlobalSetup = new System.Windows.Forms.GroupBox();
            this.master_vlantable_table_Fabric_Attach_Key = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_Fabric_Attach_Authentication_Key_Note = new System.Windows.Forms.Label();
            this.comboBox_VLAN_Ethertype = new System.Windows.Forms.ComboBox();
            this.master_vlantable_Tagging_Ethertype = new NORVIDOR.gui.common.MasterCheckBox();
            this.label_Tagging_Ethertype = new System.Windows.Forms.Label();
            this.groupBox_VLANTable.SuspendLayout();
            this.groupBox_VLANTableGlobalSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_id
            // 
            this.label_id.Location = new System.Drawing.Point(38, 407);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(112, 23);
            this.label_id.TabIndex = 3;
            this.label_id.Text = "VLAN-ID (1...4095):";
            // 
            // nb_id
            // 
            this.nb_id.Location = new System.Drawing.Point(150, 404);
            this.nb_id.MaxLength = 4;
            this.nb_id.MaxValue = 0;
            this.nb_id.MinValue = 0;
            this.nb_id.Name = "nb_id";
            this.nb_id.Size = new System.Drawing.Size(56, 20);
            this.nb_id.TabIndex = 1;
            // 
            // bt_Add
            // 
            this.bt_Add.Location = new System.Drawing.Point(223, 402);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 2;
            this.bt_Add.Text = "Add";
            this.bt_Add.Click += new System.EventHandler(this.BtAddClick);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Location = new System.Drawing.Point(311, 402);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 3;
            this.bt_Delete.Text = "Delete";
            this.bt_Delete.Click += new System.EventHandler(this.BtDeleteClick);
            // 
            // master_vlantable_table
            // 
            this.master_vlantable_table.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlantable_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlantable_table.Location = new System.Drawing.Point(6, 19);
            this.master_vlantable_table.Name = "master_vlantable_table";
            this.master_vlantable_table.Size = new System.Drawing.Size(16, 24);
            this.master_vlantable_table.TabIndex = 36;
            this.master_vlantable_table.UseVisualStyleBackColor = false;
            this.master_vlantable_table.Visible = false;
            this.master_vlantable_table.CheckedChanged += new System.EventHandler(this.MasterVlantableTableVLANTableModeCheckedChanged);
            // 
            // gridVLANTable
            // 
            this.gridVLANTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridVLANTable.DefaultEditCell = false;
            this.gridVLANTable.Location = new System.Drawing.Point(41, 19);
            this.gridVLANTable.Name = "gridVLANTable";
            this.gridVLANTable.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridVLANTable.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridVLANTable.Size = new System.Drawing.Size(1227, 381);
            this.gridVLANTable.SortedColumnName = "";
            this.gridVLANTable.TabIndex = 0;
            this.gridVLANTable.TabStop = true;
            this.gridVLANTable.ToolTipText = "";
            // 
            // groupBox_VLANTable
            // 
            this.groupBox_VLANTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_VLANTable.Controls.Add(this.gridVLANTable);
            this.groupBox_VLANTable.Controls.Add(this.label_id);
            this.groupBox_VLANTable.Controls.Add(this.master_vlantable_table);
            this.groupBox_VLANTable.Controls.Add(this.nb_id);
            this.groupBox_VLANTable.Controls.Add(this.bt_Add);
            this.groupBox_VLANTable.Controls.Add(this.bt_Delete);
            this.groupBox_VLANTable.Controls.Add(this.label_Note1);
            this.groupBox_VLANTable.Controls.Add(this.label_Note2);
            this.groupBox_VLANTable.Controls.Add(this.label_Note3);
            this.groupBox_VLANTable.Location = new System.Drawing.Point(8, 119);
            this.groupBox_VLANTable.Name = "groupBox_VLANTable";
            this.groupBox_VLANTable.Size = new System.Drawing.Size(1274, 499);
            this.groupBox_VLANTable.TabIndex = 1;
            this.groupBox_VLANTable.TabStop = false;
            this.groupBox_VLANTable.Text = "VLAN Table";
            // 
            // label_Note1
            // 
            this.label_Note1.Location = new System.Drawing.Point(38, 428);
            this.label_Note1.Name = "label_Note1";
            this.label_Note1.Size = new System.Drawing.Size(1217, 23);
            this.label_Note1.TabIndex = 3;
            this.label_Note1.Text = resources.GetString("label_Note1.Text");
            this.label_Note1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Note2
            // 
            this.label_Note2.Location = new System.Drawing.Point(38, 451);
            this.label_Note2.Name = "label_Note2";
            this.label_Note2.Size = new System.Drawing.Size(1217, 23);
            this.label_Note2.TabIndex = 3;
            this.label_Note2.Text = resources.GetString("label_Note2.Text");
            this.label_Note2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Note3
            // 
            this.label_Note3.Location = new System.Drawing.Point(38, 474);
            this.label_Note3.Name = "label_Note3";
            this.label_Note3.Size = new System.Drawing.Size(1217, 23);
            this.label_Note3.TabIndex = 4;
            this.label_Note3.Text = "[Note 3] Only supported for 64 or 256 VLAN Table Mode";
            this.label_Note3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Confirm_Fabric_Attach_authentication_key
            // 
            this.tb_Confirm_Fabric_Attach_authentication_key.HEXonly = false;
            this.tb_Confirm_Fabric_Attach_authentication_key.IsEmptyAllowed = true;
            this.tb_Confirm_Fabric_Attach_authentication_key.IsPassword = true;
            this.tb_Confirm_Fabric_Attach_authentication_key.IsSpaceAllowed = false;
            this.tb_Confirm_Fabric_Attach_authentication_key.Location = new System.Drawing.Point(223, 73);
            this.tb_Confirm_Fabric_Attach_authentication_key.Name = "tb_Confirm_Fabric_Attach_authentication_key";
            this.tb_Confirm_Fabric_Attach_authentication_key.PasswordChar = '*';
            this.tb_Confirm_Fabric_Attach_authentication_key.ShowToolTip = false;
            this.tb_Confirm_Fabric_Attach_authentication_key.Size = new System.Drawing.Size(163, 20);
            this.tb_Confirm_Fabric_Attach_authentication_key.TabIndex = 20;
            this.tb_Confirm_Fabric_Attach_authentication_key.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Confirm_Fabric_Attach_authentication_key.ValidateOnTextChanged = false;
            // 
            // label_Confirm_Avaya_Fabric_Attach_authentication_key
            // 
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key.Location = new System.Drawing.Point(38, 76);
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key.Name = "label_Confirm_Avaya_Fabric_Attach_authentication_key";
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key.Size = new System.Drawing.Size(179, 23);
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key.TabIndex = 39;
            this.label_Confirm_Avaya_Fabric_Attach_authentication_key.Text = "Confirm Authentication Key:";
            // 
            // tb_Fabric_Attach_authentication_key
            // 
            this.tb_Fabric_Attach_authentication_key.HEXonly = false;
            this.tb_Fabric_Attach_authentication_key.IsEmptyAllowed = true;
            this.tb_Fabric_Attach_authentication_key.IsPassword = true;
            this.tb_Fabric_Attach_authentication_key.IsSpaceAllowed = false;
            this.tb_Fabric_Attach_authentication_key.Location = new System.Drawing.Point(223, 47);
            this.tb_Fabric_Attach_authentication_key.Name = "tb_Fabric_Attach_authentication_key";
            this.tb_Fabric_Attach_authentication_key.PasswordChar = '*';
            this.tb_Fabric_Attach_authentication_key.ShowToolTip = false;
            this.tb_Fabric_Attach_authentication_key.Size = new System.Drawing.Size(163, 20);
            this.tb_Fabric_Attach_authentication_key.TabIndex = 10;
            this.tb_Fabric_Attach_authentication_key.ToolTipText = ". , ; ! \" \' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            this.tb_Fabric_Attach_authentication_key.ValidateOnTextChanged = false;
            // 
            // label_Avaya_Fabric_Attach_authentication_key
            // 
            this.label_Avaya_Fabric_Attach_authentication_key.Location = new System.Drawing.Point(38, 50);
            this.label_Avaya_Fabric_Attach_authentication_key.Name = "label_Avaya_Fabric_Attach_authentication_key";
            this.label_Avaya_Fabric_Attach_authentication_key.Size = new System.Drawing.Size(179, 23);
            this.label_Avaya_Fabric_Attach_authentication_key.TabIndex = 37;
            this.label_Avaya_Fabric_Attach_authentication_key.Text = "Fabric Attach Authentication Key:";
            // 
            // comboBox_VLAN_Table_Mode
            // 
            this.comboBox_VLAN_Table_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VLAN_Table_Mode.Location = new System.Drawing.Point(150, 20);
            this.comboBox_VLAN_Table_Mode.Name = "comboBox_VLAN_Table_Mode";
            this.comboBox_VLAN_Table_Mode.Size = new System.Drawing.Size(433, 21);
            this.comboBox_VLAN_Table_Mode.TabIndex = 4;
            // 
            // label_VLAN_Table_Mode
            // 
            this.label_VLAN_Table_Mode.Location = new System.Drawing.Point(38, 18);
            this.label_VLAN_Table_Mode.Name = "label_VLAN_Table_Mode";
            this.label_VLAN_Table_Mode.Size = new System.Drawing.Size(100, 23);
            this.label_VLAN_Table_Mode.TabIndex = 1;
            this.label_VLAN_Table_Mode.Text = "VLAN Table Mode:";
            this.label_VLAN_Table_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_vlantable_table_VLAN_Table_Mode
            // 
            this.master_vlantable_table_VLAN_Table_Mode.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlantable_table_VLAN_Table_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlantable_table_VLAN_Table_Mode.Location = new System.Drawing.Point(6, 18);
            this.master_vlantable_table_VLAN_Table_Mode.Name = "master_vlantable_table_VLAN_Table_Mode";
            this.master_vlantable_table_VLAN_Table_Mode.Size = new System.Drawing.Size(16, 24);
            this.master_vlantable_table_VLAN_Table_Mode.TabIndex = 37;
            this.master_vlantable_table_VLAN_Table_Mode.UseVisualStyleBackColor = false;
            this.master_vlantable_table_VLAN_Table_Mode.Visible = false;
            this.master_vlantable_table_VLAN_Table_Mode.CheckedChanged += new System.EventHandler(this.MasterVlantableTableVLANTableModeCheckedChanged);
            // 
            // groupBox_VLANTableGlobalSetup
            // 
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.master_vlantable_table_Fabric_Attach_Key);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.label_Fabric_Attach_Authentication_Key_Note);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.tb_Confirm_Fabric_Attach_authentication_key);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.comboBox_VLAN_Ethertype);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.label_Confirm_Avaya_Fabric_Attach_authentication_key);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.master_vlantable_Tagging_Ethertype);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.tb_Fabric_Attach_authentication_key);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.label_Tagging_Ethertype);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.label_Avaya_Fabric_Attach_authentication_key);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.master_vlantable_table_VLAN_Table_Mode);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.label_VLAN_Table_Mode);
            this.groupBox_VLANTableGlobalSetup.Controls.Add(this.comboBox_VLAN_Table_Mode);
            this.groupBox_VLANTableGlobalSetup.Location = new System.Drawing.Point(8, 8);
            this.groupBox_VLANTableGlobalSetup.Name = "groupBox_VLANTableGlobalSetup";
            this.groupBox_VLANTableGlobalSetup.Size = new System.Drawing.Size(1274, 105);
            this.groupBox_VLANTableGlobalSetup.TabIndex = 0;
            this.groupBox_VLANTableGlobalSetup.TabStop = false;
            this.groupBox_VLANTableGlobalSetup.Text = "VLAN Table Global Setup";
            // 
            // master_vlantable_table_Fabric_Attach_Key
            // 
            this.master_vlantable_table_Fabric_Attach_Key.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlantable_table_Fabric_Attach_Key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlantable_table_Fabric_Attach_Key.Location = new System.Drawing.Point(6, 44);
            this.master_vlantable_table_Fabric_Attach_Key.Name = "master_vlantable_table_Fabric_Attach_Key";
            this.master_vlantable_table_Fabric_Attach_Key.Size = new System.Drawing.Size(16, 24);
            this.master_vlantable_table_Fabric_Attach_Key.TabIndex = 42;
            this.master_vlantable_table_Fabric_Attach_Key.UseVisualStyleBackColor = false;
            this.master_vlantable_table_Fabric_Attach_Key.Visible = false;
            // 
            // label_Fabric_Attach_Authentication_Key_Note
            // 
            this.label_Fabric_Attach_Authentication_Key_Note.Location = new System.Drawing.Point(392, 50);
            this.label_Fabric_Attach_Authentication_Key_Note.Name = "label_Fabric_Attach_Authentication_Key_Note";
            this.label_Fabric_Attach_Authentication_Key_Note.Size = new System.Drawing.Size(191, 43);
            this.label_Fabric_Attach_Authentication_Key_Note.TabIndex = 41;
            this.label_Fabric_Attach_Authentication_Key_Note.Text = "(1...32 chars, leave empty to use default value \'nortavel\')";
            // 
            // comboBox_VLAN_Ethertype
            // 
            this.comboBox_VLAN_Ethertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VLAN_Ethertype.Items.AddRange(new object[] {
            "8100 (IEEE802.1Q)",
            "9100 (Q-in-Q)",
            "9200 (Q-in-Q)"});
            this.comboBox_VLAN_Ethertype.Location = new System.Drawing.Point(767, 20);
            this.comboBox_VLAN_Ethertype.Name = "comboBox_VLAN_Ethertype";
            this.comboBox_VLAN_Ethertype.Size = new System.Drawing.Size(122, 21);
            this.comboBox_VLAN_Ethertype.TabIndex = 38;
            // 
            // master_vlantable_Tagging_Ethertype
            // 
            this.master_vlantable_Tagging_Ethertype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlantable_Tagging_Ethertype.Location = new System.Drawing.Point(623, 18);
            this.master_vlantable_Tagging_Ethertype.Name = "master_vlantable_Tagging_Ethertype";
            this.master_vlantable_Tagging_Ethertype.Size = new System.Drawing.Size(16, 24);
            this.master_vlantable_Tagging_Ethertype.TabIndex = 40;
            this.master_vlantable_Tagging_Ethertype.Visible = false;
            // 
            // label_Tagging_Ethertype
            // 
            this.label_Tagging_Ethertype.Location = new System.Drawing.Point(655, 18);
            this.label_Tagging_Ethertype.Name = "label_Tagging_Ethertype";
            this.label_Tagging_Ethertype.Size = new System.Drawing.Size(100, 23);
            this.label_Tagging_Ethertype.TabIndex = 39;
            this.label_Tagging_Ethertype.Text = "Tagging Ethertype:";
            this.label_Tagging_Ethertype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabPage_VLANTable
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_VLANTable);
            this.Controls.Add(this.groupBox_VLANTableGlobalSetup);
            this.Name = "TabPage_VLANTable";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1290, 630);
            this.groupBox_VLANTable.ResumeLayout(false);
            this.groupBox_VLANTable.PerformLayout();
            this.groupBox_VLANTableGlobalSetup.ResumeLayout(false);
            this.groupBox_VLANTableGlobalSetup.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
