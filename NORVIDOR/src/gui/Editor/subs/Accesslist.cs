/*
 * Edits a 16-entry IP access list held in the config's Access_List. InitValues copies each entry
 * into one grid row, with row 0 as the header. Clicking a row or pressing Add opens an
 * Accesslist_Range dialog through ChangeRowValues, and only the grid changes while the form is
 * open. Save parses every grid row back into Access_List. Cancel closes without writing, so the
 * config keeps its earlier values.
 */
using System;
using System.Windows.Forms;
using System.Net;
using NORVIDOR.gui.common;
using NORVIDOR.common;
using SourceGrid;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
	/// <summary>
	/// Summary description for Accesslist.
	/// </summary>
	public partial class Accesslist : Form
	{
		private Cfg cfg;
		private ComboBoxValues cbvAccess;

		private SourceGrid.Cells.Editors.ComboBox comboBoxAccess; 
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_Table_Descr;
		private NORVIDOR.gui.common.FWFGrid grid;

		private System.Windows.Forms.Button bt_Add;
		private System.Windows.Forms.Button bt_delete;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_Save;
		private SourceGrid.Cells.Cell cell;
		
		/// <summary>
		/// Keeps the given config so that bt_Save_Click can write the edited rows into
		/// cfg.cfg_Ext.Access_List. InitGrid must run before InitValues, because InitValues uses
		/// cbvAccess and comboBoxAccess.
		/// </summary>
		public Accesslist(ref Cfg cfg)
		{
			this.cfg = cfg;
			InitializeComponent();
			
			this.Text = string.Format(" {0} - {1}", this.Text, Resources.ToolName);
			this.Icon = Resources.StandardIcon;
			this.CenterToParent();
			label_Table_Descr.Text = string.Format("Accesslist (max. {0} entries)", 16);
			InitGrid();
			InitValues();
	
		}

		//-----------------------------------------------------------
		
		private void InitGrid()
		{
			cbvAccess = new ComboBoxValues();
			// The numbers are the stored Permission values and the strings are what the grid
			// shows. Display text and value are converted in both directions through cbvAccess.
			cbvAccess.Add("Read only", 1);
			cbvAccess.Add("Read/Write", 0);
			cbvAccess.Add("None", 2);
			comboBoxAccess = new SourceGrid.Cells.Editors.ComboBox(typeof(string), cbvAccess.getDisplayText(), true);
			comboBoxAccess.EditableMode =EditableMode.Focus | EditableMode.AnyKey | EditableMode.SingleClick;
			comboBoxAccess.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			
			grid.InitGrid(new string[] {"Start IP Address", "Stop IP Address", "Access"  ,}, false, new string[0]);

			grid.Selection.EnableMultiSelection = false;
			grid.SelectionMode = GridSelectionMode.Cell;
			grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
			grid.AutoStretchRowsToFitHeight = true;

		}

		/// <summary>
		/// Row 0 is the header, so only data rows react. The address columns always open the range
		/// dialog. The Access column opens it only while that cell is empty; otherwise the click
		/// goes to the combo box editor so the permission can be changed.
		/// </summary>
		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
			Position pos = ((FWFGrid)sender).PositionAtPoint(new System.Drawing.Point(e.X, e.Y));
			int row = ((FWFGrid)sender).PositionToStartPosition(pos).Row;
			int col = ((FWFGrid)sender).PositionToStartPosition(pos).Column;
			if (row > 0 && col >= 0) 
			{
				if (col < 2 || grid[row,2].Value as string == string.Empty)
				{
					ChangeRowValues(row);
				}
			}
			
		}

		private void InitValues()
		{
			IPAddress ip;
			string start, stop;
			int lineCount;
			for (int i = 0; i < 16; i++)
			{
				lineCount = i + 1;
				ip = new IPAddress(cfg.cfg_Ext.Access_List[i].IP_Addr_Range_Start);
				IPAddress ip2 = new IPAddress(cfg.cfg_Ext.Access_List[i].IP_Addr_Range_End);
				start = ip.ToString();
				stop = ip2.ToString();
				if (stop.Equals("0.0.0.0")) stop = string.Empty;
				if (start.Equals("0.0.0.0")) start = string.Empty;
				
				// Grid row i+1 holds entry i because row 0 is the header. Even and odd rows get
				// different views; for example, entry 0 lands on row 1 and uses the alternate
				// view.
				grid.Rows.Insert(i+1);
				cell = new SourceGrid.Cells.Cell(start);
				cell.View = (lineCount % 2 == 0) ? grid.ViewRow : grid.ViewRowAlternate ;
				grid[lineCount, 0] = cell;
				
				cell = new SourceGrid.Cells.Cell(stop);
				cell.View = (lineCount % 2 == 0) ? grid.ViewRow : grid.ViewRowAlternate ;
				grid[lineCount, 1] = cell;
				
				// Only rows with an address get the combo box editor. An empty row gets a plain
				// empty cell, so its permission cannot be picked before a range exists.
				if (start != string.Empty || stop != string.Empty)
				{
					cell = new SourceGrid.Cells.Cell(cbvAccess.getDisplayText(cfg.cfg_Ext.Access_List[i].Permission), comboBoxAccess);
					cell.View = (lineCount % 2 == 0) ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate ;
				}
				else
				{
					cell = new SourceGrid.Cells.Cell(string.Empty);
					cell.View = (lineCount % 2 == 0) ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate ;
				}
				grid[lineCount, 2] = cell;
			}
			grid.AutoSizeCells();
		}

		//-----------------------------------------------------------
		
		private void ChangeRowValues(int rowPos)
		{
			Accesslist_Range dialog_Range = new Accesslist_Range();
			if (grid[rowPos,0].Value as string == string.Empty)
			{
				dialog_Range.IpAddress_Start = "0.0.0.0";
				dialog_Range.IpAddress_End = "0.0.0.0";
			}
			else if (grid[rowPos,1].Value as string == string.Empty)
			{
				dialog_Range.IpAddress_Start = grid[rowPos,0].Value as string;	
				dialog_Range.IpAddress_End = "0.0.0.0";
			}
			else 
			{
				dialog_Range.IpAddress_Start = grid[rowPos,0].Value as string;	
				dialog_Range.IpAddress_End = grid[rowPos,1].Value as string;	
			}

			DialogResult result = dialog_Range.ShowDialog();
			if (result == DialogResult.OK)
			{
				ChangeRow(rowPos, dialog_Range.IpAddress_Start, dialog_Range.IpAddress_End);

				// A row that has just been filled gets a permission cell, defaulting to value 0,
				// which InitGrid maps to "Read/Write". The new cell is then selected so the
				// permission can be changed straight away.
				if (grid[rowPos, 2].Value  as string == string.Empty)
				{
					cell = new SourceGrid.Cells.Cell(cbvAccess.getDisplayText((byte)0), comboBoxAccess);
					cell.View = (rowPos % 2 == 0) ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate ;
					grid[rowPos, 2] = cell;
				}
				grid.Selection.ResetSelection(false);
				grid.Selection.SelectCell(new Position(rowPos, 2), true);
			}
			else if (result == DialogResult.No)
			{
				ChangeRow(rowPos, string.Empty, string.Empty);
				cell = new SourceGrid.Cells.Cell(string.Empty);
				cell.View = (rowPos % 2 == 0) ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate ;
				grid[rowPos, 2] = cell;
				grid.Selection.ResetSelection(false);
			}
			
			// Add is available only while some row still has an empty start address.
			bt_Add.Enabled =!(GetFirstFree() == -1);
			grid.AutoSizeCells();
		}
		//-----------------------------------------------------------

		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			AccessList_t row;
			int lineCount;
			for (int i=0; i < 16; i++)
			{
				lineCount = i + 1;
				row = cfg.cfg_Ext.Access_List[i];

				// Empty cells are saved as 0, the same value InitValues shows as empty. Filled
				// cells are parsed from text; getValue turns the shown permission back into its
				// stored number.
				if(grid[lineCount,0].Value as string == string.Empty)
				{
					row.IP_Addr_Range_Start = 0;
				}
				else
				{
					row.IP_Addr_Range_Start = Converter.GetIPAddress(IPAddress.Parse(grid[lineCount,0].Value as string).GetAddressBytes());
				}

				if(grid[lineCount,1].Value as string == string.Empty)
				{
					row.IP_Addr_Range_End = 0;
				}
				else
				{
					row.IP_Addr_Range_End = Converter.GetIPAddress(IPAddress.Parse(grid[lineCount,1].Value as string).GetAddressBytes());
				}
				
				if(grid[lineCount,2].Value as string == string.Empty)
				{
					row.Permission = 0;
				}
				else
				{
                    row.Permission = cbvAccess.getValue(grid[lineCount, 2].Value as string);
				}
				// The changed row is written back into the list before the next index is read.
				cfg.cfg_Ext.Access_List[i]= row;
			}
			Close();
		}
		//-----------------------------------------------------------

		private void bt_Add_Click(object sender, System.EventArgs e)
		{
			int row = GetFirstFree();
			if (row != -1) 
			{
				ChangeRowValues(row);
			}

		}
		//-----------------------------------------------------------
		
		private void bt_delete_Click(object sender, System.EventArgs e)
		{
			// Only the grid is cleared; the config changes when Save is pressed. Access cells are
			// replaced with plain empty cells so the combo editor goes away together with the
			// range.
			grid.Selection.ResetSelection(false);
			for (int i = 1; i < grid.RowsCount; i++)
			{
				grid[i, 0].Value = string.Empty;
				grid[i, 1].Value = string.Empty;

				if (grid[i,2].Value as string != string.Empty)
				{
					cell = new SourceGrid.Cells.Cell(string.Empty);
					cell.View = (i % 2 == 0) ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate ;
					grid[i, 2] = cell;
				}
			}
			bt_Add.Enabled = true;
			grid.AutoSizeCells();

		}
		//-----------------------------------------------------------
		
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		//-----------------------------------------------------------

		private void ChangeRow(int row, string start, string end)
		{
			grid[row,0].Value = start; 
			if (end == "0.0.0.0")
			{
				grid[row,1].Value = string.Empty; 
			}
			else
			{
				grid[row,1].Value = end; 
			}
		}
		//-----------------------------------------------------------

		private int GetFirstFree()
		{
			// Returns the first data row whose start cell is empty, or -1 when all 16 rows are in
			// use.
			for (int i = 1; i < grid.RowsCount; i++)
			{
				if (grid[i,0].Value as string == string.Empty) return i;
			}
			return -1;
		}
		//-----------------------------------------------------------

	}
}
