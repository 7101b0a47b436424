/*
 * Shows the PoE state of every PoE-capable switch port in a grid, with the power supply input
 * values below it, filled from device status responses. The constructor reads capability bits from
 * the configuration to enable the tab and choose the grid columns, then registers RefreshState as
 * delegateRefreshState. RefreshState inserts the grid rows on its first fill and later overwrites
 * those cells in place, colouring the link state, PoE setup and voltage cells by their codes.
 * Clicking a data row asks the editor to switch to that port's tab, and the manual refresh button
 * posts delegateUpdateAllResponseStates to the editor form.
 */
using System;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;
using NORVIDOR.common;
using System.Collections.Generic;
using RalreTra.Controller.Classes;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using System.Drawing;
using RalreTra.Common.Interfaces;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using System.Linq;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;

namespace NORVIDOR.gui.Editor
{
	public partial class TabPage_PoEState : MyTabPage
	{
		/// <summary>
		/// Blinks label_SwitchOffline while the device does not answer; RefreshState turns the
		/// blinking on and off.
		/// </summary>
		private readonly TickBlinking	TickBlinking;
		/// <summary>
		/// A single tooltip controller shared by every cell that RefreshState creates; each cell's
		/// tooltip text is the port description from column 1.
		/// </summary>
		private readonly ToolTipText	ToolTipController;

		/// <summary>
		/// Set from bit 0x4000 of Global_Cap. When it is false, RefreshState only hides the wait
		/// message, the grid is never filled and row clicks are not handled.
		/// </summary>
		private readonly bool					TabEnabled;
		/// <summary>
		/// Lookup tables that turn the raw link state, PoE setup and power class codes from the
		/// response into display text.
		/// </summary>
		private readonly TextDefines			TextDefines;

		public TabPage_PoEState(ref RalreTra.Controller.Configuration.Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm) : base(editorForm, ref cfg, ref norvoNia)
		{
			InitializeComponent();

			TickBlinking				= new TickBlinking	{Label2Blink	= label_SwitchOffline};

			delegateRefreshState		= RefreshState;
			
			TabEnabled					= Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 0x4000u);

			//Configure the this.gridState
			string[] columns;
			// Bit 0x4000 of Global_Cap_3 adds a ninth column for the power class. RefreshState
			// checks the same bit before writing column 8, so the column count and the written
			// values stay in step.
			if(Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 0x4000u))
			{ columns = new string[] {"No", "Description", "Name", "Link State", "Power Setup", "Power Limit (W)", "Voltage (V)", "Power (W)", "Power Class / Max. Power / Pairs"}; }
			else
			{ columns = new string[] {"No", "Description", "Name", "Link State", "Power Setup", "Power Limit (W)", "Voltage (V)", "Power (W)"}; }
			gridState.InitGrid(columns, false);
			gridState.Selection.EnableMultiSelection					= false;
			// Only the first three columns get fixed widths; the others are sized by AutoSizeCells
			// after each refresh.
			gridState.Columns[0].Width									= ColumnWidthNumber;
			gridState.Columns[0].AutoSizeMode							= SourceGrid.AutoSizeMode.None;
			gridState.Columns[1].Width									= ColumnWidthDescription;
			gridState.Columns[1].AutoSizeMode							= SourceGrid.AutoSizeMode.None;
			gridState.Columns[2].Width									= ColumnWidthPortName;
			gridState.Columns[2].AutoSizeMode							= SourceGrid.AutoSizeMode.None;

			if(TabEnabled)	{ gridState.MouseDown += GridStateMouseDown; }
			else
			{
				//disable widgets of the Power Supply State group
				tb_input_poe_power.Enabled						= false;
				label_input_poe_power.Enabled					= false;

				tb_input_poe_voltage.Enabled					= false;
				label_input_poe_voltage.Enabled					= false;
			}

			ToolTipController = new ToolTipText();

			//Configure Refresh interval
			tb_RefreshInterval.Text														= (norvoNia.refreshStateInterval == 0 ? "Disabled" : norvoNia.refreshStateInterval.ToString ());
			// An interval of 0 is shown as "Disabled" in blue, and any other value as its number
			// of seconds in the default colours.
			tb_RefreshInterval.ForeColor												= (norvoNia.refreshStateInterval == 0 ? Colors.ForeColorBlue : System.Windows.Forms.Control.DefaultForeColor);
			tb_RefreshInterval.BackColor												= (norvoNia.refreshStateInterval == 0 ? Colors.BackColorBlue : System.Windows.Forms.Control.DefaultBackColor);

