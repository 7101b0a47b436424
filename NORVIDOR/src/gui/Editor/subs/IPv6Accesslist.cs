/*
 * Shows eight IPv6 address ranges, each with an access level, in a grid and edits them in a modal
 * dialog. The constructor builds the grid (InitGrid) and then fills rows 1 to 8 from the
 * cfg.cfg_Ext arrays (InitValues). Clicking a row opens a range dialog through ChangeRowValues,
 * and ChangeRow writes the result back into the grid. The grid is the only working copy: Save
 * converts every row back into the configuration arrays, while Cancel and Delete All leave the
 * configuration alone. An empty address cell stands for the all-zero address "::" in both
 * directions.
 */
#region


using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using SourceGrid;
using Cell = SourceGrid.Cells.Cell;
using ComboBox = SourceGrid.Cells.Editors.ComboBox;

#endregion

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>
    ///     Dialog for editing the IPv6 access list.
    /// </summary>
    public class IPv6Accesslist : Form
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components;

        /// <summary>
        /// Save writes the edited ranges and permissions into cfg_Ext through this reference.
        /// </summary>
        private Cfg cfg;
        /// <summary>
        /// Maps the access labels to stored permission bytes: "Read only" is 1, "Read/Write" is 0
        /// and "None" is 2.
        /// </summary>
        private ComboBoxValues cbvAccess;
        private ComboBox comboBoxAccess;
        private Panel panel1;
        private Label label_Table_Descr;
        private FWFGrid grid;
        private Button bt_Add;
        private Button bt_delete;
        private Button bt_cancel;
        private Button bt_Save;
        /// <summary>
        /// Scratch reference that several methods reuse while building cells; it carries no state
        /// from one call to the next.
        /// </summary>
        private Cell cell;

        /// <summary>
        ///     Initializes a new instance.
        /// </summary>
        public IPv6Accesslist(ref Cfg cfg)
        {
            this.cfg = cfg;

            InitializeComponent();

            Text = string.Format(" {0} - {1}", Text, Resources.ToolName);
            Icon = Resources.StandardIcon;
            CenterToParent();

            // The limit of 8 must match the fixed loop counts in InitValues and bt_Save_Click,
            // which index the configuration arrays directly.
            label_Table_Descr.Text = string.Format("IPv6 Accesslist (max. {0} entries)", 8);
            InitGrid();
            InitValues();
        }


        private void InitGrid()
        {
            cbvAccess = new ComboBoxValues();
            cbvAccess.Add("Read only", 1);
            cbvAccess.Add("Read/Write", 0);
            cbvAccess.Add("None", 2);

            // One combo editor is shared by every access cell, and DropDownList blocks free text,
            // so getValue in Save only ever sees one of the three labels.
            comboBoxAccess = new ComboBox(typeof (string), cbvAccess.getDisplayText(), true);
            comboBoxAccess.EditableMode = EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.DoubleClick | EditableMode.Focus;
            comboBoxAccess.Control.DropDownStyle = ComboBoxStyle.DropDownList;

            // Column 0 is the start address, column 1 the stop address and column 2 the access
            // level; the data rows start at 1.
            grid.InitGrid(new[] {"Start IP Address", "Stop IP Address", "Access"}, false);

            grid.Selection.EnableMultiSelection = false;
            grid.SelectionMode = GridSelectionMode.Row;

            grid.MouseUp += grid_MouseUp;
            grid.AutoStretchRowsToFitHeight = true;
        }


        /// <summary>
        /// Maps the click to the start of the cell under the pointer, so that row 0 is ignored.
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            Position pos = ((FWFGrid) sender).PositionAtPoint(new Point(e.X, e.Y));
            int row = ((FWFGrid) sender).PositionToStartPosition(pos).Row;
            int col = ((FWFGrid) sender).PositionToStartPosition(pos).Column;

            if (row > 0 && col >= 0)
            {
                // A click on either address column always opens the range dialog, but a click on
                // the access column does so only while that cell is empty; a filled access cell is
                // left to the combo editor.
                if (col < 2 || (string) grid[row, 2].Value == string.Empty)
                {
                    ChangeRowValues(row);
                }
            }
        }


        /// <summary>
        /// Builds row i+1 for each configuration slot i, so slot 0 ends up in row 1.
        /// </summary>
        private void InitValues()
        {
            IPAddress startaddr;
            string start;
            string end;
            int row;
            for (int i = 0; i < 8; i++)
            {
                row = i + 1;
                // IPAddress takes the raw address bytes, so each addr array must hold a valid
                // address length.
                startaddr = new IPAddress(cfg.cfg_Ext.ipv6_access_list_start[i].addr);
                IPAddress endaddr = new IPAddress(cfg.cfg_Ext.ipv6_access_list_end[i].addr);
                start = startaddr.ToString();
                end = endaddr.ToString();

                // An all-zero address prints as "::", and it is shown as an empty cell to mark an
                // unused slot.
                if (end.Equals("::"))
                    end = string.Empty;
                if (start.Equals("::"))
                    start = string.Empty;

                grid.Rows.Insert(i + 1);
                cell = new Cell(start);
                cell.View = row%2 == 0 ? grid.ViewRow : grid.ViewRowAlternate;
                grid[row, 0] = cell;
                cell = new Cell(end);
                cell.View = row%2 == 0 ? grid.ViewRow : grid.ViewRowAlternate;
                grid[row, 1] = cell;


                // A row gets an editable access combo only if it has at least one address; fully
                // empty rows get a plain empty cell, which also makes them clickable in
                // grid_MouseUp.
                if (start != string.Empty || end != string.Empty)
                {
                    cell = new Cell(cbvAccess.getDisplayText(cfg.cfg_Ext.ipv6_access_list_permission[i]), comboBoxAccess);
                    cell.View = row%2 == 0 ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate;
                }
                else
                {
                    cell = new Cell(string.Empty);
                    cell.View = row%2 == 0 ? grid.ViewRow : grid.ViewRowAlternate;
                    cell.View = row%2 == 0 ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate;
                }
                grid[row, 2] = cell;
            }
            grid.AutoSizeCells();
        }


        /// <summary>
        /// Empty cells are passed to the range dialog as "::". OK stores the range and gives a new
        /// row the access value 0; No clears the row; any other result changes nothing.
        /// </summary>
        private void ChangeRowValues(int rowPos)
        {
            IPv6Accesslist_Range dlg = new IPv6Accesslist_Range();
            if ((string) grid[rowPos, 0].Value == string.Empty)
            {
                dlg.Ipv6Address_Start = "::";
                dlg.Ipv6Address_End = "::";
            }
            else if ((string) grid[rowPos, 1].Value == string.Empty)
            {
                dlg.Ipv6Address_Start = (string) grid[rowPos, 0].Value;
                dlg.Ipv6Address_End = "::";
            }
            else
            {
                dlg.Ipv6Address_Start = (string) grid[rowPos, 0].Value;
                dlg.Ipv6Address_End = (string) grid[rowPos, 1].Value;
            }
            DialogResult ret = dlg.ShowDialog();
            if (ret == DialogResult.OK)
            {
                ChangeRow(rowPos, dlg.Ipv6Address_Start, dlg.Ipv6Address_End);
                if ((string) grid[rowPos, 2].Value == string.Empty)
                {
                    // Value 0 shows as "Read/Write", the default for a newly filled row.
                    cell = new Cell(cbvAccess.getDisplayText((byte) 0), comboBoxAccess);
                    cell.View = rowPos%2 == 0 ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate;
                    grid[rowPos, 2] = cell;
                }
                grid.Selection.ResetSelection(false);
                // Moves the selection to the access cell so the user can choose the level next.
                grid.Selection.SelectCell(new Position(rowPos, 2), true);
            }
            else if (ret == DialogResult.No)
            {
                ChangeRow(rowPos, string.Empty, string.Empty);
                cell = new Cell(string.Empty);
                cell.View = rowPos%2 == 0 ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate;
                grid[rowPos, 2] = cell;
                grid.Selection.ResetSelection(false);
            }
            // Add stays enabled only while some row still has an empty start cell.
            bt_Add.Enabled = !(GetFirstFree() == -1);
            grid.AutoSizeCells();
        }


        /// <summary>
        /// Writes all eight rows back. Empty address cells become "::" and an empty access cell
        /// becomes permission 0.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            IPv6_Addr_t start, end;
            int row;

            for (int i = 0; i < 8; i++)
            {
                row = i + 1;
                // The entries are stored back into the arrays at the end of the loop, so the
                // update takes effect whether IPv6_Addr_t is a struct or a class.
                start = cfg.cfg_Ext.ipv6_access_list_start[i];
                end = cfg.cfg_Ext.ipv6_access_list_end[i];

                if ((string) grid[row, 0].Value == string.Empty)
                {
                    start.addr = Converter.IPv6_2Byte("::");
                }
                else
                {
                    start.addr = Converter.IPv6_2Byte((string) grid[row, 0].Value);
                }

                if ((string) grid[row, 1].Value == string.Empty)
                {
                    end.addr = Converter.IPv6_2Byte("::");
                }
                else
                {
                    end.addr = Converter.IPv6_2Byte((string) grid[row, 1].Value);
                }

                if ((string) grid[row, 2].Value == string.Empty)
                {
                    cfg.cfg_Ext.ipv6_access_list_permission[i] = 0;
                }
                else
                {
                    // Reverse lookup from the label to its permission byte, for example "None"
                    // gives 2.
                    cfg.cfg_Ext.ipv6_access_list_permission[i] = cbvAccess.getValue((string) grid[row, 2].Value);
                }

                cfg.cfg_Ext.ipv6_access_list_start[i] = start;
                cfg.cfg_Ext.ipv6_access_list_end[i] = end;
            }

            Close();
        }


        /// <summary>
        /// Opens the range dialog on the first free row; if all eight are in use, nothing happens.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            int pos = GetFirstFree();
            if (pos != -1)
            {
                ChangeRowValues(pos);
            }
        }


        /// <summary>
        /// Clears only the grid. The configuration keeps its values until Save runs.
        /// </summary>
        private void bt_delete_Click(object sender, EventArgs e)
        {
            grid.Selection.ResetSelection(false);

            for (int i = 1; i < grid.RowsCount; i++)
            {
                grid[i, 0].Value = string.Empty;
                grid[i, 1].Value = string.Empty;
                // A filled access cell is replaced by a plain empty cell, so a later click opens
                // the range dialog again instead of the combo.
                if ((string) grid[i, 2].Value != string.Empty)
                {
                    cell = new Cell(string.Empty);
                    cell.View = i%2 == 0 ? grid.ViewRowComboBox : grid.ViewRowComboBoxAlternate;
                    grid[i, 2] = cell;
                }
            }

            bt_Add.Enabled = true;
            grid.AutoSizeCells();
        }


        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns "::" into an empty cell so that unused addresses look the same everywhere; the
        /// access column is not touched.
        /// </summary>
        private void ChangeRow(int row, string start, string end)
        {
            if (start == "::")
            {
                grid[row, 0].Value = string.Empty;
            }
            else
            {
                grid[row, 0].Value = start;
            }
            if (end == "::")
            {
                grid[row, 1].Value = string.Empty;
            }
            else
            {
                grid[row, 1].Value = end;
            }
        }

        /// <summary>
        /// A row counts as free when its start cell is empty. For example, if rows 1 to 3 are
        /// filled, this returns 4; if all rows are filled, it returns -1.
        /// </summary>
        private int GetFirstFree()
        {
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if ((string) grid[i, 0].Value == string.Empty)
                {
                    return i;
                }
            }
            return -1;
        }


        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal; base disposal runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (IPv6Accesslist));
            panel1 = new System.Windows.Forms.Panel();
            label_Table_Descr = new System.Windows.Forms.Label();
            grid = new FWFGrid();
            bt_Add = new System.Windows.Forms.Button();
            bt_delete = new System.Windows.Forms.Button();
            bt_cancel = new System.Windows.Forms.Button();
            bt_Save = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label_Table_Descr);
            panel1.Controls.Add(grid);
            panel1.Controls.Add(bt_Add);
            panel1.Controls.Add(bt_delete);
            panel1.Controls.Add(bt_cancel);
            panel1.Controls.Add(bt_Save);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(362, 341);
            panel1.TabIndex = 80;
            // 
            // label_Table_Descr
            // 
            label_Table_Descr.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            label_Table_Descr.BackColor = System.Drawing.Color.LightSteelBlue;
            label_Table_Descr.ForeColor = System.Drawing.Color.MidnightBlue;
            label_Table_Descr.Location = new System.Drawing.Point(0, 1);
            label_Table_Descr.Name = "label_Table_Descr";
            label_Table_Descr.Size = new System.Drawing.Size(363, 23);
            label_Table_Descr.TabIndex = 85;
            label_Table_Descr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid
            // 
            grid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            grid.DefaultEditCell = false;
            grid.Location = new System.Drawing.Point(0, 27);
            grid.Name = "grid";
            grid.OptimizeMode = CellOptimizeMode.ForRows;
            grid.SelectionMode = GridSelectionMode.Row;
            grid.Size = new System.Drawing.Size(363, 257);
            grid.SortedColumnName = "";
            grid.TabIndex = 84;
            grid.TabStop = true;
            grid.ToolTipText = "";
            // 
            // bt_Add
            // 
            bt_Add.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            bt_Add.Location = new System.Drawing.Point(102, 316);
            bt_Add.Name = "bt_Add";
            bt_Add.Size = new System.Drawing.Size(75, 23);
            bt_Add.TabIndex = 80;
            bt_Add.Text = "Add";
            bt_Add.Click += bt_Add_Click;
            // 
            // bt_delete
            // 
            bt_delete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            bt_delete.Location = new System.Drawing.Point(185, 316);
            bt_delete.Name = "bt_delete";
            bt_delete.Size = new System.Drawing.Size(75, 23);
            bt_delete.TabIndex = 81;
            bt_delete.Text = "Delete All";
            bt_delete.Click += bt_delete_Click;
            // 
            // bt_cancel
            // 
            bt_cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            bt_cancel.Location = new System.Drawing.Point(268, 316);
            bt_cancel.Name = "bt_cancel";
            bt_cancel.Size = new System.Drawing.Size(75, 23);
            bt_cancel.TabIndex = 83;
            bt_cancel.Text = "Cancel";
            bt_cancel.Click += bt_cancel_Click;
            // 
            // bt_Save
            // 
            bt_Save.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            bt_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            bt_Save.Location = new System.Drawing.Point(19, 316);
            bt_Save.Name = "bt_Save";
            bt_Save.Size = new System.Drawing.Size(75, 23);
            bt_Save.TabIndex = 82;
            bt_Save.Text = "Save";
            bt_Save.Click += bt_Save_Click;
            // 
            // IPv6Accesslist
            // 
            AcceptButton = bt_Save;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = bt_cancel;
            ClientSize = new System.Drawing.Size(370, 349);
            ControlBox = false;
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            Name = "IPv6Accesslist";
            Padding = new System.Windows.Forms.Padding(4);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "IPv6 Accesslist";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
