// Stand-in for Telerik UI for WinForms: the grid's cell and row elements handed to the formatting, menu and click events.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class LightVisualElement : VisualElement
    {
        /// <summary>
        /// DrawFill resets to false and NumberOfColors to 0 here, not to the values the theme gives
        /// these elements in Telerik.
        /// </summary>
        public static readonly RadProperty DrawFillProperty = new RadProperty(e => ((LightVisualElement)e).DrawFill = false);
        public static readonly RadProperty NumberOfColorsProperty = new RadProperty(e => ((LightVisualElement)e).NumberOfColors = 0);
        public bool DrawFill { get; set; }
        public int NumberOfColors { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    /// <summary>One cell as drawn or clicked; RowIndex and ColumnIndex are the indexes in Rows and Columns, -1 for a header.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridViewColumn ColumnInfo { get; internal set; }
        public GridViewRowInfo RowInfo => RowElement?.RowInfo;
        public GridRowElement RowElement => Parent as GridRowElement;
        public int RowIndex => RowInfo == null ? -1 : RowInfo.Index;
        public int ColumnIndex => ColumnInfo == null ? -1 : ColumnInfo.Index;
        public virtual object Value { get; set; }
    }
    public class GridDataCellElement : GridCellElement
    {
        public bool IsEditable => RowInfo != null && !ColumnInfo.ReadOnly && !RowInfo.Grid.ReadOnly;
    }
    public class GridCommandCellElement : GridDataCellElement
    {
        public RadButtonElement CommandButton { get; } = new RadButtonElement { Enabled = true };
    }
    public class GridHeaderCellElement : GridCellElement { }
    public class GridFilterCellElement : GridCellElement { }
    public class GridGroupContentCellElement : GridCellElement { }
    public class GridGroupExpanderCellElement : GridCellElement { }

    public class GridRowElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
    }
    public class GridDataRowElement : GridRowElement { }
    public class GridGroupHeaderRowElement : GridRowElement { }

    public class RadButtonElement : RadElement
    {
        public bool Enabled { get; set; }
    }

    /// <summary>The editor of a check box cell; ValueChanged is raised when the user toggles it.</summary>
    public class RadCheckBoxEditor
    {
        public event System.EventHandler ValueChanged;
        internal void OnValueChanged() => ValueChanged?.Invoke(this, System.EventArgs.Empty);
    }

    public class CellFormattingEventArgs : System.EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement cell) { CellElement = cell; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewCellEventArgs : System.EventArgs
    {
        internal GridViewCellEventArgs(GridCellElement cell, object editor) { Cell = cell; ActiveEditor = editor; }
        internal readonly GridCellElement Cell;
        public int RowIndex => Cell.RowIndex;
        public int ColumnIndex => Cell.ColumnIndex;
        public object ActiveEditor { get; }
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class ContextMenuOpeningEventArgs : System.ComponentModel.CancelEventArgs
    {
        internal ContextMenuOpeningEventArgs(RadElement provider, RadContextMenu menu) { ContextMenuProvider = provider; ContextMenu = menu; }
        public RadElement ContextMenuProvider { get; }
        public RadContextMenu ContextMenu { get; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    // Layout classes a program may derive from to change how rows are laid out; the stand-in's grid lays out its own rows.
    public interface IRowView { }
    public class TableViewDefinition
    {
        public virtual IRowView CreateViewUIElement(GridViewInfo viewInfo) => new GridTableElement();
    }
    public class GridTableElement : IRowView
    {
        public GridTableViewElement ViewElement { get; } = new GridTableViewElement();
    }
    public class GridTableViewElement
    {
        public TableViewRowLayout RowLayout { get; set; }
    }
    public class TableViewRowLayout
    {
        public virtual SizeF DesiredSize => SizeF.Empty;
        public System.Collections.Generic.List<GridViewColumn> ScrollableColumns { get; } = new System.Collections.Generic.List<GridViewColumn>();
        public virtual SizeF MeasureRow(SizeF availableSize) => availableSize;
        public virtual RectangleF ArrangeCell(RectangleF clientRect, GridCellElement cell) => clientRect;
    }
}