			TextDefines = new TextDefines();
		}

		void GridStateMouseDown(object sender, MouseEventArgs e)
        {
			Position pos	= gridState.PositionAtPoint(new Point(e.X, e.Y));
			int rowActive	= gridState.PositionToStartPosition(pos).Row;
			// Row 0 holds the column headers, so only clicks on data rows switch tabs.
			if(rowActive > 0)
			{
				// The tab name is built from the port number in column 0 and the description in
				// column 1, and the switch runs on the editor form's thread through Invoke.
				editorForm.Invoke(editorForm.delegateSwitchTab, string.Format(ResourcesGlobal.EditorTabPorts, gridState[rowActive, 0].Value,
						gridState[rowActive, 1].Value));		
			}			
        }

		/// <summary>
		/// Expects responses[0] to be a UDP_Response_State and an optional responses[1] to be a
		/// UDP_Response_State_2_t. A null list or a null first entry is treated as the device being
		/// offline.
		/// </summary>
		void RefreshState(List<object> responses)
        {
			if(!TabEnabled)
				{ label_waitmsg.Visible = false; return; }

			bool switch_response_state				= (responses != null && responses[0] != null);
			// Until the first fill the grid holds only its header row. This flag decides whether
			// rows are inserted and whether user port filtering runs.
			bool gridstate_is_empty					= gridState.RowsCount == 1;
			RalreTra.Controller.Configuration.UDP_Response_State res	= null;
			RalreTra.Controller.Configuration.UDP_Response_State_2_t res_2 = null;

			if(!switch_response_state)
			{
				// Offline case. On an empty grid the loop below still runs and fills each row with
				// only the port number, description and name.
				label_SwitchOffline.Visible		= true;
				TickBlinking.EnableBlinking		= true;

				// Keep the last values if the grid is already filled
				if(!gridstate_is_empty)
					{ return; }
			}
			else
			{
				res									= (RalreTra.Controller.Configuration.UDP_Response_State) responses[0];
				label_SwitchOffline.Visible			= false;
				TickBlinking.EnableBlinking			= false;

				// The second response is optional. When it is absent, res_2 stays null and the
				// per-port power and pairs fall back to values from res.
				if(responses.Count > 1 && responses[1] != null) {
					res_2	= (RalreTra.Controller.Configuration.UDP_Response_State_2_t)responses[1];
				}
			}

			label_waitmsg.Visible				= false;

			Cell gridCell;
			int row					= 0;
			// One buffer is reused for every port. Both branches below write every column before
			// the buffer is copied into cells, so no value carries over from the previous port.
			object[] currentRow		= new object[gridState.ColumnsCount];
			// Iterate through all ports
			for(int port = 0; port < 20; port++)
			{
				int column = 0;
				// If PoE is physically available
				if(Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[port], 0x20000u))
				{
					// The row counter advances only for PoE-capable ports, so the grid rows have
					// no gaps. For example, if only ports 2 and 5 carry bit 0x20000, port 2 goes
					// to row 1 and port 5 to row 2.
					row++;

					currentRow[column++]		= port;
					currentRow[column++]		= Converter.CharArr2String (cfg.cfg_Cap.Port_Name_Cap[port].Name);

					if(switch_response_state)
					{
						//Get the Port name
						string PortName			= cfg.GetPortName(port);
						if(string.IsNullOrEmpty(PortName))	{ PortName	= "<none>"; }
						currentRow[column++]	= PortName;

						//Get the linkstat
						currentRow[column++]	= TextDefines.ht_Link_State.ContainsKey(res.port_state[port]) ? ((string)(TextDefines.ht_Link_State[res.port_state[port]])).Trim() : "Unknown: Please Update Manager";

						//Get the powerSupp
						currentRow[column++]	= TextDefines.ht_PoE_Setup.ContainsKey(res.poe_setup[port]) ? ((string)(TextDefines.ht_PoE_Setup[res.poe_setup[port]])).Trim() : "Unknown: Please Update Manager";

						//Get poe_power_limit
						currentRow[column++]	= res.poe_power_limit[port];

						//Get the voltage
						if (res.port_poe_voltage[port] == 0)
                        {
							currentRow[column++] = ResourcesGlobal.NotPowered;
                        }
						else
                        {
							currentRow[column++]	= res.port_poe_voltage[port];
						}

						// get the power
						string power;
						// The deci-watt value from the second response is used when it is above 0;
						// otherwise the milliwatt value from res is used.
						if(res_2 != null && res_2.Port_Poe_Power_Watt[port] > 0) {
							power = SwitchlistObject.GetInputPoEPowerFromDeciWatt (res_2.Port_Poe_Power_Watt[port]);
						} else {
							power = SwitchlistObject.GetInputPoEPowerFromMilliWatt ((uint)res.port_poe_power[port]);
						}

						// display power
						currentRow[column++]	= res.port_poe_voltage[port] == 0 ? ResourcesGlobal.TextDash : power;

						// display ieee 802.3 af + at power class
						if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 0x4000u))
						{
							// Only the low nibble holds the class, so a raw value of 0x23 gives
							// class 3.
							byte ieee_power_class						= (byte)(res.port_poe_power_class[port] & 0x0F);
							// Classes 5 to 7 use their text as it is. The other classes are format
							// strings that take the number of pairs.
							if(ieee_power_class == 5 || ieee_power_class == 6 || ieee_power_class == 7)
							{
								currentRow[column]						= TextDefines.ht_Ieee_Power_Class.ContainsKey(ieee_power_class) ? ((string)(TextDefines.ht_Ieee_Power_Class[ieee_power_class])).Trim() : "Unknown: Please Update Manager";
							}
							else
							{
								// A pairs value of 0, which is also the result when res_2 is null,
								// is shown as 2 pairs.
								int pairs = 0;
								if (res_2 != null)
                                {
									pairs = res_2.port_poe_pairs[port];
                                }

								currentRow[column]						= TextDefines.ht_Ieee_Power_Class.ContainsKey(ieee_power_class) ? string.Format (TextDefines.ht_Ieee_Power_Class[ieee_power_class].ToString ().Trim(), (pairs == 0 ? 2 : pairs)) : "Unknown: Please Update Manager";
							}
						}
					}
					else
					{
						currentRow[column]		= cfg.GetPortName(port);
						column					= 3;
						for(; column < currentRow.Length; column++)
						{ currentRow[column] = string.Empty; }
					}
					if(gridstate_is_empty)
					{
						// Rows are inserted only on the first fill. Later refreshes overwrite the
						// cells at the same row indexes, which relies on the set of PoE-capable
						// ports staying the same.
						gridState.Rows.Insert(row);
					}

					column = 0;
					for(; column < currentRow.Length; column++)
					{
						gridCell					= new Cell (currentRow[column]);
						gridCell.ToolTipText		= (string)currentRow[1];
						gridCell.AddController(ToolTipController);

						//Set the color of the grid
						if(switch_response_state && column == 3)
						{
							// Any link state code not listed below, including codes that
							// TextDefines shows as unknown, falls through to the green default.
							switch(res.port_state[port])
							{
								case 0x0000:
									gridCell.View = gridState.ViewCellGray;
									break;

								case 0x1002:
									gridCell.View = gridState.ViewCellBlue;
									break;

								case 0x0040:
								case 0x0100:
									gridCell.View = gridState.ViewCellYellow;
									break;

								case 0x1003:
								case 0x1006:
								case 0x1007:
								case 0x1008:
								case 0x1009:
								case 0x100A:
								case 0x100B:
								case 0x100C:
								case 0x100D:
								case 0x100E:
									gridCell.View = gridState.ViewCellRed;
									break;

								default:
									gridCell.View = gridState.ViewCellGreen;
									break;
							}
						}
						else if(switch_response_state && column == 4)
						{
							// A PoE setup code not listed here leaves the cell with the default
							// view of a new Cell rather than the row striping.
							switch(res.poe_setup[port])
							{
								case 0x0001:
								case 0x0010:
								case 0x0020:
								case 0x0080:
									gridCell.View = gridState.ViewCellGreen;
									break;

								case 0x0002:
									gridCell.View = gridState.ViewCellYellow;
									break;

								case 0x0000:
								case 0x0004:
								case 0x0040:
									gridCell.View = gridState.ViewCellBlue;
									break;

								case 0x0008:
									gridCell.View = gridState.ViewCellRed;
									break;
							}
						}
						else if(switch_response_state && column == 6)
						{
							// Voltages of 5 or more are green. Lower values, including 0 where the
							// cell shows NotPowered, keep the row striping.
							if(res.port_poe_voltage[port] >= 5)
							{
								gridCell.View = gridState.ViewCellGreen;
							}
							else
							{
								gridCell.View = ((row % 2 == 0) ? gridState.ViewRow : gridState.ViewRowAlternate);
							}
						}
						else
						{
							// Even rows use ViewRow and odd rows use ViewRowAlternate, so the
							// first data row (row 1) gets the alternate view.
							gridCell.View = ((row % 2 == 0) ? gridState.ViewRow : gridState.ViewRowAlternate);
						}
						gridState[row, column] = gridCell;
					}
				}
			}
			// User port filtering runs only on the first fill, after the rows exist. In
			// client-server mode, a user who is not an admin has their assigned port numbers
			// passed to ShowHideUserPortsInGrid.
			if(gridstate_is_empty)
			{
				//check if current user has access to the physical port
				if(RalreTra.Controller.Globals.Globals.ClientServer)
				{
					IApplicationState applicationState	= ServiceLocator.Current.GetInstance<IApplicationState>();
					bool currentUserIsAdmin				= ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

					if(!currentUserIsAdmin)
					{
						ShowHideUserPortsInGrid(gridState, applicationState.CurrentUser.Ports.Select(p => p.Number).ToList());
					}
				}
			}
			
			gridState.AutoSizeCells();
			gridState.RefreshGrid();

			if (switch_response_state)
			{
				// Uses the same preference as the per-port power: the deci-watt input power from
				// the second response, unless that response is missing or the value is 0, in which
				// case the milliwatt value from res is used.
				if (responses.Count <= 1 || responses[1] == null || res_2.Input_poe_power_watt == 0) {
					tb_input_poe_power.Text		= SwitchlistObject.GetInputPoEPowerFromMilliWatt ((uint)res.input_poe_power);
				} else {
					tb_input_poe_power.Text		= SwitchlistObject.GetInputPoEPowerFromDeciWatt (res_2.Input_poe_power_watt);
				}

				// A poe_input_voltage_state of 0 colours the voltage box like a green grid cell;
				// any other value colours it like a red one.
				tb_input_poe_voltage.Text		= res.input_poe_voltage.ToString();
				//Set the color of the message
				if (res.poe_input_voltage_state == 0)
				{
					tb_input_poe_voltage.BackColor		= gridState.ViewCellGreen.BackColor;
					tb_input_poe_voltage.ForeColor		= gridState.ViewCellGreen.ForeColor;
				}
				else
				{
					tb_input_poe_voltage.BackColor		= gridState.ViewCellRed.BackColor;
					tb_input_poe_voltage.ForeColor		= gridState.ViewCellRed.ForeColor;
				}
			}
			else
			{
				// This branch runs when the device is offline and the grid is still empty. Both
				// power supply boxes are cleared and the voltage background is reset to the
				// default.
				tb_input_poe_voltage.Text				= string.Empty;
				tb_input_poe_voltage.BackColor			= System.Windows.Forms.Control.DefaultBackColor;
				tb_input_poe_power.Text					= string.Empty;
			}
		}

		/// <summary>
		/// BeginInvoke posts delegateUpdateAllResponseStates to the editor form and returns without
		/// waiting, so the wait cursor is reset right after posting. Any exception thrown while
		/// posting is discarded.
		/// </summary>
		private void BtnRefreshClick(object sender, EventArgs e)
		{
			Cursor.Current				= Cursors.WaitCursor;

			try
			{ editorForm.BeginInvoke(editorForm.delegateUpdateAllResponseStates); }
			catch{}

			Cursor.Current				= Cursors.Default;
		}
	}
}
