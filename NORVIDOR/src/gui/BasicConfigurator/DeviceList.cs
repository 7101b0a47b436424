/*
 * A modal picker form that lists either discovered devices or local network interfaces in one grid
 * and hands the user's choice back through public properties. The constructor that is called fixes
 * the mode: its dictionary type decides the columns, which bottom controls are shown, and the
 * _networkDeviceMode flag that the double-click handler branches on. Column 0 of every data row
 * holds text that is used as the dictionary key, so a chosen row is mapped back to its object by
 * looking that text up. Callers read SelectedDevice, SelectedInterface and UseAllInterfaces once
 * the form has closed.
 */
using NORVIDOR.gui.common;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using SourceGrid.Cells;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;

namespace NORVIDOR.gui.BasicConfigurator
{
	/// <summary>
	/// Description of DeviceList.
	/// </summary>
	public class DeviceList : Form
    {
        /// <summary>
        /// Filled only by the device constructor; it stays null in interface mode, so only the
        /// device branch may read it.
        /// </summary>
        private readonly IDictionary<string, BasicConfiguratorResponseObject> _responseList;
        /// <summary>
        /// Filled only by the interface constructor; it stays null in device mode.
        /// </summary>
        private readonly IDictionary<string, NetworkDevice> _interfaceList;
        /// <summary>
        /// Selects which dictionary GridMouseDoubleClick reads the chosen row from.
        /// </summary>
        private bool _networkDeviceMode;

        private System.ComponentModel.IContainer components;
        private Label label_Table_Descr;
        private FWFGrid grid;
        private Panel panel1;
        private Button bt_cancel;
        private Button btn_OK;
        private CheckBox cb_UseAllInterfaces;

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public BasicConfiguratorResponseObject SelectedDevice { get; set; }

        public NetworkDevice SelectedInterface { get; set; }

        public bool UseAllInterfaces { get; set; }

        /// <summary>
        /// Device mode: OK and the checkbox are hidden, so a choice is made only by double-clicking
        /// a row, and Cancel is the only other way out.
        /// </summary>
        public DeviceList(IDictionary<string, BasicConfiguratorResponseObject> responseList)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

            Text = string.Format(" {0} (Found Devices) - {1}", ResourcesGlobal.NexCon_ToolName, Resources.ToolName);
            label_Table_Descr.Text = "Double click on Device for basic configuration";

            _responseList = responseList;
			InitGrid ();
			InitValues();
            btn_OK.Visible = false;
            cb_UseAllInterfaces.Visible = false;
            UseAllInterfaces = false;
            bt_cancel.Visible = true;
            _networkDeviceMode = false;
		}

        /// <summary>
        /// Interface mode: OK and the checkbox are shown, so the user can confirm a selected row or
        /// choose all interfaces instead.
        /// </summary>
        public DeviceList(IDictionary<string, NetworkDevice> responseList)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            Text = string.Format(" {0} (Found Interfaces) - {1}", ResourcesGlobal.NexCon_ToolName, Resources.ToolName);
            label_Table_Descr.Text = "Select interafaces to use for Discovery";
            
