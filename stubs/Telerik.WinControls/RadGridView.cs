// Stand-in for Telerik UI for WinForms: RadGridView, shown through a DataGridView in virtual mode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Rows come from DataSource (an IList, IBindingList changes are followed) or from Rows.Add. The DataGridView shows
    /// ChildRows (visible rows that pass FilterDescriptors, ordered by SortDescriptors and SortComparer) and the visible
    /// columns, left-pinned ones first. Cell events carry cell elements whose colours and alignment are applied when drawn.
    /// </summary>
    public class RadGridView : Control, ISupportInitialize
    {
        readonly DataGridView view = new DataGridView();
        readonly HashSet<GridViewRowInfo> selected = new HashSet<GridViewRowInfo>();
        List<GridViewDataColumn> shown = new List<GridViewDataColumn>();
        List<GridViewRowInfo> childRows = new List<GridViewRowInfo>();
        object dataSource;
        int updating, syncing;
        bool readOnly, columnsChanged;
        RadCheckBoxEditor checkBoxEditor;

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            Rows.CollectionChanged += (s, e) => Reload();
            SortDescriptors.CollectionChanged += (s, e) => Reload();
            FilterDescriptors.CollectionChanged += (s, e) =>
            {
                foreach (var f in FilterDescriptors) f.Changed = FilterChangedByValue;
                FilterChangedByValue();
            };
            CurrentView = new GridViewInfo(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AllowUserToAddRows = view.AllowUserToDeleteRows = view.AllowUserToResizeRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.BackgroundColor = SystemColors.Window;
            view.CellValueNeeded += (s, e) => e.Value = Cell(e.RowIndex, e.ColumnIndex).Value;
            view.CellValuePushed += (s, e) => Cell(e.RowIndex, e.ColumnIndex).Value = e.Value;
            view.CellFormatting += ViewCellFormattingHandler;
            view.CellToolTipTextNeeded += (s, e) =>
            {
                var args = new ToolTipTextNeededEventArgs { ToolTipText = e.ToolTipText };
                ToolTipTextNeeded?.Invoke(Element(e.RowIndex, e.ColumnIndex), args);
                e.ToolTipText = args.ToolTipText;
            };
            view.CellClick += (s, e) => CellClick?.Invoke(this, new GridViewCellEventArgs(Element(e.RowIndex, e.ColumnIndex), null));
            view.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(Element(e.RowIndex, e.ColumnIndex), null));
            view.CellContentClick += CellContentClickHandler;
            view.CellBeginEdit += (s, e) =>
            {
                checkBoxEditor = shown[e.ColumnIndex] is GridViewCheckBoxColumn ? new RadCheckBoxEditor() : null;
                CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(Element(e.RowIndex, e.ColumnIndex), checkBoxEditor));
            };
            view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (!view.IsCurrentCellDirty) return;
                checkBoxEditor?.OnValueChanged();
                ValueChanged?.Invoke(checkBoxEditor ?? (object)this, EventArgs.Empty);
            };
            view.SelectionChanged += (s, e) =>
            {
                if (syncing > 0) return;
                selected.Clear();
                foreach (DataGridViewRow r in view.SelectedRows) selected.Add(childRows[r.Index]);
            };
            view.ColumnHeaderMouseClick += ColumnHeaderMouseClickHandler;
            view.ColumnWidthChanged += (s, e) => { if (syncing == 0) shown[e.Column.Index].SetWidthFromView(e.Column.Width); };
            view.CellMouseDown += CellMouseDownHandler;
            view.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(view);
        }

        public GridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows { get; }
        public GridViewChildRowCollection ChildRows => new GridViewChildRowCollection(childRows);
        public GridViewSelectedRowsCollection SelectedRows => new GridViewSelectedRowsCollection(childRows.Where(selected.Contains).ToList());
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        public GridViewInfo CurrentView { get; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// Only held: the grid stays a plain table of the visible columns whatever definition is
        /// set, unlike Telerik, where a view definition such as column groups changes how the grid
        /// is laid out.
        /// </summary>
        public TableViewDefinition ViewDefinition { get; set; }
        public int RowCount => Rows.Count;

        public bool AllowColumnReorder { get => MasterTemplate.AllowColumnReorder; set => MasterTemplate.AllowColumnReorder = value; }
        /// <summary>
        /// Only held: no search row is shown, unlike Telerik, where this adds a row above the data
        /// for searching the grid's cells.
        /// </summary>
        public bool AllowSearchRow { get => MasterTemplate.AllowSearchRow; set => MasterTemplate.AllowSearchRow = value; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => MasterTemplate.AutoSizeColumnsMode; set => MasterTemplate.AutoSizeColumnsMode = value; }
        public bool EnableAlternatingRowColor { get => MasterTemplate.EnableAlternatingRowColor; set => MasterTemplate.EnableAlternatingRowColor = value; }
        public bool EnableSorting { get => MasterTemplate.EnableSorting; set => MasterTemplate.EnableSorting = value; }
        /// <summary>
        /// Only held: no CustomSorting event is raised, unlike Telerik, where this flag hands the
        /// sorting of rows to the CustomSorting event.
        /// </summary>
        public bool EnableCustomSorting { get => MasterTemplate.EnableCustomSorting; set => MasterTemplate.EnableCustomSorting = value; }
        public bool MultiSelect { get => MasterTemplate.MultiSelect; set => MasterTemplate.MultiSelect = value; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; LayoutColumns(); } }
        // Grouping, the filter row, hot tracking and fast scrolling are only held: the stand-in shows no group panel and no filter row.
        public bool EnableGrouping { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool EnableFastScrolling { get; set; }

        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellEditorInitialized;
        /// <summary>Raised with the clicked GridCommandCellElement as sender, when its CommandButton is enabled.</summary>
        public event GridViewCellEventHandler CommandCellClick;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        /// <summary>Raised when an edited cell's value changes (sender: the editor).</summary>
        public event EventHandler ValueChanged;

        /// <summary>An IList of items; the columns show the items' properties named by their FieldName.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= ListChanged;
                dataSource = value;
                if (dataSource is IBindingList list) list.ListChanged += ListChanged;
                BindRows();
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get => view.CurrentCell == null || view.CurrentCell.RowIndex >= childRows.Count ? null : childRows[view.CurrentCell.RowIndex];
            set
            {
                int i = childRows.IndexOf(value);
                if (i >= 0 && shown.Count > 0) view.CurrentCell = view[view.CurrentCell?.ColumnIndex ?? FirstDisplayedColumn(), i];
            }
        }

        public GridDataCellElement CurrentCell =>
            view.CurrentCell == null || view.CurrentCell.RowIndex >= childRows.Count ? null : (GridDataCellElement)Element(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating == 0) { if (columnsChanged) LayoutColumns(); else Reload(); } }
        public void ClearSelection() { selected.Clear(); view.ClearSelection(); }
        public void SelectAll() => view.SelectAll();
        public void EndEdit() => view.EndEdit();
        public void BestFitColumns() => view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        internal void BestFitColumn(GridViewColumn column) { int i = shown.IndexOf(column as GridViewDataColumn); if (i >= 0) view.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells); }
        public void BeginInit() => updating++;
        public void EndInit() => EndUpdate();

        internal GridViewDataColumn FindColumn(string name) => Columns[name] ?? Columns.FirstOrDefault(c => c.FieldName == name);
        internal bool IsRowSelected(GridViewRowInfo row) => selected.Contains(row);

        internal void SelectRow(GridViewRowInfo row, bool value)
        {
            if (value) selected.Add(row); else selected.Remove(row);
            int i = childRows.IndexOf(row);
            if (i >= 0) view.Rows[i].Selected = value;
        }

        internal void EnsureRowVisible(GridViewRowInfo row)
        {
            int i = childRows.IndexOf(row);
            if (i >= 0 && !view.Rows[i].Displayed) view.FirstDisplayedScrollingRowIndex = i;
        }

        internal void InvalidateRow(GridViewRowInfo row)
        {
            int i = childRows.IndexOf(row);
            if (i >= 0) view.InvalidateRow(i);
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Rows.Count) InvalidateRow(Rows[e.NewIndex]);
            else BindRows();
        }

        /// <summary>Makes one row per item of the data source, keeping the rows of items already shown.</summary>
        void BindRows()
        {
            var old = Rows.Where(r => r.DataBoundItem != null).ToDictionary(r => r.DataBoundItem);
            updating++;
            Rows.Clear();
            if (dataSource is IList list)
                foreach (var item in list) Rows.Insert(Rows.Count, old.TryGetValue(item, out var row) ? row : new GridViewRowInfo(this, item));
            selected.IntersectWith(Rows);
            EndUpdate();
        }

        void FilterChangedByValue()
        {
            Reload();
            FilterChanged?.Invoke(this, new GridViewCollectionChangedEventArgs());
        }

        /// <summary>Recomputes the shown rows and lets the DataGridView show them again.</summary>
        internal void Reload()
        {
            if (updating > 0) return;
            var current = CurrentRow;
            IEnumerable<GridViewRowInfo> rows = Rows.Where(r => r.IsVisible && FilterDescriptors.All(f => Passes(r, f)));
            if (SortDescriptors.Count > 0)
                rows = rows.OrderBy(r => r, MasterTemplate.SortComparer ?? Comparer<GridViewRowInfo>.Create((x, y) => GridViewRowInfoComparer.CompareRows(x, y, SortDescriptors)));
            childRows = rows.ToList();
            syncing++;
            try
            {
                int first = view.FirstDisplayedScrollingRowIndex;
                view.RowCount = shown.Count == 0 ? 0 : childRows.Count;
                for (int i = 0; i < view.RowCount; i++) view.Rows[i].Selected = selected.Contains(childRows[i]);
                int c = childRows.IndexOf(current);
                if (c >= 0) view.CurrentCell = view[view.CurrentCell?.ColumnIndex ?? FirstDisplayedColumn(), c];
                if (first >= 0 && first < view.RowCount) view.FirstDisplayedScrollingRowIndex = first;
                foreach (DataGridViewColumn col in view.Columns)
                {
                    var sort = SortDescriptors.FirstOrDefault(d => FindColumn(d.PropertyName) == shown[col.Index]);
                    col.HeaderCell.SortGlyphDirection = sort == null ? SortOrder.None : sort.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
            }
            finally { syncing--; }
            view.Invalidate();
        }

        bool Passes(GridViewRowInfo row, FilterDescriptor filter)
        {
            var column = FindColumn(filter.PropertyName);
            return column == null || filter.Matches(row.GetValue(column));
        }

        /// <summary>Builds the DataGridView's columns from the visible columns, then shows the rows again.</summary>
        internal void LayoutColumns()
        {
            if (MasterTemplate == null) return;
            if (updating > 0) { columnsChanged = true; return; }
            columnsChanged = false;
            syncing++;
            try
            {
                view.RowCount = 0;
                view.Columns.Clear();
                shown = Columns.Where(c => c.IsVisible).OrderBy(c => c.IsPinned && c.PinPosition == PinnedColumnPosition.Left ? 0 : 1).ToList();
                foreach (var c in shown)
                {
                    DataGridViewColumn col = c is GridViewCheckBoxColumn ? new DataGridViewCheckBoxColumn()
                        : c is GridViewCommandColumn ? new DataGridViewButtonColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.HeaderText = c.HeaderText ?? c.Name;
                    col.Width = Math.Max(c.Width, 5);
                    col.ReadOnly = c.ReadOnly || readOnly;
                    col.Frozen = c.IsPinned && c.PinPosition == PinnedColumnPosition.Left;
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    view.Columns.Add(col);
                }
                view.MultiSelect = MasterTemplate.MultiSelect;
                view.RowHeadersVisible = MasterTemplate.ShowRowHeaderColumn;
                // User column reordering stays off whatever AllowColumnReorder holds, unlike
                // Telerik, where that flag lets the user drag headers into a new order.
                view.AllowUserToOrderColumns = false;
                view.AutoSizeColumnsMode = MasterTemplate.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                // A fixed colour here; in Telerik the alternating row colour comes from the theme.
                view.AlternatingRowsDefaultCellStyle.BackColor = MasterTemplate.EnableAlternatingRowColor ? Color.FromArgb(241, 245, 250) : Color.Empty;
            }
            finally { syncing--; }
            Reload();
        }

        int FirstDisplayedColumn() => view.FirstDisplayedScrollingColumnIndex < 0 ? 0 : view.FirstDisplayedScrollingColumnIndex;

        GridViewCellInfo Cell(int row, int column) => childRows[row].Cells[shown[column]];

        /// <summary>The element for a shown cell (row -1: header) as the events hand it on.</summary>
        GridCellElement Element(int row, int column)
        {
            var col = column < 0 ? null : shown[column];
            if (row < 0) return new GridHeaderCellElement { ColumnInfo = col, Value = col?.HeaderText ?? col?.Name };
            var cell = col is GridViewCommandColumn ? new GridCommandCellElement() : new GridDataCellElement();
            cell.ColumnInfo = col;
            cell.Parent = new GridDataRowElement { RowInfo = childRows[row] };
            if (col != null) cell.Value = childRows[row].GetValue(col);
            return cell;
        }

        GridCellElement Format(int row, int column)
        {
            var cell = Element(row, column);
            var args = new CellFormattingEventArgs(cell);
            CellFormatting?.Invoke(this, args);
            ViewCellFormatting?.Invoke(this, args);
            return cell;
        }

        void ViewCellFormattingHandler(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= childRows.Count || e.ColumnIndex < 0) return;
            var style = Cell(e.RowIndex, e.ColumnIndex).StyleOrNull;
            if (style != null) Apply(style, e.CellStyle);
            var cell = Format(e.RowIndex, e.ColumnIndex);
            Apply(cell, e.CellStyle);
            if (cell is GridCommandCellElement command)
            {
                e.Value = command.CommandButton.Text;
                e.FormattingApplied = true;
            }
        }

        static void Apply(LightVisualElement element, DataGridViewCellStyle style)
        {
            if (element.DrawFill && !element.BackColor.IsEmpty) style.BackColor = style.SelectionBackColor = element.BackColor;
            if (!element.ForeColor.IsEmpty) style.ForeColor = style.SelectionForeColor = element.ForeColor;
            if (element.TextAlignment != 0) style.Alignment = (DataGridViewContentAlignment)element.TextAlignment;
        }

        void CellContentClickHandler(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(shown[e.ColumnIndex] is GridViewCommandColumn)) return;
            var cell = (GridCommandCellElement)Format(e.RowIndex, e.ColumnIndex);
            if (cell.CommandButton.Enabled) CommandCellClick?.Invoke(cell, new GridViewCellEventArgs(cell, null));
        }

        void ColumnHeaderMouseClickHandler(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) OpenMenu(-1, e.ColumnIndex);
            if (e.Button != MouseButtons.Left || !EnableSorting) return;
            var name = shown[e.ColumnIndex].Name;
            var sort = SortDescriptors.FirstOrDefault(d => FindColumn(d.PropertyName) == shown[e.ColumnIndex]);
            SortDescriptors.Clear();
            if (sort == null || sort.Direction == ListSortDirection.Descending) SortDescriptors.Add(name, sort == null ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }

        /// <summary>A right click on a cell selects its row, then offers the grid's menu through ContextMenuOpening.</summary>
        void CellMouseDownHandler(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (!view.Rows[e.RowIndex].Selected)
            {
                ClearSelection();
                view.CurrentCell = view[e.ColumnIndex, e.RowIndex];
            }
            OpenMenu(e.RowIndex, e.ColumnIndex);
        }

        void OpenMenu(int row, int column)
        {
            var cell = Element(row, column);
            var menu = new RadContextMenu();
            if (row < 0) HeaderMenu(menu, shown[column]);
            else menu.Items.Add(Item("Copy", "Copy", CopySelection));
            var args = new ContextMenuOpeningEventArgs(cell, menu);
            ContextMenuOpening?.Invoke(this, args);
            var at = view.PointToClient(Cursor.Position);
            if (!args.Cancel && menu.Items.Count > 0) menu.Show(view, at);
            else if (args.Cancel && ContextMenuStrip != null) ContextMenuStrip.Show(view, at);
        }

        void HeaderMenu(RadContextMenu menu, GridViewDataColumn column)
        {
            menu.Items.Add(Item("Sort Ascending", "SortAscending", () => { SortDescriptors.Clear(); SortDescriptors.Add(column.Name, ListSortDirection.Ascending); }));
            menu.Items.Add(Item("Sort Descending", "SortDescending", () => { SortDescriptors.Clear(); SortDescriptors.Add(column.Name, ListSortDirection.Descending); }));
            menu.Items.Add(Item("Clear Sorting", "ClearSorting", () => SortDescriptors.Clear()));
            menu.Items.Add(Item(column.IsPinned ? "Unpin Column" : "Pin Column", "Pin", () => { column.PinPosition = column.IsPinned ? PinnedColumnPosition.None : PinnedColumnPosition.Left; column.IsPinned = !column.IsPinned; }));
            menu.Items.Add(Item("Best Fit", "BestFit", () => view.AutoResizeColumn(shown.IndexOf(column), DataGridViewAutoSizeColumnMode.AllCells)));
            menu.Items.Add(Item("Hide Column", "HideColumn", () => column.IsVisible = false));
        }

        static RadMenuItem Item(string text, string name, Action click)
        {
            var item = new RadMenuItem(text) { AccessibleDescription = name };
            item.Click += (s, e) => click();
            return item;
        }

        /// <summary>Copies the current cell's value, or the selected rows (tab-separated shown cells) when several are selected.</summary>
        void CopySelection()
        {
            var rows = SelectedRows;
            var text = rows.Count > 1 ? string.Join(Environment.NewLine, rows.Select(r => string.Join("\t", shown.Select(c => r.GetValue(c))))) : Convert.ToString(CurrentCell?.Value);
            if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
        }
    }
}
