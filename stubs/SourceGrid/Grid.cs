// Stand-in for SourceGrid (grid control of SourceGrid/DevAge): only what NORVIDOR calls, on a painted WinForms Panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
	[Flags]
	public enum EditableMode { None = 0, Focus = 1, SingleClick = 2, DoubleClick = 4, AnyKey = 8, F2Key = 16, Expandable = 32, Default = DoubleClick | AnyKey | F2Key }
	public enum GridSelectionMode { Cell, Row, Column }
	[Flags]
	public enum AutoSizeMode { None = 0, EnableAutoSize = 1, EnableStretch = 2, Default = EnableAutoSize | EnableStretch }
	public enum CellOptimizeMode { Both, ForRows, ForColumns }

	public struct Position
	{
		public static readonly Position Empty = new Position(-1, -1);
		public Position(int row, int column) { Row = row; Column = column; }
		public int Row { get; }
		public int Column { get; }
		public bool IsEmpty => Row < 0 || Column < 0;
	}

	public struct Range
	{
		public Range(int startRow, int startCol, int endRow, int endCol) { Start = new Position(startRow, startCol); End = new Position(endRow, endCol); }
		public Position Start { get; }
		public Position End { get; }
	}

	/// <summary>Selected ranges: one range per selected cell.</summary>
	public class RangeRegion
	{
		private readonly List<Range> ranges;
		public RangeRegion(IEnumerable<Range> r) { ranges = r.ToList(); }
		public int Count => ranges.Count;
		public int[] GetRowsIndex() => ranges.SelectMany(r => Enumerable.Range(r.Start.Row, r.End.Row - r.Start.Row + 1)).Distinct().OrderBy(i => i).ToArray();
	}

	/// <summary>The position, grid and cell an event or a value change concerns.</summary>
	public class CellContext
	{
		public CellContext(Grid grid, Position position) : this(grid, position, grid[position.Row, position.Column]) { }
		public CellContext(Grid grid, Position position, ICell cell) { Grid = grid; Position = position; Cell = cell; }
		public Grid Grid { get; }
		public Position Position { get; }
		public ICell Cell { get; }
		public string DisplayText => Cell?.DisplayText ?? "";
		public object Value
		{
			get => Cell?.Model.ValueModel.GetValue(this);
			set => Cell?.Model.ValueModel.SetValue(this, value);
		}
	}

	public class CellContextEventArgs : EventArgs
	{
		public CellContextEventArgs(CellContext cellContext) { CellContext = cellContext; }
		public CellContext CellContext { get; }
	}
	public delegate void CellContextEventHandler(object sender, CellContextEventArgs e);

	public class ValidatingCellEventArgs : CancelEventArgs
	{
		public ValidatingCellEventArgs(CellContext cellContext, object newValue) { CellContext = cellContext; NewValue = newValue; }
		public CellContext CellContext { get; }
		public object NewValue { get; set; }
	}
	public delegate void ValidatingCellEventHandler(object sender, ValidatingCellEventArgs e);

	public class SortRangeRowsEventArgs : EventArgs
	{
		public SortRangeRowsEventArgs(Range range, int keyColumn, bool ascending, IComparer cellComparer) { Range = range; KeyColumn = keyColumn; Ascending = ascending; CellComparer = cellComparer; }
		public Range Range { get; }
		public int KeyColumn { get; }
		public bool Ascending { get; }
		public IComparer CellComparer { get; }
	}
	public delegate void SortRangeRowsEventHandler(object sender, SortRangeRowsEventArgs e);

	public class RowInfo
	{
		internal readonly List<ICell> Cells = new List<ICell>();
		public int Height { get; set; } = 20;
		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
	}

	public class ColumnInfo
	{
		public int Width { get; set; } = 80;
		public bool Visible { get; set; } = true;
		public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.Default;
		public object Tag { get; set; }
	}

	public class RowInfoCollection : IEnumerable<RowInfo>
	{
		private readonly Grid grid;
		internal readonly List<RowInfo> List = new List<RowInfo>();
		internal RowInfoCollection(Grid g) { grid = g; }
		public int Count => List.Count;
		public RowInfo this[int index] => List[index];
		public void Insert(int index)
		{
			var r = new RowInfo();
			for (int c = 0; c < grid.ColumnsCount; c++) r.Cells.Add(null);
			List.Insert(index, r);
			grid.Changed();
		}
		public void InsertRange(int index, int count) { for (int i = 0; i < count; i++) Insert(index + i); }
		public void SetHeight(int index, int height) { List[index].Height = height; grid.Changed(); }
		public void Remove(int index) { List.RemoveAt(index); grid.Changed(); }
		public void RemoveRange(int index, int count) { List.RemoveRange(index, count); grid.Changed(); }
		public IEnumerator<RowInfo> GetEnumerator() => List.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
	}

	public class ColumnInfoCollection : IEnumerable<ColumnInfo>
	{
		internal readonly List<ColumnInfo> List = new List<ColumnInfo>();
		public int Count => List.Count;
		public ColumnInfo this[int index] => List[index];
		public IEnumerator<ColumnInfo> GetEnumerator() => List.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
	}

	/// <summary>Selected cells of a grid; a row selection selects every cell of the row.</summary>
	public class SelectionBase
	{
		private readonly Grid grid;
		private readonly HashSet<Position> cells = new HashSet<Position>();
		internal SelectionBase(Grid g) { grid = g; }
		public bool EnableMultiSelection { get; set; } = true;
		/// <summary>
		/// The bKeepFocus argument is ignored: every selected cell is removed and the focused
		/// position is left as it was. In SourceGrid, a true argument keeps the focused cell
		/// selected.
		/// </summary>
		public void ResetSelection(bool bKeepFocus) { cells.Clear(); grid.Invalidate(); }
		public void SelectRow(int row, bool select)
		{
			for (int c = 0; c < grid.ColumnsCount; c++)
				if (select) cells.Add(new Position(row, c)); else cells.Remove(new Position(row, c));
			grid.Invalidate();
		}
		public void SelectCell(Position position, bool select)
		{
			if (select) cells.Add(position); else cells.Remove(position);
			grid.Invalidate();
		}
		public bool IsSelectedRow(int row) => cells.Any(p => p.Row == row);
		internal bool IsSelectedCell(int row, int col) => cells.Contains(new Position(row, col));
		public RangeRegion GetSelectionRegion() => new RangeRegion(cells.OrderBy(p => p.Row).ThenBy(p => p.Column).Select(p => new Range(p.Row, p.Column, p.Row, p.Column)));
		internal void Clicked(Position p, bool extend)
		{
			if (!(extend && EnableMultiSelection)) cells.Clear();
			if (grid.SelectionMode == GridSelectionMode.Row) SelectRow(p.Row, true);
			else if (grid.SelectionMode == GridSelectionMode.Column) { for (int r = 0; r < grid.RowsCount; r++) cells.Add(new Position(r, p.Column)); }
			else cells.Add(p);
			grid.Invalidate();
		}
	}

	/// <summary>A grid of cells painted by their views; a cell's editor control is laid over the cell while it is edited.</summary>
	public class Grid : Panel
	{
		private readonly ColumnInfoCollection columns = new ColumnInfoCollection();
		private Position hover = Position.Empty, focus = Position.Empty;
		private CellContext editing;

		public Grid()
		{
			Rows = new RowInfoCollection(this);
			Selection = new SelectionBase(this);
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			TabStop = true;
			AutoScroll = true;
			BackColor = SystemColors.Window;
			ToolTip = new ToolTip();
		}

		public RowInfoCollection Rows { get; }
		public ColumnInfoCollection Columns => columns;
		public SelectionBase Selection { get; }
		public ToolTip ToolTip { get; }
		public string ToolTipText { get; set; }
		public int FixedRows { get; set; }
		public int FixedColumns { get; set; }
		public GridSelectionMode SelectionMode { get; set; } = GridSelectionMode.Cell;
		public CellOptimizeMode OptimizeMode { get; set; }
		public bool AutoStretchColumnsToFitWidth { get; set; }
		public bool AutoStretchRowsToFitHeight { get; set; }
		/// <summary>When set, a click on a column header does not sort.</summary>
		public bool CustomSort { get; set; }
		public event SortRangeRowsEventHandler SortingRangeRows;
		public event SortRangeRowsEventHandler SortedRangeRows;

		public int RowsCount
		{
			get => Rows.Count;
			set
			{
				while (Rows.Count > value) Rows.List.RemoveAt(Rows.Count - 1);
				while (Rows.Count < value) Rows.Insert(Rows.Count);
				Changed();
			}
		}

		public int ColumnsCount
		{
			get => columns.Count;
			set
			{
				while (columns.Count > value) columns.List.RemoveAt(columns.Count - 1);
				while (columns.Count < value) columns.List.Add(new ColumnInfo());
				foreach (var r in Rows.List)
				{
					while (r.Cells.Count > value) r.Cells.RemoveAt(r.Cells.Count - 1);
					while (r.Cells.Count < value) r.Cells.Add(null);
				}
				Changed();
			}
		}

		public ICell this[int row, int column]
		{
			get => Rows.List[row].Cells[column];
			set
			{
				Rows.List[row].Cells[column] = value;
				if (value is Cell c) c.Grid = this;
				Invalidate();
			}
		}

		internal void Changed()
		{
			UpdateLayoutSize();
			Invalidate();
		}

		/// <summary>Sizes the autosize columns to their widest text.</summary>
		public void AutoSizeCells()
		{
			// Only column widths are measured here, and row heights stay as they were.
			// SourceGrid's AutoSizeCells also fits the row heights to the cell contents.
			using (var g = CreateGraphics())
				for (int c = 0; c < ColumnsCount; c++)
					if ((columns[c].AutoSizeMode & SourceGrid.AutoSizeMode.EnableAutoSize) != 0)
					{
						int w = 20;
						foreach (var r in Rows.List)
							if (r.Cells[c] != null) w = Math.Max(w, TextRenderer.MeasureText(g, r.Cells[c].DisplayText, Font).Width + 24);
						columns[c].Width = w;
					}
			Changed();
		}

		public Position PositionAtPoint(Point p)
		{
			p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			int row = -1, col = -1, y = 0, x = 0;
			for (int r = 0; r < RowsCount && row < 0; r++)
				if (Rows[r].Visible) { if (p.Y >= y && p.Y < y + Rows[r].Height) row = r; y += Rows[r].Height; }
			var widths = ColumnWidths();
			for (int c = 0; c < ColumnsCount && col < 0; c++) { if (p.X >= x && p.X < x + widths[c]) col = c; x += widths[c]; }
			return row < 0 || col < 0 ? Position.Empty : new Position(row, col);
		}

		/// <summary>
		/// The position comes back unchanged, because this stub has no cells that span rows or
		/// columns. SourceGrid returns the top-left position of the spanned cell that covers the
		/// given position.
		/// </summary>
		public Position PositionToStartPosition(Position position) => position;

		public Rectangle PositionToRectangle(Position position)
		{
			var widths = ColumnWidths();
			int x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
			for (int c = 0; c < position.Column; c++) x += widths[c];
			for (int r = 0; r < position.Row; r++) if (Rows[r].Visible) y += Rows[r].Height;
			return new Rectangle(x, y, widths[position.Column], Rows[position.Row].Height);
		}

		/// <summary>Sorts the rows of the range by the cells of the key column; the comparer gets the cells (a cell's ToString is its text).</summary>
		public void SortRangeRows(Range range, int keyColumn, bool ascending, IComparer cellComparer)
		{
			var e = new SortRangeRowsEventArgs(range, keyColumn, ascending, cellComparer);
			OnSortingRangeRows(e);
			OnSortedRangeRows(e);
		}

		protected virtual void OnSortingRangeRows(SortRangeRowsEventArgs e)
		{
			SortingRangeRows?.Invoke(this, e);
			EndEditing(true);
			int start = e.Range.Start.Row, count = e.Range.End.Row - start + 1;
			if (count < 2) return;
			IComparer cmp = e.CellComparer ?? new ValueComparer();
			var part = Rows.List.GetRange(start, count);
			var idx = Enumerable.Range(0, count).ToList();
			idx.Sort((a, b) =>
			{
				int v = cmp.Compare(part[a].Cells[e.KeyColumn], part[b].Cells[e.KeyColumn]);
				return v != 0 ? (e.Ascending ? v : -v) : a.CompareTo(b);
			});
			var sorted = idx.Select(i => part[i]).ToList();
			Rows.List.RemoveRange(start, count);
			Rows.List.InsertRange(start, sorted);
			Invalidate();
		}

		protected virtual void OnSortedRangeRows(SortRangeRowsEventArgs e) => SortedRangeRows?.Invoke(this, e);

		private class ValueComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				object a = (x as ICell)?.Value, b = (y as ICell)?.Value;
				if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
				if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
				return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
			}
		}

		#region layout and painting
		private int[] ColumnWidths()
		{
			var w = columns.List.Select(c => c.Visible ? c.Width : 0).ToArray();
			if (AutoStretchColumnsToFitWidth)
			{
				var stretch = Enumerable.Range(0, w.Length).Where(i => columns[i].Visible && (columns[i].AutoSizeMode & SourceGrid.AutoSizeMode.EnableStretch) != 0).ToList();
				int extra = ClientSize.Width - w.Sum();
				if (extra > 0 && stretch.Count > 0)
					for (int i = 0; i < stretch.Count; i++) w[stretch[i]] += extra / stretch.Count + (i < extra % stretch.Count ? 1 : 0);
			}
			return w;
		}

		private void UpdateLayoutSize()
		{
			AutoScrollMinSize = new Size(AutoStretchColumnsToFitWidth ? 0 : columns.List.Where(c => c.Visible).Sum(c => c.Width), Rows.List.Where(r => r.Visible).Sum(r => r.Height));
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UpdateLayoutSize();
			var widths = ColumnWidths();
			// Every row, fixed ones included, is offset by the scroll position, so fixed rows
			// scroll out of view with the rest. In SourceGrid, fixed rows and columns stay in
			// place while the other cells scroll.
			int y = AutoScrollPosition.Y;
			for (int r = 0; r < RowsCount; r++)
			{
				var row = Rows[r];
				if (!row.Visible) continue;
				if (y + row.Height >= 0 && y <= ClientSize.Height)
				{
					int x = AutoScrollPosition.X;
					for (int c = 0; c < ColumnsCount; c++)
					{
						var rc = new Rectangle(x, y, widths[c], row.Height);
						x += widths[c];
						var cell = row.Cells[c];
						if (widths[c] == 0 || cell == null || !rc.IntersectsWith(e.ClipRectangle)) continue;
						var view = cell.View ?? Cells.Views.Cell.Default;
						view.DrawCell(e.Graphics, rc, cell, Enabled);
						if (Selection.IsSelectedCell(r, c) && r >= FixedRows)
							using (var b = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight))) e.Graphics.FillRectangle(b, rc);
					}
				}
				y += row.Height;
			}
		}
		#endregion

		#region mouse, keys and editing
		private CellContext ContextAt(Position p) => p.IsEmpty || this[p.Row, p.Column] == null ? null : new CellContext(this, p);

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var p = PositionAtPoint(e.Location);
			if (p.Equals(hover)) return;
			var old = ContextAt(hover);
			hover = p;
			old?.Cell.Controller.Each(ctl => ctl.OnMouseLeave(old, EventArgs.Empty));
			var now = ContextAt(p);
			ToolTip.SetToolTip(this, null);
			now?.Cell.Controller.Each(ctl => ctl.OnMouseEnter(now, EventArgs.Empty));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			var old = ContextAt(hover);
			hover = Position.Empty;
			old?.Cell.Controller.Each(ctl => ctl.OnMouseLeave(old, EventArgs.Empty));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			// an editor whose own validation refused the text keeps the focus, and the edit goes on
			if (editing != null && editing.Cell.Editor.Control.ContainsFocus) return;
			EndEditing(false);
			var ctx = ContextAt(PositionAtPoint(e.Location));
			if (ctx == null || e.Button != MouseButtons.Left) return;
			// Shift works the same as Control here: it only adds the clicked cell, row or column
			// to the selection. In SourceGrid, Shift selects the whole range from the focused cell
			// to the clicked one.
			if (ctx.Position.Row >= FixedRows) Selection.Clicked(ctx.Position, (ModifierKeys & (Keys.Control | Keys.Shift)) != 0);
			bool newFocus = !ctx.Position.Equals(focus);
			focus = ctx.Position;
			var ed = ctx.Cell.Editor;
			if (ed != null && ed.CanEdit && ed.Control != null &&
				((ed.EditableMode & EditableMode.SingleClick) != 0 || (newFocus && (ed.EditableMode & EditableMode.Focus) != 0)))
				BeginEditing(ctx, null);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var ctx = ContextAt(PositionAtPoint(e.Location));
			if (ctx == null || e.Button != MouseButtons.Left) return;
			ctx.Cell.Controller.Each(ctl => ctl.OnClick(ctx, EventArgs.Empty));
			if (ctx.Cell is Cells.ColumnHeader h && !CustomSort && ctx.Position.Row < FixedRows && RowsCount > FixedRows)
			{
				bool asc = h.SortStyle != DevAge.Drawing.HeaderSortStyle.Ascending;
				for (int c = 0; c < ColumnsCount; c++) if (this[ctx.Position.Row, c] is Cells.ColumnHeader o) o.SortStyle = DevAge.Drawing.HeaderSortStyle.None;
				h.SortStyle = asc ? DevAge.Drawing.HeaderSortStyle.Ascending : DevAge.Drawing.HeaderSortStyle.Descending;
				SortRangeRows(new Range(FixedRows, 0, RowsCount - 1, ColumnsCount - 1), ctx.Position.Column, asc, h.SortComparer);
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var ctx = ContextAt(PositionAtPoint(e.Location));
			var ed = ctx?.Cell.Editor;
			if (ed != null && ed.CanEdit && ed.Control != null && (ed.EditableMode & EditableMode.DoubleClick) != 0 && editing == null)
				BeginEditing(ctx, null);
		}

		protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) == Keys.F2 || base.IsInputKey(keyData);

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			var ctx = ContextAt(focus);
			var ed = ctx?.Cell.Editor;
			if (e.KeyCode == Keys.F2 && ed != null && ed.CanEdit && ed.Control != null && (ed.EditableMode & EditableMode.F2Key) != 0)
				BeginEditing(ctx, null);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			var ctx = ContextAt(focus);
			var ed = ctx?.Cell.Editor;
			if (ed != null && ed.CanEdit && ed.Control != null && !char.IsControl(e.KeyChar) && (ed.EditableMode & EditableMode.AnyKey) != 0)
				BeginEditing(ctx, e.KeyChar);
		}

		private void BeginEditing(CellContext ctx, char? key)
		{
			EndEditing(false);
			var ed = ctx.Cell.Editor;
			editing = ctx;
			var ctl = ed.Control;
			ctl.Bounds = PositionToRectangle(ctx.Position);
			ed.SetEditValue(ctx.Value);
			if (key.HasValue) ed.SetEditText(key.Value.ToString());
			if (!Controls.Contains(ctl))
			{
				Controls.Add(ctl);
				ctl.Leave += EditorLeave;
				ctl.KeyDown += EditorKeyDown;
			}
			ctl.Visible = true;
			ctl.Focus();
		}

		// deferred, so that the control's own Validating/Validated run first; a control that kept the focus goes on editing
		private void EditorLeave(object sender, EventArgs e) => BeginInvoke((Action)(() =>
		{
			if (editing != null && editing.Cell.Editor.Control == sender && !((Control)sender).ContainsFocus) EndEditing(false);
		}));

		private void EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				if (e.KeyCode == Keys.Escape) EndEditing(true);
				Focus();
				if (!((Control)sender).ContainsFocus) EndEditing(false);
			}
		}

		/// <summary>Ends the edit in progress: unless cancelled, the editor's value goes through Validating, into the cell, then Validated.</summary>
		public void EndEditing(bool cancel)
		{
			var ctx = editing;
			if (ctx == null) return;
			editing = null;
			var ed = ctx.Cell.Editor;
			if (!cancel)
			{
				object value;
				try { value = ed.GetEditValue(); }
				catch (Exception) { value = ctx.Value; cancel = true; }
				if (!cancel) ed.Commit(ctx, value);
			}
			ed.Control.Visible = false;
			Invalidate();
		}
		#endregion
	}
}
