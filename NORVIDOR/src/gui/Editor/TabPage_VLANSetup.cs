/*
 * Edits the per-port VLAN settings and the global VLAN security and port-isolation values of a
 * device configuration held in cfg. MyTabPage_Load runs InitGrid, InitRules, InitValues,
 * InitEvents and InitMaster once, building one grid row per existing port from cfg.cfg_Cap and
 * cfg.cfg_Ext, and then fetches the sibling VLAN table tab. Cell validators and combo handlers
 * keep that tab in step through RefreshVLANGrid and AddVLANIdInTable, and they call SaveValues,
 * which copies grid and box contents back into cfg.cfg_Ext. In the Master editor type a master
 * checkbox column sits before each editable column, so every column index has a Master value and a
 * plain value, and vlanMaster stores those checkbox states.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using SourceGrid;
using SourceGrid.Cells;
using CheckBox=SourceGrid.Cells.CheckBox;
using ComboBox=SourceGrid.Cells.Editors.ComboBox;

namespace NORVIDOR.gui.Editor
{
	/// <summary>
	/// Grid columns for the plain editor are 0 No, 1 Description, 2 Name, 3 default VLAN, 4 voice
	/// VLAN, 5 trunking and 6 isolation. The Master editor inserts master checkbox columns at 3, 5,
	/// 7 and 9, which moves the value columns to 4, 6, 8 and 10. Row 0 is the header, so every row
	/// loop starts at 1.
	/// </summary>
	public class TabPage_VLANSetup : MyTabPage
	{
		private readonly Container components;
		/// <summary>
		/// Store of master checkbox states keyed by checkbox name plus port number, such as
		/// master_vlan_port_voice_vlan_id_ followed by the port; InitValues reads it and
		/// SaveMasterValues writes it.
		/// </summary>
		private readonly VLANSetupMaster vlanMaster;
		/// <summary>
		/// Set at the end of MyTabPage_Load; until then Editor_Validated_Master ignores checkbox
		/// changes, so building the grid does not move the checked-master count.
		/// </summary>
		private bool bEndOfInit;
		// Is this tab page fully disabled?
		private bool bTabDisabled;
		private System.Windows.Forms.ComboBox comboBox_VLAN_Port_Isolation;
		/// <summary>
		/// Current map between trunking display texts and their byte values. The grid stores the
		/// text, and SaveValues, the trunking validator and ResetAllVoiceVLANIds translate it
		/// through this map, so the map must match the combo editor the cells use.
		/// </summary>
		private ComboBoxValues cbvTrunkingMode;
		/// <summary>
		/// One cursor controller shared by all editable VLAN-ID cells.
		/// </summary>
		private EditCellCursor editCursorController;
		public FWFGrid gridVLANPortSetup;
		private GroupBox groupBox1;
		private GroupBox groupBoxVLANPortSetup;
		private GroupBox groupBoxGlobalSetup;
		private Label label1;
		private Label label12;
		private Label label3;
		private Label label4;
		private Label label_Dot1x_auth_fail_vlan_id;
		private Label label_guest_vlan_id;
		private Label label_port_auth_unsecure_vlan_id;
		private Label label_radius_inaccessible_vlan_id;
		private Label label_radius_inaccessible_vlan_id2;
		private Label label_VLAN_Port_Isolation;
		private MasterCheckBox master_radius_inaccessible_vlan_id;
		private MasterCheckBox master_vlan_dot1x_authentication_failure_vlan_id;
		private MasterCheckBox master_vlan_guest_vlan_id;
		private MasterCheckBox master_vlan_unsecure_vlan_id;
		private MasterCheckBox master_vlan_VLAN_Port_Isolation;
		public NumberBox nb_Dot1x_auth_fail_vlan_id;
		public NumberBox nb_guest_vlan_id;
		public NumberBox nb_port_auth_unsecure_vlan_id;
		public NumberBox nb_radius_inaccessible_vlan_id;

		// number of checked masters in the grid (not global master)
		private int numChecksGrid;

		/// <summary>
		/// Sibling VLAN table tab, fetched from the editor form on each load; VLAN-ID edits on this
		/// page are pushed to it.
		/// </summary>
		private TabPage_VLANTable tabPage_VLANTable;

		/// <summary>
		/// Copy of the VLAN table mode, taken from cfg in InitValues or given to
		/// ResetAllVoiceVLANIds. Mode 3 limits trunking to two choices and shows n/a for every
		/// voice VLAN; mode 4 adds Hybrid.
		/// </summary>
		private byte VLANTableMode;

		/// <summary>
		/// Only builds the controls and keeps the shared master store; grid content is built later
		/// by MyTabPage_Load.
		/// </summary>
		public TabPage_VLANSetup(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref VLANSetupMaster vlanMaster)
			: base(editorForm, ref cfg, ref norvoNia)
		{
			InitializeComponent();

			this.vlanMaster = vlanMaster;
			bTabDisabled = false;
		}

		public override bool MyTabPage_Load()
		{
			// Building runs once, on first display; later calls only refresh the VLAN table tab
			// reference, the end-of-init flag and the access check.
			if (!TabDisplayed)
			{
				InitGrid();
				InitRules();
				if (!bTabDisabled)
				{
					// If reading the configuration throws, an error box is shown and load fails
					// before events and masters are wired.
					try
					{
						InitValues();
					}
					catch
					{
						MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
						return false;
					}
					InitEvents();
					InitMaster();
				}
			}
			// Fetched through Invoke on the editor form's delegate, using the VLAN table tab's
			// resource key.
			tabPage_VLANTable = (TabPage_VLANTable) editorForm.Invoke(editorForm.delegateGetTabPage, ResourcesGlobal.EditorTabVLANTable);
			bEndOfInit = true;

			#region ClientServer

			if (Globals.ClientServer)
			{
				// In client/server mode a user may edit this page when their page list holds the
				// code VLANSetup or when they are an admin; otherwise all page controls go to
				// EnableControlsToUser with false.
				bool bUserHasAccessRights = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(d => d.Code == "VLANSetup") ||
				                            ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

				if (!bUserHasAccessRights)
				{
					EnableControlsToUser(Controls, bUserHasAccessRights);
				}
			}

			#endregion ClientServer

			return base.MyTabPage_Load();
		}

		#region Internal

		private void InitGrid()
		{
			// 11 headers for Master, with four extra master columns, and 7 otherwise; i walks the
			// array so the headers land in column order.
			var gridHeaders =
				new string[EditorType == Editor.EditorTypeValues.Master ? 11 : 7];

			int i = 0;

			gridHeaders[i++] = "No";
			gridHeaders[i++] = "Description";
			gridHeaders[i++] = "Name";
			if (EditorType == Editor.EditorTypeValues.Master) gridHeaders[i++] = "Master -->";
			gridHeaders[i++] = "Default VLAN-ID [Note 1]";
			if (EditorType == Editor.EditorTypeValues.Master) gridHeaders[i++] = "Master -->";
			gridHeaders[i++] = "Voice VLAN-ID (Tagged) [Note 1]";
			if (EditorType == Editor.EditorTypeValues.Master) gridHeaders[i++] = "Master -->";
			gridHeaders[i++] = "Trunking Mode";
			if (EditorType == Editor.EditorTypeValues.Master) gridHeaders[i++] = "Master -->";
			gridHeaders[i] = "Port Isolation";

			gridVLANPortSetup.InitGrid(gridHeaders, false, new string[0]);

			gridVLANPortSetup.SelectionMode = GridSelectionMode.Cell;
			gridVLANPortSetup.Selection.EnableMultiSelection = false; // Only one Cell can be selected at once.

			// The first four columns get fixed widths. Column 3 is the default VLAN column in the
			// plain editor but a master column in the Master editor, where InitValues later sets
			// it to 61.
			gridVLANPortSetup.Columns[0].Width = ColumnWidthNumber;
			gridVLANPortSetup.Columns[1].Width = ColumnWidthDescription;
			gridVLANPortSetup.Columns[2].Width = 74;
			gridVLANPortSetup.Columns[3].Width = 50;

			for (int j = 0; j < 4; j++)
			{
				gridVLANPortSetup.Columns[j].AutoSizeMode = SourceGrid.AutoSizeMode.None;
			}
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				gridVLANPortSetup.Columns[3].Tag = FWFGrid.ColumnTypeValue.Master;
				gridVLANPortSetup.Columns[5].Tag = FWFGrid.ColumnTypeValue.Master;
				gridVLANPortSetup.Columns[7].Tag = FWFGrid.ColumnTypeValue.Master;
				gridVLANPortSetup.Columns[9].Tag = FWFGrid.ColumnTypeValue.Master;
			}
			// Required to control the Cell cursor
			editCursorController = new EditCellCursor();
		}

		private void InitRules()
		{
			// A disabled tab only turns off the security group box and the grid; the number-box
			// ranges are left unset.
			if (bTabDisabled)
			{
				groupBox1.Enabled = false;
				gridVLANPortSetup.Enabled = false;
				return;
			}

			// Valid ranges are 1 to 4095 for the unsecure VLAN and 0 to 4095 for the other three,
			// where the labels describe 0 as disabling the VLAN. The designer leaves every range
			// at 0 until this runs.
			nb_port_auth_unsecure_vlan_id.MaxValue = 4095;
			nb_port_auth_unsecure_vlan_id.MinValue = 0x0001;
			nb_Dot1x_auth_fail_vlan_id.MaxValue = 4095;
			nb_Dot1x_auth_fail_vlan_id.MinValue = 0x0000;
			nb_radius_inaccessible_vlan_id.MinValue = 0x0000;
			nb_radius_inaccessible_vlan_id.MaxValue = 4095;
			nb_guest_vlan_id.MinValue = 0x0000;
			nb_guest_vlan_id.MaxValue = 4095;
		}

		/// <summary>
		/// Sets the cbvTrunkingMode.
		/// </summary>
		/// <returns>Last cbvTrunkingMode.</returns>
		private ComboBoxValues SetCbvTrunkingMode()
		{
			// The previous map is returned so a caller can read a stored display text back to its
			// value with the old map and show it again with the new one.
			ComboBoxValues cbvTrunkingModeLast = cbvTrunkingMode;
			cbvTrunkingMode = new ComboBoxValues(4);
			// Example: mode 3 yields values 0 and 1 with the transparent and Tag Default VLAN
			// texts; mode 4 yields 0, 1, 3 (Hybrid) and 2; any other mode yields 0, 1 and 2.
			if (VLANTableMode == 3)
			{
				cbvTrunkingMode.Add("Disabled (802.1Q transparent)", 0);
				cbvTrunkingMode.Add("Enabled with 802.1Q Tagging (Tag Default VLAN)",
				                    1);
			}
			else
			{
				cbvTrunkingMode.Add("Disabled", 0);
				cbvTrunkingMode.Add("Enabled with 802.1Q Tagging (Tag all VLAN's, except Default VLAN-ID)",
				                    1);
			}
			if (VLANTableMode == 4)
				cbvTrunkingMode.Add("Hybrid", 3);
			if (VLANTableMode != 3)
				cbvTrunkingMode.Add("Enabled without Tagging (Special mode, read manual first)", 2);

			return cbvTrunkingModeLast;
		}

		/// <summary>
		/// Set the cbvVLAN_Port_Isolation.
		/// </summary>
		/// <returns>The port isolation values.</returns>
		private ComboBoxDataTableObject SetCbvPortIsolation()
		{
			// Binds the global isolation combo to a data-table object named VLAN_Port_Isolation
			// and fills it by capability bit; InitValues does not use the returned object.
			var cbvVLAN_Port_IsolationLast = new ComboBoxDataTableObject("VLAN_Port_Isolation", ref comboBox_VLAN_Port_Isolation);

			// The legacy bit adds values 0 and 1 and selects the stored global mode.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_5, 2u)) // cap_VLAN_legacy_port_isolation
			{
				cbvVLAN_Port_IsolationLast.AddValue("Disabled", 0);
				cbvVLAN_Port_IsolationLast.AddValue("Isolate all User ports and the Mgmt port - Data traffic allowed to Uplink/Downlink ports only", 1);

				comboBox_VLAN_Port_Isolation.SelectedValue = cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation;
			}

			// The per-port isolation bit adds value 2. Without it the combo and its label are
			// disabled here, though InitValues enables both again whenever the legacy bit is set.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 128u)) // cap_VLAN_port_isolation
			{
				cbvVLAN_Port_IsolationLast.AddValue("Isolate selected User ports and the Mgmt port - Data traffic allowed to Uplink/Downlink ports only", 2);

				comboBox_VLAN_Port_Isolation.SelectedValue = cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation;
			}
			else
			{
				comboBox_VLAN_Port_Isolation.Enabled = false;
				label_VLAN_Port_Isolation.Enabled = false;
			}
			return cbvVLAN_Port_IsolationLast;
		}

		/// <summary>
		/// Fills the grid and the security boxes from cfg; InitGrid must have run first so the
		/// header row and columns exist.
		/// </summary>
		private void InitValues()
		{
			if (bTabDisabled) return;

			int columnIndex;
			int row;
			Cell cell = null;

			MasterObject masterObject = null;

			//Store VLAN_Table_Mode in Variable
			VLANTableMode = cfg.cfg_Ext.VLAN_Table_Mode;

			//Create ComboBox for Trunking
			SetCbvTrunkingMode();
			// One combo editor is shared by every trunking cell. Its validation updates the voice
			// cell and the VLAN table, and any selection change marks the tab changed.
			var comboBox = new ComboBox(typeof (string), cbvTrunkingMode.getDisplayText(), true);
			comboBox.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.F2Key;
			comboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Validated += comboBoxPath_trunking_mode_Validated;
			comboBox.Control.SelectedIndexChanged += TabPageChanged;

			//Create ComboBox for Port Isolation
			SetCbvPortIsolation();

			// Ports 0 to 19 are scanned, and only those whose capability word has the top bit set
			// get a row. Row numbers therefore need not follow port numbers, and every later loop
			// reads the port number back from column 0.
			for (int portNr = 0; portNr < 20; portNr++)
			{
				columnIndex = 0;

				//Get the last row+1
				row = gridVLANPortSetup.RowsCount;

				if ((cfg.cfg_Cap.Port_Global_Cap[portNr] & 0x80000000u) == 0x80000000u) // cap_Port_exists
				{
					gridVLANPortSetup.Rows.Insert(row);

					cell = new Cell(portNr);
					cell.View = gridVLANPortSetup.ViewRow;
					gridVLANPortSetup[row, columnIndex++] = cell;

					cell = new Cell(Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[portNr].Name));
					cell.View = gridVLANPortSetup.ViewRow;
					gridVLANPortSetup[row, columnIndex++] = cell;

					string strPortName;
					// A port type of 0 is shown with the name n/a and later gets n/a cells for
					// voice VLAN and trunking.
					if (cfg.cfg_Cap.Port_Type_Cap[portNr] == 0) // virtual port
					{
						strPortName = "n/a";
					}
					else
					{
						strPortName = cfg.GetPortName(portNr);
						if (String.IsNullOrEmpty(strPortName))
							strPortName = "<none>";
					}
					cell = new Cell(strPortName);
					cell.View = gridVLANPortSetup.ViewRow;
					gridVLANPortSetup[row, columnIndex++] = cell;
					// Master editor: an unchecked master box, which is checked when vlanMaster
					// holds a checked object for this port's default VLAN; each checked one adds
					// to numChecksGrid.
					if (EditorType == Editor.EditorTypeValues.Master)
					{
						cell = new CheckBox("", false);
						cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
						cell.Editor.Validated += Editor_Validated_Master;
						masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_default_vlan_id_{0}", portNr));
						if (masterObject != null)
						{
							((CheckBox) cell).Checked = masterObject.CheckedObject;
							if (masterObject.CheckedObject) numChecksGrid++;
						}
						gridVLANPortSetup[row, columnIndex++] = cell;
					}

					// Default VLAN-ID is an editable UInt16 cell; its range and VLAN table checks
					// run in Editor_Validating_VLAN_ID.
					cell = new Cell(cfg.cfg_Ext.Vlan_Id[portNr], typeof (UInt16));
					cell.View = gridVLANPortSetup.ViewCellWhite;
					cell.Editor.Validating += Editor_Validating_VLAN_ID;
					cell.Editor.EditableMode = EditableMode.Focus;
					cell.AddController(editCursorController);
					gridVLANPortSetup[row, columnIndex++] = cell;

					// The voice master box exists only for firmware 340 or above on ports of
					// nonzero type; otherwise the column holds an empty text cell, which
					// SaveMasterValues skips because its value is not bool.
					if (EditorType == Editor.EditorTypeValues.Master)
					{
						// Voice VLAN is not supported on legacy devices.
						if (cfg.cfg_Cap.Global_Cap_FW_Version >= 340 && cfg.cfg_Cap.Port_Type_Cap[portNr] != 0)
						{
							cell = new CheckBox("", false);
							cell.Editor.Validated += Editor_Validated_Master;
							cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
							masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_voice_vlan_id_{0}", portNr));
							if (masterObject != null)
							{
								((CheckBox) cell).Checked = masterObject.CheckedObject;
								if (masterObject.CheckedObject) numChecksGrid++;
							}
						}
						else
						{
							cell = new Cell("");
							cell.View = gridVLANPortSetup.ViewRow;
						}

						gridVLANPortSetup[row, columnIndex++] = cell;
					}

					//Store vertical position of Voice VLAN ID
					int rowPosVoiceVLAN = columnIndex;

					// The voice cell is left empty for now because it depends on the trunking cell
					// built below; rowPosVoiceVLAN holds its column index.
					gridVLANPortSetup[row, columnIndex++] = null;

					// The trunking master box is created only for ports with the trunking
					// capability bit.
					if (EditorType == Editor.EditorTypeValues.Master)
					{
						if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[portNr], 0x00800000u)) // cap_Port_trunking
						{
							cell = new CheckBox("", false);
							cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
							cell.Editor.Validated += Editor_Validated_Master;
							masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_trunking_mode_{0}", portNr));
							if (masterObject != null)
							{
								((CheckBox) cell).Checked = masterObject.CheckedObject;
								if (masterObject.CheckedObject) numChecksGrid++;
							}
						}
						else
						{
							cell = new Cell("");
							cell.View = gridVLANPortSetup.ViewRow;
						}
						gridVLANPortSetup[row, columnIndex++] = cell;
					}

					// The trunking cell's Tag records whether the port can trunk. SaveValues
					// writes Trunking_Mode only for cells tagged true, and the voice cell below
					// depends on the same flag.
					if (cfg.cfg_Cap.Port_Type_Cap[portNr] == 0)
					{
						cell = new Cell("n/a");
						cell.Tag = false;
						cell.View = gridVLANPortSetup.ViewRow;
					}
					else if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[portNr], 0x00800000u))
					{
						cell = new Cell(cbvTrunkingMode.getDisplayText(cfg.cfg_Ext.Trunking_Mode[portNr]), comboBox);
						cell.Tag = true; // Required to check whether trunking is enabled
						cell.Editor.EditableMode = EditableMode.Focus;
						cell.View = gridVLANPortSetup.ViewRowComboBoxWhite;
					}
					else
					{
						cell = new Cell(string.Empty);
						cell.Tag = false;
						cell.View = gridVLANPortSetup.ViewRow;
					}
					gridVLANPortSetup[row, columnIndex++] = cell;

					// A trunk-capable port passes its stored trunking mode to SetVoiceVLANId, so
					// any mode other than 0 gives n/a. Other ports pass null, and only port type,
					// table mode, firmware and capability decide.
					if ((bool) cell.Tag)
					{
						gridVLANPortSetup[row, rowPosVoiceVLAN] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[portNr], cfg.cfg_Ext.Voice_Vlan_Id[portNr], cfg.cfg_Ext.Trunking_Mode[portNr]);
					}
					else
					{
						gridVLANPortSetup[row, rowPosVoiceVLAN] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[portNr], cfg.cfg_Ext.Voice_Vlan_Id[portNr], null);
					}

					// Global mode 2 (isolate selected ports): link-aggregated ports (Link_Type 4)
					// get an unchecked, uneditable box in both the master and the value column,
					// while other ports get editable boxes.
					if (cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation == 2)
					{
						if (EditorType == Editor.EditorTypeValues.Master)
						{
							if (cfg.cfg_Ext.Link_Type[portNr] == 4) // link aggregation
							{
								cell = new CheckBox("", false);
								cell.View = gridVLANPortSetup.ViewRowCheckBox;
								cell.Editor.EnableEdit = false;
							}
							else
							{
								cell = new CheckBox("", false);
								cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
								cell.Editor.Validated += Editor_Validated_Master;
								masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_isolation_{0}", portNr));
								if (masterObject != null)
								{
									((CheckBox) cell).Checked = masterObject.CheckedObject;
									if (masterObject.CheckedObject) numChecksGrid++;
								}
							}
							gridVLANPortSetup[row, columnIndex++] = cell;
						}

						if (cfg.cfg_Ext.Link_Type[portNr] == 4)
						{
							cell = new CheckBox("", false);
							cell.View = gridVLANPortSetup.ViewRowCheckBox;
							cell.Editor.EnableEdit = false;
						}
						else
						{
							// The stored per-port value is matched by its text: 1 checks the box,
							// while 0, any other value or a missing array leaves it unchecked.
							bool vlan_isolation = false;
							if (cfg.cfg_Ext.vlan_port_isolation != null)
							{
								if (cfg.cfg_Ext.vlan_port_isolation[portNr].ToString() == "0")
								{
									vlan_isolation = false;
								}
								else if (cfg.cfg_Ext.vlan_port_isolation[portNr].ToString() == "1")
								{
									vlan_isolation = true;
								}
							}
							cell = new CheckBox("", vlan_isolation);
							cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
							cell.Editor.Validated += TabPageChanged;
						}
					}
					else
					{
						// The global mode is not 2 here, so the Master column receives an
						// unchecked, uneditable box.
						if (EditorType == Editor.EditorTypeValues.Master)
						{
							if (cfg.cfg_Ext.Link_Type[portNr] == 4 && cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation == 2)
							{
								cell = new CheckBox("", false);
								cell.View = gridVLANPortSetup.ViewRowCheckBox;
								cell.Editor.EnableEdit = false;
							}
							else if (cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation == 2)
							{
								cell = new CheckBox("", false);
								cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
								cell.Editor.Validated += Editor_Validated_Master;
								masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_isolation_{0}", portNr));
								if (masterObject != null)
								{
									((CheckBox) cell).Checked = masterObject.CheckedObject;
									if (masterObject.CheckedObject) numChecksGrid++;
								}
							}
							else if (cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation != 2)
							{
								cell = new CheckBox("", false);
								cell.View = gridVLANPortSetup.ViewRowCheckBox;
								cell.Editor.EnableEdit = false;
							}
							gridVLANPortSetup[row, columnIndex++] = cell;
						}

						// Instead of a checkbox the isolation column shows a text that says why it
						// cannot be edited, chosen by the per-port isolation capability bit.
						string strPortIsolationMessage = string.Empty;

						if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 128u)) strPortIsolationMessage = "Only supported for Isolate selected User ports mode";
						else strPortIsolationMessage = "Not supported by Firmware";

						cell = new Cell(strPortIsolationMessage);
						cell.View = gridVLANPortSetup.ViewRow;
					}

					comboBox_VLAN_Port_Isolation.SelectedIndexChanged += ComboBoxPortIsolationSelectedIndexChanged;

					gridVLANPortSetup[row, columnIndex++] = cell;
				}
			}

			// Master columns are fixed at 61 pixels, replacing the width of 50 that InitGrid gave
			// column 3.
			if (EditorType == Editor.EditorTypeValues.Master)
			{
				gridVLANPortSetup.Columns[3].AutoSizeMode = SourceGrid.AutoSizeMode.None;
				gridVLANPortSetup.Columns[5].AutoSizeMode = SourceGrid.AutoSizeMode.None;
				gridVLANPortSetup.Columns[7].AutoSizeMode = SourceGrid.AutoSizeMode.None;
				gridVLANPortSetup.Columns[9].AutoSizeMode = SourceGrid.AutoSizeMode.None;

				gridVLANPortSetup.Columns[3].Width = 61;
				gridVLANPortSetup.Columns[5].Width = 61;
				gridVLANPortSetup.Columns[7].Width = 61;
				gridVLANPortSetup.Columns[9].Width = 61;
			}

			#region ClientServer

			// Non-admin users in client/server mode get the grid filtered to the port numbers
			// assigned to them.
			if (Globals.ClientServer)
			{
				IApplicationState appState = ServiceLocator.Current.GetInstance<IApplicationState>();
				if (!ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin)
				{
					ShowHideUserPortsInGrid(gridVLANPortSetup, appState.CurrentUser.Ports.Select(p => p.Number).ToList());
				}
			}

			#endregion ClientServer

			gridVLANPortSetup.RefreshGrid();

			// Each security box shows its stored ID only when the device has the matching
			// capability, and firmware 360 or above for the RADIUS inaccessible and guest IDs;
			// otherwise box and label are disabled. SaveValues parses the boxes back under the
			// same conditions.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u)) //cap_VLAN_802_1X_supported
				nb_port_auth_unsecure_vlan_id.Text = cfg.cfg_Ext.port_auth_unsecure_vlan_id.ToString();
			else
			{
				nb_port_auth_unsecure_vlan_id.Enabled = false;
				label_port_auth_unsecure_vlan_id.Enabled = false;
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 2048u)) //cap_EAPOL_auth_fail_VLAN
				nb_Dot1x_auth_fail_vlan_id.Text = cfg.cfg_Ext.Dot1x_auth_fail_vlan_id.ToString();
			else
			{
				nb_Dot1x_auth_fail_vlan_id.Enabled = false;
				label_Dot1x_auth_fail_vlan_id.Enabled = false;
			}

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u) && // cap_VLAN_802_1X_supported
			    cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
				nb_radius_inaccessible_vlan_id.Text = cfg.cfg_Ext.radius_inaccessible_vlan_id.ToString();
			else
			{
				nb_radius_inaccessible_vlan_id.Enabled = false;
				label_radius_inaccessible_vlan_id.Enabled = false;
			}

			if ((Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u)) && //cap_VLAN_802_1X_supported
			    (cfg.cfg_Cap.Global_Cap_FW_Version >= 360))
				nb_guest_vlan_id.Text = cfg.cfg_Ext.guest_vlan_id.ToString();
			else
			{
				nb_guest_vlan_id.Enabled = false;
				label_guest_vlan_id.Enabled = false;
			}

			// With the legacy bit the combo is enabled and its selected index is written back as
			// the global mode. The index equals the value because values 0 and 1 are added before
			// 2. Without the bit the combo stays disabled even when per-port isolation exists.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_5, 2u))
			{
				if (comboBox_VLAN_Port_Isolation.SelectedIndex == 0)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 0;
				else if (comboBox_VLAN_Port_Isolation.SelectedIndex == 1)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 1;
				else if (comboBox_VLAN_Port_Isolation.SelectedIndex == 2)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 2;

				comboBox_VLAN_Port_Isolation.Enabled = true;
				label_VLAN_Port_Isolation.Enabled = true;
			}
			else
			{
				comboBox_VLAN_Port_Isolation.Enabled = false;
				label_VLAN_Port_Isolation.Enabled = false;
			}
		}


		/// <summary>
		/// Reset all Voice VLAN ID to 0
		/// </summary>
		public void ResetAllVoiceVLANIds(byte vlanTableMode)
		{
			// The new mode is stored first because SetVoiceVLANId and SetCbvTrunkingMode read
			// VLANTableMode; for example, switching to mode 3 turns every voice cell into n/a.
			VLANTableMode = vlanTableMode;

			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				// Any exception for a row is swallowed and that row keeps its cells.
				try
				{
					// Column 8 or 5 is trunking, and rows with an empty trunking text (ports
					// without trunking) are skipped. At this point cbvTrunkingMode is still the
					// old map, which matches the texts in the grid.
					int columnIndex = EditorType == Editor.EditorTypeValues.Master ? 8 : 5;

					string strTrunkingModeValue = (gridVLANPortSetup[i, columnIndex].Value).ToString();
					if (!String.IsNullOrEmpty(strTrunkingModeValue))
					{
						//Get port_Nr
						int port_Nr = (int) gridVLANPortSetup[i, 0].Value;

						//Get Column with vlanids
						int columnIndexCell = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;

						// A voice cell that holds no number, such as n/a, starts again from 0 when
						// it becomes editable.
						if (gridVLANPortSetup[i, columnIndexCell].Value is ushort)
							gridVLANPortSetup[i, columnIndexCell] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[port_Nr], (ushort) (gridVLANPortSetup[i, columnIndexCell].Value), cbvTrunkingMode.getValue(strTrunkingModeValue));
						else gridVLANPortSetup[i, columnIndexCell] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[port_Nr], 0, cbvTrunkingMode.getValue(strTrunkingModeValue));
					}
				}
				catch
				{
				}
			}

			// Setting the dropdown values for Trunkingmode.

			ComboBoxValues oldcbvTrunkingMode = SetCbvTrunkingMode();

			// A fresh shared editor built from the new map is used for the rebuilt trunking cells.
			var comboBox = new ComboBox(typeof (string), cbvTrunkingMode.getDisplayText(), true);
			comboBox.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.F2Key;
			comboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Validated += comboBoxPath_trunking_mode_Validated;
			comboBox.Control.SelectedIndexChanged += TabPageChanged;

			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				try
				{
					// Get Column number for trunking mode
					int columnIndex = EditorType == Editor.EditorTypeValues.Master ? 8 : 5;

					string strTrunkingModeValue = string.Empty;
					// A cell with no value is treated as the text that means value 1 in modes
					// other than 3.
					if (gridVLANPortSetup[i, columnIndex].Value == null) strTrunkingModeValue = "Enabled with 802.1Q Tagging (Tag all VLAN's, except Default VLAN-ID)";
					else strTrunkingModeValue = (gridVLANPortSetup[i, columnIndex].Value).ToString();

					if (!String.IsNullOrEmpty(strTrunkingModeValue))
					{
						// The text goes to a value through the old map and back to a text through
						// the new map. For example, value 1 shown as Tag Default VLAN in mode 3
						// becomes Tag all VLAN's, except Default VLAN-ID after switching to mode
						// 4.
						var cell = new Cell(cbvTrunkingMode.getDisplayText(oldcbvTrunkingMode.getValue(strTrunkingModeValue)), comboBox);
						cell.Tag = true; // Required to check whether trunking is enabled
						cell.Editor.EditableMode = EditableMode.Focus;
						cell.View = gridVLANPortSetup.ViewRowComboBoxWhite;
						gridVLANPortSetup[i, columnIndex] = cell;
					}
				}
				catch
				{
				}
			}
			gridVLANPortSetup.RefreshGrid();
		}


		/// <summary>
		/// Determines what to display in the Voice VLAN ID grid
		/// </summary>
		/// <param name="portTypeCap">Defines the port type: virtual or physical</param>
		/// <param name="voice_Vlan_Id">Which number will be shown in the grid</param>
		/// <param name="trunkingMode">What tagging will the port have</param>
		/// <returns>Returns the cell which will be displayed in the grid</returns>
		private Cell SetVoiceVLANId(byte portTypeCap, UInt16 voice_Vlan_Id, object trunkingMode)
		{
			Cell cell = null;

			// The first match decides: port type 0, a nonzero trunking mode or table mode 3 give
			// n/a, and then firmware below 340 and the multiple-hosts capability bit each give an
			// explanatory text. Only the last branch gives an editable UInt16 cell, and other
			// loops recognise the text cells by their value not being ushort.
			if (portTypeCap == 0 || (trunkingMode != null && (byte) trunkingMode != 0) || (VLANTableMode == 3))
			{
				cell = new Cell("n/a");
				cell.View = gridVLANPortSetup.ViewRow;
			}
			else if (cfg.cfg_Cap.Global_Cap_FW_Version < 340)
			{
				cell = new Cell("FW V3.40 or higher required");
				cell.View = gridVLANPortSetup.ViewRow;
			}
			else if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_3, 4096u)) // cap_dot1x_multiple_hosts_supported
			{
				cell = new Cell("not supported");
				cell.View = gridVLANPortSetup.ViewRow;
			}
			else if (trunkingMode != null && (byte) trunkingMode != 0)
			{
				cell = new Cell((UInt16) 0);
				cell.View = gridVLANPortSetup.ViewRow;
			}
			else
			{
				// Display the VLAN ID only for Physical ports
				cell = new Cell(voice_Vlan_Id, typeof (UInt16));
				// Voice edits go through the same validator as default VLAN edits.
				cell.Editor.Validating += Editor_Validating_VLAN_ID;
				cell.Editor.EditableMode = EditableMode.Focus;
				cell.AddController(editCursorController);
				cell.View = gridVLANPortSetup.ViewCellWhite;
			}
			return cell;
		}

		#endregion

		#region Events

		/// <summary>
		/// Runs after a trunking selection. It rebuilds the voice cell for the chosen mode, and
		/// outside table mode 3 it hands the row's default VLAN text, voice text and trunking value
		/// to the VLAN table tab. Exceptions are swallowed, and SaveValues and a refresh run in
		/// every case, including a null or empty value.
		/// </summary>
		private void comboBoxPath_trunking_mode_Validated(object sender, CellContextEventArgs e)
		{
			if (e.CellContext.Value != null)
			{
				if ((string) e.CellContext.Value != string.Empty)
				{
					try
					{
						int port_Nr = (int) gridVLANPortSetup[e.CellContext.Position.Row, 0].Value;
						int columnIndex = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;

						if (gridVLANPortSetup[e.CellContext.Position.Row, columnIndex].Value is ushort)
						{
							gridVLANPortSetup[e.CellContext.Position.Row, columnIndex] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[port_Nr], (ushort) (gridVLANPortSetup[e.CellContext.Position.Row, columnIndex].Value), cbvTrunkingMode.getValue((string) e.CellContext.Value));
						}
						else gridVLANPortSetup[e.CellContext.Position.Row, columnIndex] = SetVoiceVLANId(cfg.cfg_Cap.Port_Type_Cap[port_Nr], 0, cbvTrunkingMode.getValue((string) e.CellContext.Value));

						if (cfg.cfg_Ext.VLAN_Table_Mode != 3)
						{
							tabPage_VLANTable.RefreshVLANGrid(e.CellContext.Position.Row,
							                                  (gridVLANPortSetup[e.CellContext.Position.Row, EditorType == Editor.EditorTypeValues.Master ? 4 : 3].Value).ToString(),
							                                  (gridVLANPortSetup[e.CellContext.Position.Row, columnIndex].Value).ToString(),
							                                  (cbvTrunkingMode.getValue((string) e.CellContext.Value)).ToString());
						}
					}
					catch
					{
					}
				}
			}
			SaveValues();
			gridVLANPortSetup.RefreshGrid();
		}

		/// <summary>
		/// Counts master checkbox changes inside the grid: a checked cell raises the checked-master
		/// count by one and an unchecked cell lowers it. The editor form is then asked to update
		/// its master checkbox and tree view.
		/// </summary>
		private void Editor_Validated_Master(object sender, CellContextEventArgs e)
		{
			if (bEndOfInit)
			{
				TabPageChanged(sender, e);

				if ((bool) (gridVLANPortSetup[e.CellContext.Position.Row, e.CellContext.Position.Column].Value))
				{
					SetNumCheckedMasters(GetNumCheckedMasters() + 1);
				}
				else
				{
					SetNumCheckedMasters(GetNumCheckedMasters() - 1);
				}
				// refresh master checkbox
				editorForm.Invoke(editorForm.delegateUpdateMasterCheckbox, GetNumCheckedMasters());

				// refresh tv
				editorForm.Invoke(editorForm.delegateUpdateTreeviewWithMasterCheckboxes, false, string.Empty);
			}
		}

		/// <summary>
		/// Validates a new default or voice VLAN-ID and keeps the VLAN table tab in step; an
		/// unchanged value or a value that is not ushort is ignored.
		/// </summary>
		private void Editor_Validating_VLAN_ID(object sender, ValidatingCellEventArgs e)
		{
			if (!e.Cancel && e.NewValue is ushort)
			{
				if (e.CellContext.Value is ushort && (ushort) e.CellContext.Value == (ushort) e.NewValue)
				{
					return;
				}
				// get name of the grid column for error messages
				int port_Nr = (int) (gridVLANPortSetup[e.CellContext.Position.Row, 0].Value);
				string strVLANColumnName = ((string) (gridVLANPortSetup[0, e.CellContext.Position.Column].Value)).Replace(" (*)", "");

				// Port 0 needs at least 1, and other ports accept 0. Example: entering 0 for port
				// 0 shows a range error naming the column with bounds 1 and 4095, and cancels the
				// edit.
				ushort lowestVLANId = (port_Nr == 0) ? (ushort) 1 : (ushort) 0;

				// Ends up holding the text of the row's other VLAN column, voice when default is
				// edited and default when voice is edited. It stays 0 for row 1 and in table mode
				// 3, so the sameness check below never fires there.
				var strTrunkingMode = "0";

				//Check if ID is valid (Range can be 0, 1-4095)
				if ((ushort) e.NewValue < lowestVLANId || (ushort) e.NewValue > 4095)
				{
					MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRangeWithPrefix, strVLANColumnName, lowestVLANId, 4095));
					e.Cancel = true;
				}

                // A nonzero ID must be accepted into the VLAN table tab when that tab has a table;
                // if AddVLANIdInTable refuses, the edit is cancelled and the page is marked
                // invalid.
                if (!e.Cancel && (ushort)e.NewValue != 0 && tabPage_VLANTable != null && tabPage_VLANTable.bHasVlanTable && !tabPage_VLANTable.AddVLANIdInTable(((ushort)e.NewValue).ToString(CultureInfo.CurrentCulture), false))
                {
                    e.Cancel = true;
                    bEditorValuesValid = false;
                    return;
                }

				int intDefaultVLANPosition = EditorType == Editor.EditorTypeValues.Master ? 4 : 3;
				int trunkingModePosition = EditorType == Editor.EditorTypeValues.Master ? 8 : 5;
				int VoiceVLANPosition = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;

				// For rows other than 1, a changed default VLAN is sent to the VLAN table with the
				// row's voice VLAN and trunking value, unless it equals the voice VLAN; 0 is
				// always sent.
				if (cfg.cfg_Ext.VLAN_Table_Mode != 3)
				{
					// If Vlan Id has changed and if that Id is Default VLAN Id
					// update the mts_vlan_table
					if (e.CellContext.Position.Column == intDefaultVLANPosition && e.CellContext.Position.Row != 1)
					{
						strTrunkingMode = (gridVLANPortSetup[e.CellContext.Position.Row, VoiceVLANPosition].Value).ToString();

						if (((ushort) e.NewValue).ToString() != strTrunkingMode || (ushort) e.NewValue == 0)
						{
							tabPage_VLANTable.RefreshVLANGrid(
								e.CellContext.Position.Row,
								((ushort) e.NewValue).ToString(CultureInfo.CurrentCulture),
								(gridVLANPortSetup[e.CellContext.Position.Row, VoiceVLANPosition].Value).ToString(),
								(cbvTrunkingMode.getValue((string) gridVLANPortSetup[e.CellContext.Position.Row, trunkingModePosition].Value)).ToString());
							SaveValues();
							bEditorValuesValid = true;
						}
					}
				}

				// The same update for a voice VLAN change, compared against the row's default
				// VLAN.
				if (cfg.cfg_Ext.VLAN_Table_Mode != 3)
				{
					// If Vlan Id has changed and if that Id is Voice VLAN Id
					// update the mts_vlan_table
					if (e.CellContext.Position.Column == VoiceVLANPosition && e.CellContext.Position.Row != 1)
					{
						strTrunkingMode = (gridVLANPortSetup[e.CellContext.Position.Row, intDefaultVLANPosition].Value).ToString();
						if (((ushort) e.NewValue).ToString() != strTrunkingMode || (ushort) e.NewValue == 0)
						{
							tabPage_VLANTable.RefreshVLANGrid(
								e.CellContext.Position.Row,
								(gridVLANPortSetup[e.CellContext.Position.Row, intDefaultVLANPosition].Value).ToString(),
								((ushort) e.NewValue).ToString(CultureInfo.CurrentCulture),
								(cbvTrunkingMode.getValue((string) gridVLANPortSetup[e.CellContext.Position.Row, trunkingModePosition].Value)).ToString());
							SaveValues();
							bEditorValuesValid = true;
						}
					}
				}

				// Row 1 only passes on its default VLAN, with empty voice and trunking texts.
				if (cfg.cfg_Ext.VLAN_Table_Mode != 3)
				{
					// If Vlan Id has changed and if that Id is Default VLAN Id
					// Keep MGMT port in the VLAN Table row
					if (e.CellContext.Position.Column == intDefaultVLANPosition && e.CellContext.Position.Row == 1)
					{
						tabPage_VLANTable.RefreshVLANGrid(e.CellContext.Position.Row, ((ushort) e.NewValue).ToString(CultureInfo.CurrentCulture), string.Empty, string.Empty);
						SaveValues();
						bEditorValuesValid = true;
					}
				}

				// A row's default and voice VLAN must differ unless the value is 0. Example: row 2
				// has default 10; typing 10 as voice sets the compared text to 10, skips the table
				// update above, then shows this error and cancels.
				if (((ushort) (e.NewValue)).ToString() == strTrunkingMode && (ushort) (e.NewValue) != 0)
				{
					if (e.CellContext.Position.Row != 1)
					{
						MessageBoxes.ShowEntryError(string.Format(ResourcesMessageBox.mbtErrorWrongValueVLANidVoiceIDSame, strTrunkingMode));
						e.Cancel = true;
						bEditorValuesValid = false;
					}
				}

				// Table mode 3 makes no table update, so the page is marked valid here.
				if (cfg.cfg_Ext.VLAN_Table_Mode == 3)
				{
					bEditorValuesValid = true;
				}
				TabPageChanged(sender, e);
			}
		}

		/// <summary>
		/// RecursiveAddEvents receives all page controls, and each security ID box must also
		/// register its ID in the VLAN table tab before it may lose focus.
		/// </summary>
		private void InitEvents()
		{
		    RecursiveAddEvents(Controls);

			nb_Dot1x_auth_fail_vlan_id.Validating += Vlan_ID_Add_Vlan_TableValidating;
			nb_port_auth_unsecure_vlan_id.Validating += Vlan_ID_Add_Vlan_TableValidating;
			nb_radius_inaccessible_vlan_id.Validating += Vlan_ID_Add_Vlan_TableValidating;
			nb_guest_vlan_id.Validating += Vlan_ID_Add_Vlan_TableValidating;
			comboBox_VLAN_Port_Isolation.SelectedIndexChanged += ComboBoxPortIsolationSelectedIndexChanged;
			comboBox_VLAN_Port_Isolation.Enter += ComboBoxPortIsolationEnter;
		}

		/// <summary>
		/// Cancels leaving a security ID box when its nonzero text cannot be added to the VLAN
		/// table tab's table; 0 is never added.
		/// </summary>
		private void Vlan_ID_Add_Vlan_TableValidating(object sender, CancelEventArgs e)
		{
			var numberBox = (NumberBox) sender;

			if (!e.Cancel && numberBox.Text != "0" && tabPage_VLANTable.bHasVlanTable && !tabPage_VLANTable.AddVLANIdInTable(numberBox.Text, false))
			{
				e.Cancel = true;
				bEditorValuesValid = false;
			}
		}

		/// <summary>
		/// Keeps in Tag the selection held when the combo gains focus; the change handler later
		/// sets Tag to the new selection.
		/// </summary>
		private static void ComboBoxPortIsolationEnter(object sender, EventArgs e)
		{
			((System.Windows.Forms.ComboBox) sender).Tag = ((System.Windows.Forms.ComboBox) sender).SelectedValue;
		}

		/// <summary>
		/// Rebuilds the isolation column after the global mode changes. Only mode 2 gives editable
		/// per-port checkboxes. Every rebuilt box starts unchecked, and Link_Type is indexed by the
		/// port number in column 0.
		/// </summary>
		private void ComboBoxPortIsolationSelectedIndexChanged(object sender, EventArgs e)
		{
			// The isolation column is 10 for Master and 6 otherwise, with the Master checkbox one
			// column to the left.
			int intVLANPortIsolationPosition = EditorType == Editor.EditorTypeValues.Master ? 10 : 6;

			Cell cell = null;

			// A null selection is handled like any mode other than 2.
			if (comboBox_VLAN_Port_Isolation.SelectedValue != null && (byte) comboBox_VLAN_Port_Isolation.SelectedValue == 2)
			{
				for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
				{
					// Link_Type 4 (link aggregation) gives an uneditable box, and in Master that
					// row's master column keeps its previous cell.
					if (cfg.cfg_Ext.Link_Type[(int) gridVLANPortSetup[i, 0].Value] == 4)
					{
						cell = new CheckBox("", false);
						cell.View = gridVLANPortSetup.ViewRowCheckBox;
						cell.Editor.EnableEdit = false;
					}
					else
					{
						if (EditorType == Editor.EditorTypeValues.Master)
						{
							cell = new CheckBox("", false);
							cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
							cell.Editor.EnableEdit = true;
							gridVLANPortSetup[i, intVLANPortIsolationPosition - 1] = cell;
						}
						cell = new CheckBox("", false);
						cell.View = gridVLANPortSetup.ViewRowCheckBoxWhite;
						cell.Editor.Validated += TabPageChanged;
					}

					gridVLANPortSetup[i, intVLANPortIsolationPosition] = cell;
				}
			}
			else
			{
				// Other modes replace the value column with the explanation text and, in Master,
				// put an uneditable box in the master column.
				for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
				{
					if (EditorType == Editor.EditorTypeValues.Master)
					{
						cell = new CheckBox("", false);
						cell.View = gridVLANPortSetup.ViewRowCheckBox;
						cell.Editor.EnableEdit = false;
						gridVLANPortSetup[i, intVLANPortIsolationPosition - 1] = cell;
					}

					string strPortIsolationMessage = string.Empty;

					if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 128u)) strPortIsolationMessage = "Only supported for Isolate selected User ports mode";
					else strPortIsolationMessage = "Not supported by Firmware";

					cell = new Cell(strPortIsolationMessage);
					cell.View = gridVLANPortSetup.ViewRow;

					gridVLANPortSetup[i, intVLANPortIsolationPosition] = cell;
				}
			}

			gridVLANPortSetup.Update();
			gridVLANPortSetup.Refresh();

			// After the grid is rebuilt, Tag follows the new selection and SaveValues writes the
			// result to cfg. Leaving mode 2 thus stores 0 in every row's vlan_port_isolation when
			// the per-port capability bit is set.
			comboBox_VLAN_Port_Isolation.Tag = comboBox_VLAN_Port_Isolation.SelectedValue;

			SaveValues();
		}

		#endregion

		#region Save

		/// <summary>
		/// Copies the grid and boxes into cfg.cfg_Ext. Cells whose value is not a number, such as
		/// n/a texts, leave the stored ID untouched.
		/// </summary>
		public override void SaveValues()
		{
			if (bTabDisabled)
				return;

			int i = 1;
			for (; i < gridVLANPortSetup.RowsCount; i++)
			{
				int columnIndex = 0;
				int port_Nr = (int) (gridVLANPortSetup[i, columnIndex].Value);

				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 4 : 3;

				if (gridVLANPortSetup[i, columnIndex].Value is ushort)
				{
					cfg.cfg_Ext.Vlan_Id[port_Nr] = (ushort) (gridVLANPortSetup[i, columnIndex].Value);
				}

				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;
				if (gridVLANPortSetup[i, columnIndex].Value is ushort)
				{
					cfg.cfg_Ext.Voice_Vlan_Id[port_Nr] = (ushort) (gridVLANPortSetup[i, columnIndex].Value);
				}

				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 8 : 5;

				// Trunking is written only for non-empty text in a cell tagged as trunk-capable; a
				// text the map cannot translate is dropped by the empty catch.
				if (gridVLANPortSetup[i, columnIndex].Value != null && (string) gridVLANPortSetup[i, columnIndex].Value != string.Empty && (bool) gridVLANPortSetup[i, columnIndex].Tag)
				{
					try
					{
						cfg.cfg_Ext.Trunking_Mode[port_Nr] = cbvTrunkingMode.getValue((string) gridVLANPortSetup[i, columnIndex].Value);
					}
					catch
					{
					}
				}

				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 10 : 6;

				// Per-port isolation needs the capability bit. With mode 2 selected, each box
				// gives 1 or 0, and link-aggregated ports hold an unchecked, uneditable box, so
				// they get 0. With any other mode every port is written 0.
				if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 128u) && comboBox_VLAN_Port_Isolation.SelectedValue != null && (byte) comboBox_VLAN_Port_Isolation.SelectedValue == 2)
				{
					if (!(bool) gridVLANPortSetup[i, columnIndex].Value)
					{
						cfg.cfg_Ext.vlan_port_isolation[port_Nr] = 0;
					}
					else if ((bool) gridVLANPortSetup[i, columnIndex].Value)
					{
						cfg.cfg_Ext.vlan_port_isolation[port_Nr] = 1;
					}
				}
				else if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_11, 128u))
				{
					cfg.cfg_Ext.vlan_port_isolation[port_Nr] = 0;
				}
			}

			// The security IDs are parsed from the box texts under the same capability and
			// firmware conditions InitValues used to enable them.
			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u)) //cap_VLAN_802_1X_supported
				cfg.cfg_Ext.port_auth_unsecure_vlan_id = UInt16.Parse(nb_port_auth_unsecure_vlan_id.Text);

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 2048u)) //cap_EAPOL_auth_fail_VLAN
				cfg.cfg_Ext.Dot1x_auth_fail_vlan_id = UInt16.Parse(nb_Dot1x_auth_fail_vlan_id.Text);

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u) && //cap_VLAN_802_1X_supported
			    cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
				cfg.cfg_Ext.guest_vlan_id = UInt16.Parse(nb_guest_vlan_id.Text);

			if (Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap, 4096u) && //cap_VLAN_802_1X_supported
			    cfg.cfg_Cap.Global_Cap_FW_Version >= 360)
				cfg.cfg_Ext.radius_inaccessible_vlan_id = UInt16.Parse(nb_radius_inaccessible_vlan_id.Text);

			// In the Master editor, the checkbox states of controls and grid also go to
			// vlanMaster.
			if (EditorType == Editor.EditorTypeValues.Master) SaveMasterValues();

			// The selected index is stored only while the combo is enabled, which InitValues ties
			// to the legacy isolation bit; indexes 0, 1 and 2 then map to values 0, 1 and 2.
			if (comboBox_VLAN_Port_Isolation.Enabled)
			{
				if (comboBox_VLAN_Port_Isolation.SelectedIndex == 0)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 0;
				else if (comboBox_VLAN_Port_Isolation.SelectedIndex == 1)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 1;
				else if (comboBox_VLAN_Port_Isolation.SelectedIndex == 2)
					cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = 2;
			}
		}

		#endregion

		#region Master

		/// <summary>
		/// Master editor only: passes the page controls and vlanMaster to RecursiveInitMaster.
		/// </summary>
		private void InitMaster()
		{
			if (EditorType == Editor.EditorTypeValues.Master) RecursiveInitMaster(Controls, vlanMaster);
		}

		/// <summary>
		/// Called only for the Master editor, so the fixed columns 3, 5, 7 and 9 are the master
		/// columns. Controls outside the grid go through RecursiveSaveMasterValues, and grid
		/// checkbox values go to the vlanMaster object named for the column and port.
		/// </summary>
		private void SaveMasterValues()
		{
			RecursiveSaveMasterValues(Controls, vlanMaster);

			// Save Values of Master in CheckBoxes of the Grid

			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				int columnIndex = 0;
				MasterObject masterObject;
				int port_Nr = (int) (gridVLANPortSetup[i, columnIndex].Value);

				columnIndex = 3;

				masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_default_vlan_id_{0}", port_Nr));

				if (masterObject != null)
				{
					// A column holding an empty text cell (no voice or trunking support) is
					// skipped, as is a port with no stored object.
					if (gridVLANPortSetup[i, columnIndex].Value is bool)
					{
						masterObject.CheckedObject = (bool) (gridVLANPortSetup[i, columnIndex].Value);
						vlanMaster.setObjectByCheckBoxName(string.Format("master_vlan_port_default_vlan_id_{0}", port_Nr), masterObject);
					}
				}

				columnIndex = 5;
				masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_voice_vlan_id_{0}", port_Nr));

				if (masterObject != null)
				{
					if (gridVLANPortSetup[i, columnIndex].Value is bool)
					{
						masterObject.CheckedObject = (bool) (gridVLANPortSetup[i, columnIndex].Value);

						vlanMaster.setObjectByCheckBoxName(string.Format("master_vlan_port_voice_vlan_id_{0}", port_Nr), masterObject);
					}
				}

				columnIndex = 7;
				masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_trunking_mode_{0}", port_Nr));

				if (masterObject != null)
				{
					if (gridVLANPortSetup[i, columnIndex].Value is bool)
					{
						masterObject.CheckedObject = (bool) (gridVLANPortSetup[i, columnIndex].Value);

						vlanMaster.setObjectByCheckBoxName(string.Format("master_vlan_port_trunking_mode_{0}", port_Nr), masterObject);
					}
				}

				columnIndex = 9;
				masterObject = vlanMaster.getObjectByCheckBoxName(string.Format("master_vlan_port_isolation_{0}", port_Nr));

				if (masterObject != null)
				{
					if (gridVLANPortSetup[i, columnIndex].Value is bool)
					{
						masterObject.CheckedObject = (bool) (gridVLANPortSetup[i, columnIndex].Value);

						vlanMaster.setObjectByCheckBoxName(string.Format("master_vlan_port_isolation_{0}", port_Nr), masterObject);
					}
				}
			}

			// Persists vlanMaster after every grid object has been updated.
			vlanMaster.Save_Values();
		}


		/// <summary>
		/// Adds all the Vlan Ids of this grid to the given list to create the global VLAN Id list for the third tab
		/// </summary>
		internal void AddVlanPortSetupInList(ref SortedListCheckAdd sortedListVlanIds)
		{
			// Each row's default VLAN is added unconditionally, while the voice VLAN is added only
			// when its cell holds a number.
			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				int columnIndex = EditorType == Editor.EditorTypeValues.Master ? 4 : 3;
				sortedListVlanIds.Add((ushort) gridVLANPortSetup[i, columnIndex].Value, new object[] {string.Empty, 8, 0});

				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;
				if (gridVLANPortSetup[i, columnIndex].Value is ushort)
				{
					sortedListVlanIds.Add((ushort) gridVLANPortSetup[i, columnIndex].Value, new object[] {string.Empty, 8, 0});
				}
			}
		}


		/// <summary>
		/// Updates dropdown box with new trunking modes for mts_vlan_table_mode_unaware
		/// </summary>
		public Cell UpdateTrunkingMode()
		{
			// Converts Hybrid (3) ports to value 1, both in the grid and in cfg, through a new
			// shared editor. The display text comes from the current cbvTrunkingMode, so the map
			// must already be built for the target mode.
			var comboBox = new ComboBox(typeof (string), cbvTrunkingMode.getDisplayText(), true);
			comboBox.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.F2Key;
			comboBox.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Validated += comboBoxPath_trunking_mode_Validated;
			comboBox.Control.SelectedIndexChanged += TabPageChanged;
			Cell cell = null;

			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				int port_Nr = (int) gridVLANPortSetup[i, 0].Value;
				if (cfg.cfg_Ext.Trunking_Mode[port_Nr] == 3)
				{
					cell = new Cell(cbvTrunkingMode.getDisplayText((byte) 1), comboBox);
					cell.Tag = true; // Required to check whether trunking is enabled
					cell.View = gridVLANPortSetup.ViewCellWhite;
					cell.Editor.EditableMode = EditableMode.Focus;
					cell.AddController(editCursorController);

					gridVLANPortSetup[i, EditorType == Editor.EditorTypeValues.Master ? 8 : 5] = cell;
					cfg.cfg_Ext.Trunking_Mode[port_Nr] = 1;
				}
			}

			// Returns the last cell created, or null when no port was in Hybrid mode.
			return cell;
		}

		/// <summary>
		/// Searches rows in order, checking each row's default VLAN before its voice VLAN. The
		/// first hit returns true and names the column in whereFound; otherwise whereFound is
		/// empty.
		/// </summary>
		public bool IsVlanIdInVlanPortSetup(ushort id, out string whereFound)
		{
			for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
			{
				int columnIndex = EditorType == Editor.EditorTypeValues.Master ? 4 : 3;
				if ((ushort) gridVLANPortSetup[i, columnIndex].Value == id)
				{
					whereFound = "Default VLAN-ID";
					return true;
				}

				// Voice VLAN-ID
				columnIndex = EditorType == Editor.EditorTypeValues.Master ? 6 : 4;
				if (gridVLANPortSetup[i, columnIndex].Value is ushort)
				{
					if ((ushort) gridVLANPortSetup[i, columnIndex].Value == id)
					{
						whereFound = "Voice VLAN-ID";
						return true;
					}
				}
			}
			whereFound = "";
			return false;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the designer container when disposing, then the base page.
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

		#region Check and Uncheck All
		/// <summary>
		/// Checks or unchecks every master. The base handles controls outside the grid; then each
		/// CheckBox in grid columns 3, 5, 7 and 9 is set when it differs, adding to the returned
		/// count and moving the grid's checked-master count.
		/// </summary>
		public override int Master_CheckAll(bool bCheck)
		{
			int numChecked = CheckUnCheckAllMasters(Controls, bCheck);
			int numCheckedActiveGrid = GetNumCheckedMasters();
		    int[] columnIndex ={3,5,7,9};

		    if (gridVLANPortSetup.Enabled)
		    {
                for (int i = 1; i < gridVLANPortSetup.RowsCount; i++)
		        {
                    //search the 4 different columns
                    for (int c=0; c < columnIndex.Length; c++)
                    {
                        if (gridVLANPortSetup[i, columnIndex[c]] is CheckBox)
                        {
                            // Special handling of Column 9: only for isolate selected ports
                            bool bColHandlingOK = true;
                            bool bRowForbidsMaster = true;

                            // Column 9, the isolation master, is set only when column 10 has an
                            // editor with editing on. The uneditable box of a link-aggregated
                            // port, or a cell without an editor, leaves it untouched.
                            if (gridVLANPortSetup[i, columnIndex[c] + 1].Editor != null &&
                                gridVLANPortSetup[i, columnIndex[c] + 1].Editor.EnableEdit)
                                    bRowForbidsMaster = false;
                            if ((columnIndex[c] == 9) & (bRowForbidsMaster)) bColHandlingOK = false;

                            if (((bool)gridVLANPortSetup[i, columnIndex[c]].Value != bCheck) & (bColHandlingOK))
                            {
                                gridVLANPortSetup[i, columnIndex[c]].Value = bCheck;
                                numChecked++;
                                numCheckedActiveGrid = bCheck ? ++numCheckedActiveGrid : --numCheckedActiveGrid;
                            }
                        }
		            }
		        }
		    }
            // Stores the adjusted grid count so later toggles in Editor_Validated_Master start
            // from it.
            SetNumCheckedMasters(numCheckedActiveGrid);
		    return numChecked;
		}


		/// <summary>
		/// When the recursion reaches the port setup group box, the checked masters inside the grid
		/// are added to the base count.
		/// </summary>
		public override int GetCheckedEnabledMasters(Control.ControlCollection controls)
		{
			int checkedEnabledMasters;

			checkedEnabledMasters = base.GetCheckedEnabledMasters(controls);

			if ((controls.Owner is GroupBox) && (controls.Owner.Name == groupBoxVLANPortSetup.Name)) checkedEnabledMasters += GetCheckedMasterInsideGrid(gridVLANPortSetup);

			return checkedEnabledMasters;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: the port setup group with the grid and note label at the top, the
		/// global isolation group in the middle and the security group at the bottom. Master
		/// checkboxes start hidden, and number-box ranges stay at 0 until InitRules.
		/// </summary>
		private void InitializeComponent()
		{
		    this.master_vlan_unsecure_vlan_id = new NORVIDOR.gui.common.MasterCheckBox();
		    this.label12 = new System.Windows.Forms.Label();
		    this.nb_port_auth_unsecure_vlan_id = new NORVIDOR.gui.common.NumberBox();
		    this.label_port_auth_unsecure_vlan_id = new System.Windows.Forms.Label();
		    this.gridVLANPortSetup = new NORVIDOR.gui.common.FWFGrid();
		    this.label1 = new System.Windows.Forms.Label();
		    this.label_Dot1x_auth_fail_vlan_id = new System.Windows.Forms.Label();
		    this.nb_Dot1x_auth_fail_vlan_id = new NORVIDOR.gui.common.NumberBox();
		    this.master_vlan_dot1x_authentication_failure_vlan_id = new NORVIDOR.gui.common.MasterCheckBox();
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.label_guest_vlan_id = new System.Windows.Forms.Label();
		    this.nb_guest_vlan_id = new NORVIDOR.gui.common.NumberBox();
		    this.master_vlan_guest_vlan_id = new NORVIDOR.gui.common.MasterCheckBox();
		    this.label3 = new System.Windows.Forms.Label();
		    this.label_radius_inaccessible_vlan_id = new System.Windows.Forms.Label();
		    this.nb_radius_inaccessible_vlan_id = new NORVIDOR.gui.common.NumberBox();
		    this.label4 = new System.Windows.Forms.Label();
		    this.master_radius_inaccessible_vlan_id = new NORVIDOR.gui.common.MasterCheckBox();
		    this.label_radius_inaccessible_vlan_id2 = new System.Windows.Forms.Label();
		    this.groupBoxGlobalSetup = new System.Windows.Forms.GroupBox();
		    this.label_VLAN_Port_Isolation = new System.Windows.Forms.Label();
		    this.comboBox_VLAN_Port_Isolation = new System.Windows.Forms.ComboBox();
		    this.master_vlan_VLAN_Port_Isolation = new NORVIDOR.gui.common.MasterCheckBox();
		    this.groupBoxVLANPortSetup = new System.Windows.Forms.GroupBox();
		    this.groupBox1.SuspendLayout();
		    this.groupBoxGlobalSetup.SuspendLayout();
		    this.groupBoxVLANPortSetup.SuspendLayout();
		    this.SuspendLayout();
		    // 
            // master_vlan_unsecure_vlan_id
            // 
            this.master_vlan_unsecure_vlan_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlan_unsecure_vlan_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		    this.master_vlan_unsecure_vlan_id.Location = new System.Drawing.Point(13, 21);
		    this.master_vlan_unsecure_vlan_id.Name = "master_vlan_unsecure_vlan_id";
		    this.master_vlan_unsecure_vlan_id.Size = new System.Drawing.Size(16, 24);
		    this.master_vlan_unsecure_vlan_id.TabIndex = 10;
		    this.master_vlan_unsecure_vlan_id.UseVisualStyleBackColor = false;
		    this.master_vlan_unsecure_vlan_id.Visible = false;
		    // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(343, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 63;
            this.label12.Text = "(1…4095)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_port_auth_unsecure_vlan_id
            // 
            this.nb_port_auth_unsecure_vlan_id.Location = new System.Drawing.Point(271, 23);
            this.nb_port_auth_unsecure_vlan_id.MaxValue = ((int)(0u));
            this.nb_port_auth_unsecure_vlan_id.MinValue = ((int)(0u));
		    this.nb_port_auth_unsecure_vlan_id.Name = "nb_port_auth_unsecure_vlan_id";
		    this.nb_port_auth_unsecure_vlan_id.Size = new System.Drawing.Size(56, 20);
		    this.nb_port_auth_unsecure_vlan_id.TabIndex = 11;
		    // 
            // label_port_auth_unsecure_vlan_id
            // 
            this.label_port_auth_unsecure_vlan_id.Location = new System.Drawing.Point(45, 22);
            this.label_port_auth_unsecure_vlan_id.Name = "label_port_auth_unsecure_vlan_id";
            this.label_port_auth_unsecure_vlan_id.Size = new System.Drawing.Size(184, 23);
            this.label_port_auth_unsecure_vlan_id.TabIndex = 62;
            this.label_port_auth_unsecure_vlan_id.Text = "RADIUS Unsecure VLAN-ID:";
            this.label_port_auth_unsecure_vlan_id.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridVLANPortSetup
            // 
		    this.gridVLANPortSetup.DefaultEditCell = false;
		    this.gridVLANPortSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		                | System.Windows.Forms.AnchorStyles.Right)));
		    this.gridVLANPortSetup.Location = new System.Drawing.Point(5, 19);
		    this.gridVLANPortSetup.Name = "gridVLANPortSetup";
		    this.gridVLANPortSetup.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
		    this.gridVLANPortSetup.SelectionMode = SourceGrid.GridSelectionMode.Cell;
		    this.gridVLANPortSetup.Size = new System.Drawing.Size(641, 371);
		    this.gridVLANPortSetup.SortedColumnName = "";
		    this.gridVLANPortSetup.TabIndex = 1;
		    this.gridVLANPortSetup.TabStop = true;
            this.gridVLANPortSetup.ToolTipText = "";
		    // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 395);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 23);
            this.label1.TabIndex = 62;
            this.label1.Text = "[Note 1] (1...4095, 0 disables VLAN)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Dot1x_auth_fail_vlan_id
            // 
            this.label_Dot1x_auth_fail_vlan_id.Location = new System.Drawing.Point(45, 103);
            this.label_Dot1x_auth_fail_vlan_id.Name = "label_Dot1x_auth_fail_vlan_id";
            this.label_Dot1x_auth_fail_vlan_id.Size = new System.Drawing.Size(245, 23);
            this.label_Dot1x_auth_fail_vlan_id.TabIndex = 62;
            this.label_Dot1x_auth_fail_vlan_id.Text = "IEEE802.1X Authentication Failure VLAN-ID:";
            this.label_Dot1x_auth_fail_vlan_id.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_Dot1x_auth_fail_vlan_id
            // 
            this.nb_Dot1x_auth_fail_vlan_id.Location = new System.Drawing.Point(271, 104);
            this.nb_Dot1x_auth_fail_vlan_id.MaxValue = ((int)(0u));
            this.nb_Dot1x_auth_fail_vlan_id.MinValue = ((int)(0u));
		    this.nb_Dot1x_auth_fail_vlan_id.Name = "nb_Dot1x_auth_fail_vlan_id";
		    this.nb_Dot1x_auth_fail_vlan_id.Size = new System.Drawing.Size(56, 20);
		    this.nb_Dot1x_auth_fail_vlan_id.TabIndex = 17;
		    // 
            // master_vlan_dot1x_authentication_failure_vlan_id
            // 
            this.master_vlan_dot1x_authentication_failure_vlan_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlan_dot1x_authentication_failure_vlan_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlan_dot1x_authentication_failure_vlan_id.Location = new System.Drawing.Point(13, 102);
            this.master_vlan_dot1x_authentication_failure_vlan_id.Name = "master_vlan_dot1x_authentication_failure_vlan_id";
            this.master_vlan_dot1x_authentication_failure_vlan_id.Size = new System.Drawing.Size(16, 24);
            this.master_vlan_dot1x_authentication_failure_vlan_id.TabIndex = 16;
            this.master_vlan_dot1x_authentication_failure_vlan_id.UseVisualStyleBackColor = false;
            this.master_vlan_dot1x_authentication_failure_vlan_id.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_guest_vlan_id);
            this.groupBox1.Controls.Add(this.nb_guest_vlan_id);
            this.groupBox1.Controls.Add(this.master_vlan_guest_vlan_id);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label_radius_inaccessible_vlan_id);
            this.groupBox1.Controls.Add(this.nb_radius_inaccessible_vlan_id);
            this.groupBox1.Controls.Add(this.nb_Dot1x_auth_fail_vlan_id);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.master_radius_inaccessible_vlan_id);
            this.groupBox1.Controls.Add(this.label_port_auth_unsecure_vlan_id);
            this.groupBox1.Controls.Add(this.label_Dot1x_auth_fail_vlan_id);
            this.groupBox1.Controls.Add(this.label_radius_inaccessible_vlan_id2);
            this.groupBox1.Controls.Add(this.master_vlan_dot1x_authentication_failure_vlan_id);
            this.groupBox1.Controls.Add(this.nb_port_auth_unsecure_vlan_id);
            this.groupBox1.Controls.Add(this.master_vlan_unsecure_vlan_id);
            this.groupBox1.Controls.Add(this.label12);
		    this.groupBox1.Location = new System.Drawing.Point(8, 491);
		    this.groupBox1.Name = "groupBox1";
		    this.groupBox1.Size = new System.Drawing.Size(652, 136);
		    this.groupBox1.TabIndex = 12;
		    this.groupBox1.TabStop = false;
		    this.groupBox1.Text = "VLAN Security Setup";
		    // 
            // label_guest_vlan_id
            // 
            this.label_guest_vlan_id.Location = new System.Drawing.Point(45, 49);
            this.label_guest_vlan_id.Name = "label_guest_vlan_id";
            this.label_guest_vlan_id.Size = new System.Drawing.Size(184, 23);
            this.label_guest_vlan_id.TabIndex = 70;
            this.label_guest_vlan_id.Text = "RADIUS Guest VLAN-ID:";
            this.label_guest_vlan_id.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_guest_vlan_id
            // 
            this.nb_guest_vlan_id.Location = new System.Drawing.Point(271, 50);
            this.nb_guest_vlan_id.MaxValue = ((int)(0u));
            this.nb_guest_vlan_id.MinValue = ((int)(0u));
            this.nb_guest_vlan_id.Name = "nb_guest_vlan_id";
            this.nb_guest_vlan_id.Size = new System.Drawing.Size(56, 20);
            this.nb_guest_vlan_id.TabIndex = 3;
            // 
            // master_vlan_guest_vlan_id
            // 
            this.master_vlan_guest_vlan_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlan_guest_vlan_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlan_guest_vlan_id.Location = new System.Drawing.Point(13, 48);
            this.master_vlan_guest_vlan_id.Name = "master_vlan_guest_vlan_id";
            this.master_vlan_guest_vlan_id.Size = new System.Drawing.Size(16, 24);
            this.master_vlan_guest_vlan_id.TabIndex = 2;
            this.master_vlan_guest_vlan_id.UseVisualStyleBackColor = false;
            this.master_vlan_guest_vlan_id.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(343, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 23);
            this.label3.TabIndex = 71;
            this.label3.Text = "(1…4095, 0 disables VLAN)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_radius_inaccessible_vlan_id
            // 
            this.label_radius_inaccessible_vlan_id.Location = new System.Drawing.Point(45, 76);
            this.label_radius_inaccessible_vlan_id.Name = "label_radius_inaccessible_vlan_id";
            this.label_radius_inaccessible_vlan_id.Size = new System.Drawing.Size(184, 23);
            this.label_radius_inaccessible_vlan_id.TabIndex = 66;
            this.label_radius_inaccessible_vlan_id.Text = "RADIUS Inaccessible VLAN-ID:";
            this.label_radius_inaccessible_vlan_id.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nb_radius_inaccessible_vlan_id
            // 
            this.nb_radius_inaccessible_vlan_id.Location = new System.Drawing.Point(271, 77);
            this.nb_radius_inaccessible_vlan_id.MaxValue = ((int)(0u));
            this.nb_radius_inaccessible_vlan_id.MinValue = ((int)(0u));
            this.nb_radius_inaccessible_vlan_id.Name = "nb_radius_inaccessible_vlan_id";
            this.nb_radius_inaccessible_vlan_id.Size = new System.Drawing.Size(56, 20);
            this.nb_radius_inaccessible_vlan_id.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(343, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(139, 23);
            this.label4.TabIndex = 63;
            this.label4.Text = "(1…4095, 0 disables VLAN)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // master_radius_inaccessible_vlan_id
            // 
            this.master_radius_inaccessible_vlan_id.BackColor = System.Drawing.SystemColors.Control;
            this.master_radius_inaccessible_vlan_id.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_radius_inaccessible_vlan_id.Location = new System.Drawing.Point(13, 75);
            this.master_radius_inaccessible_vlan_id.Name = "master_radius_inaccessible_vlan_id";
            this.master_radius_inaccessible_vlan_id.Size = new System.Drawing.Size(16, 24);
            this.master_radius_inaccessible_vlan_id.TabIndex = 4;
            this.master_radius_inaccessible_vlan_id.UseVisualStyleBackColor = false;
            this.master_radius_inaccessible_vlan_id.Visible = false;
            // 
            // label_radius_inaccessible_vlan_id2
            // 
            this.label_radius_inaccessible_vlan_id2.Location = new System.Drawing.Point(343, 76);
            this.label_radius_inaccessible_vlan_id2.Name = "label_radius_inaccessible_vlan_id2";
            this.label_radius_inaccessible_vlan_id2.Size = new System.Drawing.Size(187, 23);
            this.label_radius_inaccessible_vlan_id2.TabIndex = 67;
            this.label_radius_inaccessible_vlan_id2.Text = "(1…4095, 0 disables VLAN)";
            this.label_radius_inaccessible_vlan_id2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxGlobalSetup
            // 
            this.groupBoxGlobalSetup.Controls.Add(this.label_VLAN_Port_Isolation);
            this.groupBoxGlobalSetup.Controls.Add(this.comboBox_VLAN_Port_Isolation);
            this.groupBoxGlobalSetup.Controls.Add(this.master_vlan_VLAN_Port_Isolation);
		    this.groupBoxGlobalSetup.Location = new System.Drawing.Point(8, 435);
		    this.groupBoxGlobalSetup.Name = "groupBoxGlobalSetup";
		    this.groupBoxGlobalSetup.Size = new System.Drawing.Size(652, 50);
		    this.groupBoxGlobalSetup.TabIndex = 12;
		    this.groupBoxGlobalSetup.TabStop = false;
		    this.groupBoxGlobalSetup.Text = "VLAN Port Global Setup";
		    // 
            // label_VLAN_Port_Isolation
            // 
            this.label_VLAN_Port_Isolation.Location = new System.Drawing.Point(45, 20);
            this.label_VLAN_Port_Isolation.Name = "label_VLAN_Port_Isolation";
            this.label_VLAN_Port_Isolation.Size = new System.Drawing.Size(112, 23);
            this.label_VLAN_Port_Isolation.TabIndex = 20;
            this.label_VLAN_Port_Isolation.Text = "VLAN Port Isolation:";
            this.label_VLAN_Port_Isolation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_VLAN_Port_Isolation
            // 
            this.comboBox_VLAN_Port_Isolation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VLAN_Port_Isolation.Location = new System.Drawing.Point(160, 21);
            this.comboBox_VLAN_Port_Isolation.Name = "comboBox_VLAN_Port_Isolation";
            this.comboBox_VLAN_Port_Isolation.Size = new System.Drawing.Size(480, 21);
            this.comboBox_VLAN_Port_Isolation.TabIndex = 4;
            // 
            // master_vlan_VLAN_Port_Isolation
            // 
            this.master_vlan_VLAN_Port_Isolation.BackColor = System.Drawing.SystemColors.Control;
            this.master_vlan_VLAN_Port_Isolation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_vlan_VLAN_Port_Isolation.Location = new System.Drawing.Point(13, 20);
            this.master_vlan_VLAN_Port_Isolation.Name = "master_vlan_VLAN_Port_Isolation";
            this.master_vlan_VLAN_Port_Isolation.Size = new System.Drawing.Size(16, 24);
            this.master_vlan_VLAN_Port_Isolation.TabIndex = 37;
            this.master_vlan_VLAN_Port_Isolation.UseVisualStyleBackColor = false;
            this.master_vlan_VLAN_Port_Isolation.Visible = false;
            // 
            // groupBoxVLANPortSetup
            // 
            this.groupBoxVLANPortSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		                | System.Windows.Forms.AnchorStyles.Right)));
		    this.groupBoxVLANPortSetup.Controls.Add(this.gridVLANPortSetup);
            this.groupBoxVLANPortSetup.Controls.Add(this.label1);
		    this.groupBoxVLANPortSetup.Location = new System.Drawing.Point(8, 8);
		    this.groupBoxVLANPortSetup.Name = "groupBoxVLANPortSetup";
		    this.groupBoxVLANPortSetup.Size = new System.Drawing.Size(652, 421);
		    this.groupBoxVLANPortSetup.TabIndex = 68;
		    this.groupBoxVLANPortSetup.TabStop = false;
		    this.groupBoxVLANPortSetup.Text = "VLAN Port Setup";
		    // 
		    // TabPage_VLANSetup
		    // 
		    this.AutoScroll = true;
		    this.Controls.Add(this.groupBoxVLANPortSetup);
		    this.Controls.Add(this.groupBoxGlobalSetup);
		    this.Controls.Add(this.groupBox1);
		    this.Name = "TabPage_VLANSetup";
		    this.Padding = new System.Windows.Forms.Padding(5);
		    this.Size = new System.Drawing.Size(669, 632);
		    this.groupBox1.ResumeLayout(false);
		    this.groupBox1.PerformLayout();
		    this.groupBoxGlobalSetup.ResumeLayout(false);
		    this.groupBoxVLANPortSetup.ResumeLayout(false);
		    this.ResumeLayout(false);
        }

		#endregion
	}
}
