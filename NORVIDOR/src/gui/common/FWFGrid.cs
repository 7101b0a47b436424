/*
 * Extends SourceGrid's Grid into a table with one fixed header row, alternating row colors and
 * optional column sorting. InitGrid must run first: it builds the column headers, creates the
 * shared cell views through InitViews and fills the name-to-position table read by GetColumnPos,
 * ColumnInGrid and SortedColumnName. Rows are appended below the header with a view chosen by row
 * parity. After any sort or removal, ReOrderRowView walks the data rows and reassigns the even and
 * odd views so the striping follows the new order. Columns named as IP address columns are
 * compared numerically by IPComparer rather than as text.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevAge.Drawing;
using System.ComponentModel;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using System.Net;
using NORVIDOR.gui.common;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace NORVIDOR.gui.common
{
    public class FWFGrid : Grid
    {
        #region FieldsAndProperties

        /// <summary>
        /// Column types
        /// </summary>
        public enum ColumnTypeValue
        {
            Normal,
            Master
        }

        /// <summary>
        /// Each view object is shared by many cells, so changing a property on one recolors every
        /// cell that uses it; InitViews replaces them all with new objects.
        /// </summary>
        public SourceGrid.Cells.Views.Cell ViewRow;
        public SourceGrid.Cells.Views.Cell ViewRowAlternate;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBox;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxAlternate;
        public SourceGrid.Cells.Views.Cell ViewColumnHeader;
        public FwfGridComboBox ViewRowComboBox;
        public FwfGridComboBox ViewRowComboBoxAlternate;
        public FwfGridComboBox ViewRowComboBoxWhite;
        public SourceGrid.Cells.Views.Button ViewRowButton;
        public SourceGrid.Cells.Views.Cell ViewCellGreen;
        public SourceGrid.Cells.Views.Cell ViewCellGray;
        public SourceGrid.Cells.Views.Cell ViewCellBlue;
        public SourceGrid.Cells.Views.Cell ViewCellRed;
        public SourceGrid.Cells.Views.Cell ViewCellWhite;
        public SourceGrid.Cells.Views.Cell ViewCellYellow;
        public SourceGrid.Cells.Views.Cell ViewCellOrange;
        public SourceGrid.Cells.Views.Cell ViewCellLightGreen;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxGreen;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxRed;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxOrange;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxLightGreen;
        public SourceGrid.Cells.Views.CheckBox ViewRowCheckBoxWhite;

        /// <summary>
        /// Set by InitGrid; it decides the header view in InitViews and whether the click and sort
        /// handlers are registered.
        /// </summary>
        private bool bSortable;
        protected string[] ipAddressColumnNames;
        /// <summary>
        /// Maps each header text to its column index; it stays null until InitGrid runs, and
        /// GetColumnPos then returns -1.
        /// </summary>
        private Hashtable htColumnPos;
        private bool defaultEditCell = false;

        // used for sorting if FWFGrid is sortble
        protected int sortedColumn;

        public bool DefaultEditCell
        {
            get { return defaultEditCell; }
            set { defaultEditCell = value; }
        }

        public string SortedColumnName
        {
            // WORKAROUND FOR VS DESIGN VIEW
            get
            {
                if (this.DesignMode)
                    return "";

                // Returns empty text when sortedColumn is outside 0..ColumnsCount-1, e.g. -1, or 5
                // in a grid with five columns.
                if (this.sortedColumn < 0 || this.ColumnsCount <= this.sortedColumn)
                    return "";

                return this[0, this.sortedColumn].DisplayText;
            }
            set
            {
                if (this.DesignMode)
                    return;

                // An unknown or empty name yields -1, which leaves no valid sorted column.
                int iCol = this.GetColumnPos(value);
                this.sortedColumn = iCol;
            }
        }

        public int SortedColumnPos
        {
            get { return this.sortedColumn; }
        }

        #endregion

        #region Init

        public void InitGrid(string[] columnNames, bool sortable, string[] ipAddressColumnNames)
        {
            this.bSortable = sortable;
            this.ipAddressColumnNames = ipAddressColumnNames;
            this.htColumnPos = new Hashtable();

            // Only the header row exists after this, and FixedRows = 1 keeps that row fixed at the
            // top.
            this.ColumnsCount = columnNames.Length;
            this.RowsCount = 1;
            this.FixedColumns = 0;
            this.FixedRows = 1;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.AutoStretchColumnsToFitWidth = true;
            this.AllowDrop = false;
            this.SelectionMode = GridSelectionMode.Row;
            this.Selection.EnableMultiSelection = false;

            // Must run before the header loop, because each header cell takes ViewColumnHeader and
            // InitViews reads bSortable to choose that view.
            InitViews();
            if (this.bSortable)
            {
                // grid_MouseUp records which header was clicked, and SortedRangeRows restripes the
                // rows once SourceGrid has sorted them.
                this.MouseUp += new MouseEventHandler(grid_MouseUp);
                this.SortedRangeRows += FWFGrid_SortedRangeRows;
            }
            else
            {
                // Non-sortable grids set CustomSort instead of registering the two handlers.
                this.CustomSort = true;
            }

            for (int iCol = 0; iCol < columnNames.Length; iCol++)
            {
                SourceGrid.Cells.ColumnHeader c = new SourceGrid.Cells.ColumnHeader(columnNames[iCol]);
                c.Tag = ColumnTypeValue.Normal;
                c.View = this.ViewColumnHeader;
                c.ToolTipText = columnNames[iCol];

                if (this.bSortable && this.ipAddressColumnNames.Contains(columnNames[iCol]))
                {
                    c.SortComparer = new IPComparer();
                }

                this[0, iCol] = c;

                // When names repeat, only the first position is stored, so for columns A, B, A
                // GetColumnPos("A") returns 0.
                if (!htColumnPos.ContainsKey(columnNames[iCol]))
                    htColumnPos.Add(columnNames[iCol], iCol);
            }
        }

        /// <summary>
        /// InitGrid without IP address columns.
        /// </summary>
        public void InitGrid(string[] columnNames, bool sortable = false)
        {
            // Passes an empty array so that ipAddressColumnNames is never null when Sort and
            // InitGrid call Contains on it.
            InitGrid(columnNames, sortable, new string[0]);
        }

        private void FWFGrid_SortedRangeRows(object sender, SortRangeRowsEventArgs e)
        {
            this.ReOrderRowView();
        }
        #endregion

        #region AddRow

        /// <summary>
        /// Appends a string line in the grid.
        /// </summary>
        /// <param name="rowEntry">Values in string</param>
        public void AppendStringRow(string[] rowEntry, bool autosort)
        {
            // RowsCount is the index just past the last row. With a header and two rows it is 3,
            // which is odd, so the new row gets ViewRowAlternate, the same view ReOrderRowView
            // gives odd rows.
            int newPos = this.RowsCount;

            this.Rows.Insert(newPos);

            Cell c = null;

            // Entries beyond ColumnsCount are ignored, and missing trailing entries become empty
            // cells.
            for (int iCol = 0; iCol < this.ColumnsCount; iCol++)
            {
                // insert new cell
                c = new Cell((iCol < rowEntry.Length) ? rowEntry[iCol] : "", typeof(string));

                // change the views depending whether its odd or even line
                c.View = ((newPos % 2) == 0) ? this.ViewRow : this.ViewRowAlternate;

                c.ToolTipText = c.DisplayText;

                // default edit behaviour
                if (!defaultEditCell)
                {
                    // Unless DefaultEditCell is set, appended cells cannot be edited.
                    c.Editor.EditableMode = EditableMode.None;
                }

                // insert cell at current grid position
                this[newPos, iCol] = c;
            }
        }

        /// <summary>
        /// Appends an object line in the grid.
        /// </summary>
        /// <param name="rowEntry">Values in object</param>
        public void AppendObjectRow(object[] rowEntry, bool autosort)
        {
            int newPos = this.RowsCount;

            //insert new row at last position
            this.Rows.Insert(newPos);

            Cell c = null;

            for (int iCol = 0; iCol < this.ColumnsCount; iCol++)
            {
                // Missing entries become string.Empty; a null element makes the GetType call below
                // throw.
                object currentObject = (iCol < rowEntry.Length) ? rowEntry[iCol] : string.Empty;

                // insert new cell
                c = new Cell(currentObject, currentObject.GetType());

                // change the views depending whether its odd or even line
                c.View = ((newPos % 2) == 0) ? this.ViewRow : this.ViewRowAlternate;

                c.ToolTipText = c.DisplayText;

                // default edit behaviour
                if (!defaultEditCell)
                {
                    c.Editor.EditableMode = EditableMode.None;
                }

                // insert cell at current grid position
                this[newPos, iCol] = c;
            }
        }
        #endregion

        #region RemoveRow

        /// <summary>
        /// Removes a given row
        /// </summary>
        public void RemoveRow(int row)
        {
            // Removing a row shifts the later rows up, so the striping is recomputed before the
            // repaint.
            this.Rows.Remove(row);
            this.ReOrderRowView();
            this.Refresh();
        }

        /// <summary>
        /// Removes all row except the first one
        /// </summary>
        public void RemoveAllRows()
        {
            // Row 0 is the header and is always kept; a grid holding only the header is left
            // unchanged.
            if (this.Rows.Count > 1)
                this.Rows.RemoveRange(1, this.Rows.Count - 1);
        }

        /// <summary>
        /// Remove all vlan rows after row
        /// </summary>
        public void RemoveVLANRows(int row)
        {
            // Removes the given row and every row after it. With 5 rows, row 3 removes rows 3 and
            // 4; a row at or beyond the count removes nothing.
            if (this.Rows.Count > row)
                this.Rows.RemoveRange(row, this.Rows.Count - row);
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Sort the grid
        /// </summary>
        public void Sort()
        {
            // Re-applies the stored direction of sortedColumn: a header marked Descending is
            // sorted descending again, and Ascending or unmarked headers are sorted ascending.
            bool descending = ((SourceGrid.Cells.ColumnHeader)this[0, sortedColumn]).SortStyle == HeaderSortStyle.Descending;

            this.Sort(this.SortedColumnPos, !descending);
        }

        /// <summary>
        /// Sort the grid
        /// </summary>
        public void Sort(string columnName, bool ascending)
        {
            // Resolves the name through htColumnPos, which InitGrid filled from the header texts.
            int iCol = this.GetColumnPos(columnName);
            this.Sort(iCol, ascending);
        }

        /// <summary>
        /// Sort the grid
        /// </summary>
        /// <param name="ascending">Whether the sorting is ascending or descending</param>
        public virtual void Sort(int column, bool ascending)
        {
            // There is nothing to sort with only the header row or with no columns.
            if (this.RowsCount <= 1 || this.ColumnsCount == 0)
                return;

            // Covers rows 1..RowsCount-1 across all columns, so the header stays on top and whole
            // rows move together.
            Range range = new Range(1, 0, this.RowsCount - 1, this.ColumnsCount - 1);

            // The comparer is chosen by matching the header text against the IP column names;
            // every other column uses StringComparer.
            if (this.ipAddressColumnNames.Contains(this[0, column].DisplayText))
            {
                this.SortRangeRows(range, column, ascending, new IPComparer());
            }
            else
                this.SortRangeRows(range, column, ascending, new StringComparer());

            ((SourceGrid.Cells.ColumnHeader)this[0, column]).SortStyle = ascending ? HeaderSortStyle.Ascending : HeaderSortStyle.Descending;
            this.sortedColumn = column;
            this.ReOrderRowView();
        }

        /// <summary>
        /// Reorders the odd/even view after the sorting is finished
        /// </summary>
        public void ReOrderRowView()
        {
            // Starts at 1 to skip the header. Odd rows get the alternate view, so row 1 is
            // Lavender and row 2 is WhiteSmoke; null cells are skipped.
            for (int iRow = 1; iRow < this.RowsCount; iRow++)
            {
                for (int iCol = 0; iCol < this.ColumnsCount; iCol++)
                {
                    ICell cell = this[iRow, iCol];
                    if (cell != null)
                        cell.View = GetView(cell.View, (iRow % 2) != 0);
                }
            }
        }
        #endregion

        #region Event handlers

        internal virtual void InitViews()
        {
            // Sortable grids use SourceGrid's ColumnHeader view; the others use a plain cell with
            // white text on midnight blue.
            if (this.bSortable)
                this.ViewColumnHeader = new SourceGrid.Cells.Views.ColumnHeader();
            else
            {
                this.ViewColumnHeader = new SourceGrid.Cells.Views.Cell();
                this.ViewColumnHeader.BackColor = System.Drawing.Color.MidnightBlue;
                this.ViewColumnHeader.ForeColor = System.Drawing.Color.White;
            }
            this.ViewColumnHeader.TextAlignment = ContentAlignment.MiddleLeft;

            this.ViewRow = new SourceGrid.Cells.Views.Cell();
            this.ViewRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ViewRow.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ViewRow.TextAlignment = ContentAlignment.MiddleLeft;

            this.ViewRowAlternate = new SourceGrid.Cells.Views.Cell();
            this.ViewRowAlternate.BackColor = System.Drawing.Color.Lavender;
            this.ViewRowAlternate.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ViewRowAlternate.TextAlignment = ContentAlignment.MiddleLeft;

            // The checkbox and combo box variants copy their colors from the matching row views,
            // so these cells blend into their row stripe.
            this.ViewRowCheckBox = new SourceGrid.Cells.Views.CheckBox();
            this.ViewRowCheckBox.BackColor = this.ViewRow.BackColor;
            this.ViewRowCheckBox.ForeColor = this.ViewRow.ForeColor;
            this.ViewRowCheckBox.TextAlignment = this.ViewRow.TextAlignment;

            this.ViewRowCheckBoxAlternate = new SourceGrid.Cells.Views.CheckBox();
            this.ViewRowCheckBoxAlternate.BackColor = this.ViewRowAlternate.BackColor;
            this.ViewRowCheckBoxAlternate.ForeColor = this.ViewRowAlternate.ForeColor;
            this.ViewRowCheckBoxAlternate.TextAlignment = this.ViewRowAlternate.TextAlignment;

            this.ViewRowComboBox = new FwfGridComboBox();
            this.ViewRowComboBox.BackColor = this.ViewRow.BackColor;
            this.ViewRowComboBox.ForeColor = this.ViewRow.ForeColor;

            this.ViewRowComboBoxAlternate = new FwfGridComboBox();
            this.ViewRowComboBoxAlternate.BackColor = this.ViewRowAlternate.BackColor;
            this.ViewRowComboBoxAlternate.ForeColor = this.ViewRowAlternate.ForeColor;

            this.ViewRowComboBoxWhite = new FwfGridComboBox();
            this.ViewRowComboBoxWhite.BackColor = System.Drawing.Color.White;
            this.ViewRowComboBoxWhite.ForeColor = System.Drawing.Color.MidnightBlue;

            this.ViewRowButton = new SourceGrid.Cells.Views.Button();

            this.ViewCellGreen = new SourceGrid.Cells.Views.Cell();
            this.ViewCellGreen.BackColor = System.Drawing.Color.FromArgb(0, 153, 0);
            this.ViewCellGreen.ForeColor = System.Drawing.Color.White;
            this.ViewCellGreen.TextAlignment = ContentAlignment.MiddleLeft;

            // clone create gray cell copy
            this.ViewCellGray = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellGray.BackColor = System.Drawing.Color.FromArgb(136, 136, 136);

            this.ViewCellBlue = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellBlue.ForeColor = Colors.ForeColorBlue;
            this.ViewCellBlue.BackColor = Colors.BackColorBlue;

            this.ViewCellRed = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellRed.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);

            this.ViewCellWhite = new SourceGrid.Cells.Views.Cell();
            this.ViewCellWhite.BackColor = System.Drawing.Color.White;
            this.ViewCellWhite.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ViewCellWhite.TextAlignment = ContentAlignment.MiddleLeft;

            this.ViewCellYellow = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellYellow.BackColor = System.Drawing.Color.Yellow;
            this.ViewCellYellow.ForeColor = System.Drawing.Color.MidnightBlue;

            this.ViewCellOrange = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellOrange.BackColor = System.Drawing.Color.Orange;
            this.ViewCellOrange.ForeColor = System.Drawing.Color.MidnightBlue;

            this.ViewCellLightGreen = (SourceGrid.Cells.Views.Cell)this.ViewCellGreen.Clone();
            this.ViewCellLightGreen.BackColor = System.Drawing.Color.FromArgb(136, 255, 136);
            this.ViewCellLightGreen.ForeColor = System.Drawing.Color.MidnightBlue;

            // These colored checkbox views clone ViewRowCheckBox, so they keep its midnight-blue
            // text and only change the background.
            this.ViewRowCheckBoxGreen = (SourceGrid.Cells.Views.CheckBox)this.ViewRowCheckBox.Clone();
            this.ViewRowCheckBoxGreen.BackColor = System.Drawing.Color.FromArgb(0, 153, 0);
            this.ViewRowCheckBoxRed = (SourceGrid.Cells.Views.CheckBox)this.ViewRowCheckBox.Clone();
            this.ViewRowCheckBoxRed.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.ViewRowCheckBoxOrange = (SourceGrid.Cells.Views.CheckBox)this.ViewRowCheckBox.Clone();
            this.ViewRowCheckBoxOrange.BackColor = System.Drawing.Color.Orange;
            this.ViewRowCheckBoxLightGreen = (SourceGrid.Cells.Views.CheckBox)this.ViewRowCheckBox.Clone();
            this.ViewRowCheckBoxLightGreen.BackColor = System.Drawing.Color.FromArgb(136, 255, 136);
            this.ViewRowCheckBoxWhite = (SourceGrid.Cells.Views.CheckBox)this.ViewRowCheckBox.Clone();
            this.ViewRowCheckBoxWhite.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Handles click event for column header to set the appropriate sortedColumn value
        /// </summary>
        private void grid_MouseUp(object sender, MouseEventArgs e)
        {
            // PositionToStartPosition maps a point inside a spanned cell to that cell's start
            // position, so row and column refer to the cell's origin.
            SourceGrid.Position pos = ((FWFGrid)sender).PositionAtPoint(new System.Drawing.Point(e.X, e.Y));
            int iRow = ((FWFGrid)sender).PositionToStartPosition(pos).Row;

            // Only a left click in the header row updates sortedColumn; clicks on data rows or
            // with other buttons leave it unchanged.
            if (e.Button == MouseButtons.Left && iRow == 0)
            {
                this.sortedColumn = ((FWFGrid)sender).PositionToStartPosition(pos).Column;
            }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// View coloring depending on whether the current row should be colored alternately or not.
        /// </summary>
        internal virtual SourceGrid.Cells.Views.IView GetView(SourceGrid.Cells.Views.IView view, bool bAlternate)
        {
            // Checked in order: checkbox, combo box, button, then any other view.
            if (view is SourceGrid.Cells.Views.CheckBox)
            {
                if (bAlternate)
                    return this.ViewRowCheckBoxAlternate;
                else
                    return this.ViewRowCheckBox;
            }
            else if (view is FwfGridComboBox)
            {
                return this.ViewRowComboBoxAlternate;
            }
            else if (view is SourceGrid.Cells.Views.Button)
            {
                return this.ViewRowButton;
            }
            else
            {
                if (bAlternate)
                    return this.ViewRowAlternate;
                else
                    return this.ViewRow;
            }

        }

        public int GetColumnPos(string columnName)
        {
            // Returns -1 for a null or empty name, before InitGrid has run, and for names that are
            // not headers.
            if (String.IsNullOrEmpty(columnName) || this.htColumnPos == null)
                return -1;

            if (this.htColumnPos.ContainsKey(columnName))
                return (int)this.htColumnPos[columnName];
            else
                return -1;
        }

        /// <summary>
        /// Checks whether or not a column with a given name is present
        /// </summary>
        public bool ColumnInGrid(string columnName)
        {
            return this.htColumnPos.ContainsKey(columnName);
        }

        /// <summary>
        /// Returns the column name for a given position
        /// </summary>
        public string ColumnName(int columnPos)
        {
            // Reads the header cell text, which is the same text InitGrid used as the key in
            // htColumnPos.
            return this[0, columnPos].DisplayText;
        }
        #endregion

        #region Public helper methods
        /// <summary>
        /// Causes the grid frame color to be redrawn by resizing the grid
        /// </summary>
        public void RefreshGrid()
        {
            // Widening by one pixel and then shrinking back leaves the size unchanged, but each
            // assignment resizes the control and so forces a redraw of the frame.
            this.Size = new Size(this.Size.Width + 1, this.Size.Height);
            this.Size = new Size(this.Size.Width - 1, this.Size.Height);
        }

        /// <summary>
        /// Set the color values of a given text box to the form backcolor and text color
        /// </summary>
        public void SetTextBoxDefaultColor(System.Windows.Forms.TextBox textbox)
        {
            textbox.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
            textbox.BackColor = System.Windows.Forms.Control.DefaultBackColor;
        }

        /// <summary>
        /// Set the color values of a given text box to the color values of a given grid cell view
        /// </summary>
        public void SetTextBoxColor(System.Windows.Forms.TextBox textbox, SourceGrid.Cells.Views.IView view)
        {
            textbox.ForeColor = view.ForeColor;
            textbox.BackColor = view.BackColor;
        }
        #endregion
    }

    /// <summary>
    /// Option to ignore grid current cursor position when double clicking.
    /// </summary>
    public class EditCellCursor : MouseCursor
    {
        public EditCellCursor(): base(Cursors.IBeam, true)
        {
        }
    }

    /// <summary>
    /// Compares IP address values numerically
    /// </summary>
    internal class IPComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Nulls sort before any address, and two nulls compare as equal.
            if (x == null)
            {
                if (y != null)
                    return -1;
                return 0;
            }

            if (y == null)
                return 1;

            // Both values are parsed from their text; text that is not an address makes
            // IPAddress.Parse throw a FormatException.
            byte[] bytesX = IPAddress.Parse(x.ToString()).GetAddressBytes();
            byte[] bytesY = IPAddress.Parse(y.ToString()).GetAddressBytes();
            Array.Reverse(bytesX);
            Array.Reverse(bytesY);

            return BitConverter.ToUInt32(bytesX, 0).CompareTo(BitConverter.ToUInt32(bytesY, 0));
        }
    }
}