            _interfaceList = responseList;
            InitGridInterfaces();
            InitValuesInterfaces();
            btn_OK.Visible = true;
            cb_UseAllInterfaces.Visible = true;
            UseAllInterfaces = false;
            _networkDeviceMode = true;
        }

        private void InitGrid()
		{
			// Header order must match the order in which InitValues adds cells; column 0 must stay
			// the MAC text because the double-click handler looks up _responseList by it.
			grid.InitGrid(new string[]
			{
				"Active MAC Address",
				"IPv4 Address",
                "IPv6 Address",
				"Name",
				"Location",
                "Description",
                "Firmware Version"
			}, false);

			// With single row selection, the scans in the handlers find at most one selected row.
			grid.Selection.EnableMultiSelection = false;
			grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
			grid.MouseDoubleClick += GridMouseDoubleClick;
		}

        private void InitGridInterfaces()
        {
            // Column 0 must stay the IP address because selection looks up _interfaceList by that
            // cell's value.
            grid.InitGrid(new string[]
			{
				"IPAddress",
				"IPSubnet",
                "DefaultIPGateway",
				"MACAddress",
				"Description",
                "Index"
			}, false);

            grid.Selection.EnableMultiSelection = false;
            grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            grid.MouseDoubleClick += GridMouseDoubleClick;
        }

        private void GridMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The clicked point is turned into a cell position, and the start position is used so
            // a click anywhere inside a spanned cell reports that cell's first row.
            SourceGrid.Position pos = ((FWFGrid)sender).PositionAtPoint(new Point(e.X, e.Y));
            int nRow = ((FWFGrid)sender).PositionToStartPosition(pos).Row;

            // Row 0 is the header, so clicks on it, or any result below it, leave the form open
            // and change nothing.
            if (nRow <= 0)
                return;

            // Setting DialogResult first means the caller's ShowDialog returns OK once Close runs.
            DialogResult = DialogResult.OK;
            if (!_networkDeviceMode)
            {
                // The lookup needs the dictionary key to equal the formatted MAC text shown in
                // column 0; a different key throws KeyNotFoundException.
                string key = ((FWFGrid)sender)[nRow, 0].DisplayText;
                SelectedDevice = _responseList[key];
                SelectedInterface = null;
            }
            else
            {
                SelectedDevice = null;
                // An empty NetworkDevice is the result when no row is selected, so the caller
                // never gets null from this path.
                SelectedInterface = new NetworkDevice();
                // Starts at 1 to skip the header and uses the grid's current selection rather than
                // the clicked row.
                for (int i = 1; i < grid.RowsCount; i++)
                {
                    if (grid.Selection.IsSelectedRow(i))
                    {
                        string key = grid[i, 0].Value.ToString();
                        SelectedInterface = _interfaceList[key];
                        break;
                    }
                }
            }

            Close();
        }

        #region Basic Device Mode
        private void InitValues()
		{
			// One extra row for the header; for example, 3 devices give RowsCount 4 with data in
			// rows 1 to 3.
			grid.RowsCount = _responseList.Count + 1;
			int nColIndex;
			int row = 0;
			foreach (var pair in _responseList)
			{
			    row++;
                // Starts at -1 so each pre-increment fills columns 0, 1, 2 and so on in header
                // order.
                nColIndex = -1;
                var device = pair.Value.UDPResponseConfig;

			    // Even rows use ViewRow and odd rows use ViewRowAlternate, so row 1 gets the
			    // alternate view and the shading alternates from there.
			    var cell = new Cell(Converter.MacAddrChar2String(device.eeprom.MacAdr))
			        {View = row%2 == 0 ? grid.ViewRow : grid.ViewRowAlternate};
			    grid[row, ++nColIndex] = cell;

                cell = new Cell(device.ip_adress)
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.IPv6IPAddress)
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.switch_name)
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.switch_location)
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(Converter.CharArr2String(device.eeprom.GBez))
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.switch_sw_version)
                    { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;
			}

			// Redraws the grid once, after every cell has been placed.
			grid.RefreshGrid();
		}
        #endregion

        #region Network Device Mode

        private void InitValuesInterfaces()
        {
            grid.RowsCount = _interfaceList.Count + 1;
            // Cleared so that no earlier result survives before the user picks.
            SelectedInterface = null;
            int row = 0;
            foreach (var pair in _interfaceList)
            {
                row++;
                int nColIndex = -1;
                var device = pair.Value;

                var cell = new Cell(device.IPAddress)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.IPSubnet)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.DefaultIPGateway)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.MACAddress)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.Description)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;

                cell = new Cell(device.Index)
                { View = row % 2 == 0 ? grid.ViewRow : grid.ViewRowAlternate };
                grid[row, ++nColIndex] = cell;
            }

            grid.RefreshGrid();
        }


        #endregion

        /// <summary>
        /// Clears every result; the button's DialogResult.Cancel makes ShowDialog return Cancel.
        /// </summary>
        private void BtCancelClick(object sender, EventArgs e)
        {
            SelectedDevice = null;
            SelectedInterface = null;
            UseAllInterfaces = false;
            Close();
        }

        /// <summary>
        /// Uses the same row scan as the double-click branch for interface mode; the button's
        /// DialogResult.OK is what ShowDialog returns.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            SelectedDevice = null;
            SelectedInterface = new NetworkDevice();
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid.Selection.IsSelectedRow(i))
                {
                    string key = grid[i, 0].Value.ToString();
                    SelectedInterface = _interfaceList[key];
                    break;
                }
            }

            Close();
        }

        /// <summary>
        /// When checked, the grid is disabled so no row can be picked, and callers are expected to
        /// check UseAllInterfaces before SelectedInterface.
        /// </summary>
        private void cb_UseAllInterfaces_CheckedChanged(object sender, EventArgs e)
        {
            UseAllInterfaces = cb_UseAllInterfaces.Checked;
            EnableDisableGrid(!cb_UseAllInterfaces.Checked);
        }

        private void EnableDisableGrid(bool enable)
        {
            grid.Enabled = enable;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Builds the controls; the panel is docked to the bottom and the grid fills the rest, and
        /// Enter and Escape are mapped to the OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            label_Table_Descr = new Label();
            grid = new FWFGrid();
            panel1 = new Panel();
            cb_UseAllInterfaces = new CheckBox();
            btn_OK = new Button();
            bt_cancel = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // label_Table_Descr
            //
            label_Table_Descr.BackColor = Color.LightSteelBlue;
            label_Table_Descr.Dock = DockStyle.Top;
            label_Table_Descr.ForeColor = Color.MidnightBlue;
            label_Table_Descr.Location = new Point(4, 4);
            label_Table_Descr.Name = "label_Table_Descr";
            label_Table_Descr.Size = new Size(936, 23);
            label_Table_Descr.TabIndex = 82;
            label_Table_Descr.TextAlign = ContentAlignment.MiddleLeft;
            //
            // grid
            //
            grid.CustomSort = true;
            grid.DefaultEditCell = false;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(4, 27);
            grid.Name = "grid";
            grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            grid.Size = new Size(936, 367);
            grid.SortedColumnName = "";
            grid.TabIndex = 81;
            grid.TabStop = true;
            grid.ToolTipText = "";
            //
            // panel1
            //
            panel1.Controls.Add(cb_UseAllInterfaces);
            panel1.Controls.Add(btn_OK);
            panel1.Controls.Add(bt_cancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(4, 394);
            panel1.Name = "panel1";
            panel1.Size = new Size(936, 31);
            panel1.TabIndex = 83;
            //
            // cb_UseAllInterfaces
            //
            cb_UseAllInterfaces.AutoSize = true;
            cb_UseAllInterfaces.Location = new Point(237, 9);
            cb_UseAllInterfaces.Name = "cb_UseAllInterfaces";
            cb_UseAllInterfaces.Size = new Size(109, 17);
            cb_UseAllInterfaces.TabIndex = 84;
            cb_UseAllInterfaces.Text = "Use All Interfaces";
            cb_UseAllInterfaces.UseVisualStyleBackColor = true;
            cb_UseAllInterfaces.CheckedChanged += cb_UseAllInterfaces_CheckedChanged;
            //
            // btn_OK
            //
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Location = new Point(352, 5);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 83;
            btn_OK.Text = "OK";
            btn_OK.Click += btn_OK_Click;
            //
            // bt_cancel
            //
            bt_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bt_cancel.DialogResult = DialogResult.Cancel;
            bt_cancel.Location = new Point(433, 5);
            bt_cancel.Name = "bt_cancel";
            bt_cancel.Size = new Size(75, 23);
            bt_cancel.TabIndex = 81;
            bt_cancel.Text = "Cancel";
            bt_cancel.Click += BtCancelClick;
            //
            // DeviceList
            //
            AcceptButton = btn_OK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bt_cancel;
            ClientSize = new Size(944, 429);
            ControlBox = false;
            Controls.Add(grid);
            Controls.Add(panel1);
            Controls.Add(label_Table_Descr);
            MinimumSize = new Size(960, 445);
            Name = "DeviceList";
            Padding = new Padding(4);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Device List";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}
