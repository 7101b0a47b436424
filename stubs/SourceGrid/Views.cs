// Stand-in for SourceGrid/DevAge (cell views and drawing enums): only what NORVIDOR calls, painted with GDI+.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace DevAge.Drawing
{
	public enum ContentAlignment
	{
		TopLeft = 1, TopCenter = 2, TopRight = 4, MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
		BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
	}

	public enum HeaderSortStyle { None, Ascending, Descending }
}

namespace SourceGrid.Cells.Views
{
	public interface IView : ICloneable
	{
		Color BackColor { get; set; }
		Color ForeColor { get; set; }
		ContentAlignment TextAlignment { get; set; }
		void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled);
	}

	/// <summary>Fills the cell with BackColor and writes its text in ForeColor with TextAlignment.</summary>
	public class Cell : IView
	{
		public static readonly Cell Default = new Cell();
		public Color BackColor { get; set; } = SystemColors.Window;
		public Color ForeColor { get; set; } = SystemColors.WindowText;
		public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
		public Font Font { get; set; }
		public virtual object Clone() => MemberwiseClone();

		public virtual void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled)
		{
			using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, rc);
			DrawText(g, rc, cell.DisplayText, enabled);
			// The border is always a thin ControlLight line drawn by the view itself, and it
			// cannot be configured. SourceGrid views take their border from a Border property,
			// which this stub does not have.
			ControlPaint.DrawBorder(g, new Rectangle(rc.X - 1, rc.Y - 1, rc.Width + 1, rc.Height + 1), SystemColors.ControlLight, ButtonBorderStyle.Solid);
		}

		protected void DrawText(Graphics g, Rectangle rc, string text, bool enabled)
		{
			var a = (int)TextAlignment;
			var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine |
				((a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left) |
				(a < 16 ? TextFormatFlags.Top : a >= 256 ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
			rc.Inflate(-2, 0);
			TextRenderer.DrawText(g, text, Font ?? Control.DefaultFont, rc, enabled ? ForeColor : SystemColors.GrayText, flags);
		}
	}

	/// <summary>Draws a check box glyph (the cell's bool value) before the cell's caption.</summary>
	public class CheckBox : Cell
	{
		public static new readonly CheckBox Default = new CheckBox();
		public override void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled)
		{
			using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, rc);
			int s = Math.Min(13, rc.Height - 2);
			var text = cell.DisplayText;
			int x = text.Length == 0 && (TextAlignment == ContentAlignment.MiddleCenter) ? rc.X + (rc.Width - s) / 2 : rc.X + 3;
			ControlPaint.DrawCheckBox(g, x, rc.Y + (rc.Height - s) / 2, s, s,
				(cell.Value is bool v && v ? ButtonState.Checked : ButtonState.Normal) | (enabled && (cell.Editor == null || cell.Editor.EnableEdit) ? 0 : ButtonState.Inactive));
			DrawText(g, new Rectangle(x + s + 2, rc.Y, Math.Max(0, rc.Right - x - s - 2), rc.Height), text, enabled);
			ControlPaint.DrawBorder(g, new Rectangle(rc.X - 1, rc.Y - 1, rc.Width + 1, rc.Height + 1), SystemColors.ControlLight, ButtonBorderStyle.Solid);
		}
	}

	/// <summary>Draws the cell as a push button with its text centred.</summary>
	public class Button : Cell
	{
		public static new readonly Button Default = new Button();
		public Button() { BackColor = SystemColors.Control; ForeColor = SystemColors.ControlText; TextAlignment = ContentAlignment.MiddleCenter; }
		public override void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled)
		{
			using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, rc);
			ControlPaint.DrawBorder3D(g, rc, Border3DStyle.Raised);
			DrawText(g, rc, cell.DisplayText, enabled);
		}
	}

	/// <summary>Draws a column header: raised, with a sort arrow when its column is sorted.</summary>
	public class ColumnHeader : Button
	{
		public static new readonly ColumnHeader Default = new ColumnHeader();
		public ColumnHeader() { TextAlignment = ContentAlignment.MiddleLeft; }
		public override void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled)
		{
			base.DrawCell(g, rc, cell, enabled);
			var sort = (cell as Cells.ColumnHeader)?.SortStyle ?? DevAge.Drawing.HeaderSortStyle.None;
			if (sort == DevAge.Drawing.HeaderSortStyle.None || rc.Width < 20) return;
			int x = rc.Right - 12, y = rc.Y + rc.Height / 2;
			var pts = sort == DevAge.Drawing.HeaderSortStyle.Ascending
				? new[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 3) }
				: new[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 3) };
			g.FillPolygon(SystemBrushes.ControlDark, pts);
		}
	}
}
