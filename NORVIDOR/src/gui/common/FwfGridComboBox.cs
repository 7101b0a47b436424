using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Cell view of the FWFGrid for cells edited with a combo box: the cell's text with a
    /// drop-down button at its right edge, so the cell looks like the editor it opens.
    /// </summary>
    public class FwfGridComboBox : SourceGrid.Cells.Views.Cell
    {
        public override void DrawCell(Graphics g, Rectangle rc, ICell cell, bool enabled)
        {
            int buttonWidth = System.Math.Min(SystemInformation.VerticalScrollBarWidth, rc.Width);
            base.DrawCell(g, new Rectangle(rc.X, rc.Y, rc.Width - buttonWidth, rc.Height), cell, enabled);
            if (buttonWidth > 0 && rc.Height > 2)
                ControlPaint.DrawComboButton(g, new Rectangle(rc.Right - buttonWidth, rc.Y + 1, buttonWidth, rc.Height - 2),
                    enabled ? ButtonState.Normal : ButtonState.Inactive);
        }
    }
}
