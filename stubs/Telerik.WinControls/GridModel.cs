// Stand-in for Telerik UI for WinForms: the grid's template, columns, rows, cells and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum BestFitColumnMode { AllCells, FilterCells }
    public enum PinnedColumnPosition { None, Left }
    public enum SystemRowPosition { Bottom }

    /// <summary>The settings of the grid's rows and columns; the grid reads them when it shows them.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        internal readonly RadGridView Grid;
        bool multiSelect, enableAlternatingRowColor, showRowHeaderColumn = true, allowColumnReorder = true;
        GridViewAutoSizeColumnsMode autoSizeColumnsMode;
        IComparer<GridViewRowInfo> sortComparer;
        internal GridViewTemplate(RadGridView grid) { Grid = grid; Columns = new GridViewColumnCollection(this); }
        public GridViewColumnCollection Columns { get; }
        public SystemRowPosition AddNewRowPosition { get; set; }
        /// <summary>
        /// AllowAddNewRow and AllowDeleteRow start false here. In Telerik both default to true.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowEditRow { get; set; } = true;
        public bool AllowRowResize { get; set; }
        public bool AllowSearchRow { get; set; }
        /// <summary>
        /// Starts false here. Telerik's AutoGenerateColumns defaults to true, building columns from
        /// the data source.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableCustomSorting { get; set; }
        public bool SelectLastAddedRow { get; set; }
        public bool AllowColumnReorder { get => allowColumnReorder; set => Set(ref allowColumnReorder, value); }
        public bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
        public bool EnableAlternatingRowColor { get => enableAlternatingRowColor; set => Set(ref enableAlternatingRowColor, value); }
        public bool ShowRowHeaderColumn { get => showRowHeaderColumn; set => Set(ref showRowHeaderColumn, value); }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => autoSizeColumnsMode; set => Set(ref autoSizeColumnsMode, value); }
        /// <summary>Orders the rows while SortDescriptors is not empty.</summary>
        public IComparer<GridViewRowInfo> SortComparer { get => sortComparer; set { sortComparer = value; Grid.Reload(); } }
        public void Refresh() => Grid.Reload();
        void Set<T>(ref T field, T value) { field = value; Grid.LayoutColumns(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewColumn : INotifyPropertyChanged
    {
        internal GridViewTemplate Owner;
        string name, headerText;
        bool isVisible = true, isPinned, readOnly;
        int width = 100;
        PinnedColumnPosition pinPosition;
        public event PropertyChangedEventHandler PropertyChanged;
        public string Name { get => name; set => Set(ref name, value); }
        public string HeaderText { get => headerText; set => Set(ref headerText, value); }
        public int Index => Owner == null ? -1 : Owner.Columns.IndexOf(this as GridViewDataColumn);
        public bool IsVisible { get => isVisible; set => Set(ref isVisible, value); }
        public bool IsPinned { get => isPinned; set => Set(ref isPinned, value); }
        public PinnedColumnPosition PinPosition { get => pinPosition; set => Set(ref pinPosition, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        public int Width { get => width; set => Set(ref width, value); }
        internal void SetWidthFromView(int value) => width = value;
        void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            Owner?.Grid.LayoutColumns();
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { Name = FieldName = fieldName; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public bool WrapText { get; set; }
        public BestFitColumnMode AutoSizeMode { get; set; }
        /// <summary>Sizes the column to its shown cells.</summary>
        public void BestFit() => Owner?.Grid.BestFitColumn(this);
        public bool AllowFiltering { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; } = true;
        /// <summary>This column's entry in the grid's FilterDescriptors (PropertyName is the column's Name); null takes it out.</summary>
        public FilterDescriptor FilterDescriptor
        {
            get => Owner?.Grid.FilterDescriptors.FirstOrDefault(f => f.PropertyName == Name);
            set
            {
                var filters = Owner.Grid.FilterDescriptors;
                foreach (var f in filters.Where(f => f.PropertyName == Name).ToList()) filters.Remove(f);
                if (value == null) return;
                value.PropertyName = Name;
                filters.Add(value);
            }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
    }
    public class GridViewCheckBoxColumn : GridViewDataColumn { }
    /// <summary>Shows a button in each cell; its text and state come from CellFormatting (CommandButton).</summary>
    public class GridViewCommandColumn : GridViewDataColumn { }

    public class GridViewColumnCollection : ObservableCollection<GridViewDataColumn>
    {
        readonly GridViewTemplate owner;
        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }
        /// <summary>Raised before a column is moved; setting Cancel keeps it in place.</summary>
        public event EventHandler<NotifyCollectionChangingEventArgs> CollectionChanging;
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);
        public bool Contains(string name) => this[name] != null;
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridViewTextBoxColumn Add(string name, string headerText) => Add(name, headerText, name);
        public GridViewTextBoxColumn Add(string name, string headerText, string fieldName)
        {
            var column = new GridViewTextBoxColumn(fieldName) { Name = name, HeaderText = headerText };
            Add(column);
            return column;
        }
        /// <summary>
        /// Only moves raise CollectionChanging here. Telerik raises it before columns are added,
        /// removed or cleared too.
        /// </summary>
        protected override void InsertItem(int index, GridViewDataColumn item) { item.Owner = owner; base.InsertItem(index, item); owner.Grid.LayoutColumns(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.Grid.LayoutColumns(); }
        protected override void ClearItems() { foreach (var c in this) c.Owner = null; base.ClearItems(); owner.Grid.LayoutColumns(); }
        protected override void MoveItem(int oldIndex, int newIndex)
        {
            var e = new NotifyCollectionChangingEventArgs(NotifyCollectionChangedAction.Move, oldIndex, newIndex);
            CollectionChanging?.Invoke(this, e);
            if (e.Cancel) return;
            base.MoveItem(oldIndex, newIndex);
            owner.Grid.LayoutColumns();
        }
    }

    public class GridViewRowInfo
    {
        internal readonly RadGridView Grid;
        internal readonly Dictionary<GridViewColumn, object> Values = new Dictionary<GridViewColumn, object>();
        internal readonly Dictionary<GridViewColumn, GridViewCellInfo> CellInfos = new Dictionary<GridViewColumn, GridViewCellInfo>();
        bool isVisible = true;
        internal GridViewRowInfo(RadGridView grid, object dataBoundItem) { Grid = grid; DataBoundItem = dataBoundItem; Cells = new GridViewCellInfoCollection(this); }
        public object DataBoundItem { get; }
        public GridViewCellInfoCollection Cells { get; }
        /// <summary>A data row has no child rows.</summary>
        public GridViewChildRowCollection ChildRows { get; } = new GridViewChildRowCollection(new List<GridViewRowInfo>());
        public int Index => Grid.Rows.IndexOf(this);
        public Type RowElementType => typeof(GridDataRowElement);
        public bool IsVisible { get => isVisible; set { isVisible = value; Grid.Reload(); } }
        public bool IsCurrent { get => Grid.CurrentRow == this; set { if (value) Grid.CurrentRow = this; } }
        public bool IsSelected { get => Grid.IsRowSelected(this); set => Grid.SelectRow(this, value); }
        public void EnsureVisible() => Grid.EnsureRowVisible(this);

        /// <summary>A bound row reads and writes the property of DataBoundItem named by the column's FieldName.</summary>
        internal PropertyDescriptor Property(GridViewColumn column)
        {
            var field = (column as GridViewDataColumn)?.FieldName;
            return DataBoundItem == null || field == null ? null : TypeDescriptor.GetProperties(DataBoundItem).Find(field, true);
        }
        internal object GetValue(GridViewColumn column)
        {
            var p = Property(column);
            return p != null ? p.GetValue(DataBoundItem) : Values.TryGetValue(column, out var v) ? v : null;
        }
        internal void SetValue(GridViewColumn column, object value)
        {
            var p = Property(column);
            if (p != null) p.SetValue(DataBoundItem, value); else Values[column] = value;
            Grid.InvalidateRow(this);
        }
    }

    public class GridViewCellInfo
    {
        GridViewCellStyle style;
        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        public object Value { get => RowInfo.GetValue(ColumnInfo); set => RowInfo.SetValue(ColumnInfo, value); }
        public GridViewCellStyle Style => style ?? (style = new GridViewCellStyle());
        internal GridViewCellStyle StyleOrNull => style;
    }

    /// <summary>Colours of one cell, applied when it is drawn.</summary>
    public class GridViewCellStyle : LightVisualElement
    {
        public bool CustomizeFill { get; set; }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        public int Count => row.Grid.Columns.Count;
        public GridViewCellInfo this[int index] => this[row.Grid.Columns[index]];
        public GridViewCellInfo this[string name] => this[row.Grid.Columns[name]];
        internal GridViewCellInfo this[GridViewColumn column] =>
            row.CellInfos.TryGetValue(column, out var c) ? c : row.CellInfos[column] = new GridViewCellInfo(row, column);
        public IEnumerator<GridViewCellInfo> GetEnumerator() => row.Grid.Columns.Select(c => this[c]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewRowCollection : ObservableCollection<GridViewRowInfo>
    {
        readonly RadGridView grid;
        internal GridViewRowCollection(RadGridView grid) { this.grid = grid; }
        /// <summary>Adds an unbound row with the values for the columns in their order.</summary>
        public GridViewRowInfo AddNew() => Add();
        public GridViewRowInfo Add(params object[] values)
        {
            var row = new GridViewRowInfo(grid, null);
            for (int i = 0; i < values.Length && i < grid.Columns.Count; i++) row.Values[grid.Columns[i]] = values[i];
            base.Add(row);
            return row;
        }
    }

    /// <summary>The rows as shown: visible, filtered and sorted.</summary>
    public class GridViewChildRowCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewChildRowCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    public class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    public class FilterDescriptorCollection : ObservableCollection<FilterDescriptor> { }

    public class SortDescriptorCollection : ObservableCollection<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));
    }

    public static class GridViewRowInfoComparer
    {
        /// <summary>Compares two rows by the values of the sort descriptors' columns, in their order and direction.</summary>
        public static int CompareRows(GridViewRowInfo x, GridViewRowInfo y, SortDescriptorCollection sortDescriptors)
        {
            foreach (var sort in sortDescriptors)
            {
                var column = x.Grid.FindColumn(sort.PropertyName);
                if (column == null) continue;
                int result = Comparer.Default.Compare(x.GetValue(column), y.GetValue(column));
                if (result != 0) return sort.Direction == ListSortDirection.Ascending ? result : -result;
            }
            return 0;
        }
    }

    /// <summary>Gives access to the shown rows of the grid.</summary>
    public class GridViewInfo
    {
        readonly RadGridView grid;
        internal GridViewInfo(RadGridView grid) { this.grid = grid; }
        public void InvalidateRow(GridViewRowInfo row) => grid.InvalidateRow(row);
    }

    public class GridViewCollectionChangedEventArgs : EventArgs { }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
}
