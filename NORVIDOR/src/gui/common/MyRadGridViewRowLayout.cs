/*
 * Makes grid rows fill the visible width: MeasureRow stores a desired size no narrower than the
 * available width, and ArrangeCell reads it to stretch one column's cell to that width, so
 * measuring must come first.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.common
{
    public class MyRadGridViewRowLayout : TableViewRowLayout
    {
        private SizeF desiredSize;

        public override SizeF DesiredSize
        {
            get
            {
                return desiredSize;
            }
        }

        public override SizeF MeasureRow(SizeF availableSize)
        {
            SizeF size = base.MeasureRow(availableSize);
            // An infinite available width keeps the base size; otherwise, for example, a base
            // width of 300 with 500 available becomes 500.
            if (!float.IsPositiveInfinity(availableSize.Width))
            {
                if (size.Width < availableSize.Width)
                    size.Width = availableSize.Width;
            }
            desiredSize = size;
            return size;
        }

        public override RectangleF ArrangeCell(RectangleF clientRect, GridCellElement cell)
        {
            RectangleF cellRect = base.ArrangeCell(clientRect, cell);

            if (cell != null &&
                cell.ColumnInfo != null &&
                cell.ColumnInfo.Index == this.ScrollableColumns.Count - 1)
            {
                // A cell ending at 420 with a desired width of 500 gains 80; wider cells are left
                // unchanged.
                if (cellRect.Right <= this.DesiredSize.Width)
                    cellRect.Width += this.DesiredSize.Width - cellRect.Right;
            }
            return cellRect;
        }
    }
}
