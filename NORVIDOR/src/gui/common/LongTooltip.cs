using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using System.Windows.Forms;


namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Bearbeitet den Anzeigezeitraum von ToolTips in diesem Fall wird der Anzeigezeitraum auf 20000 verlängert.
    /// </summary>
    public class LongTooltip : ToolTipText
    {
        protected override void ApplyToolTipText(CellContext sender, System.EventArgs e)
        {
            // The delay is set only for cells with a tooltip model; the grid's ToolTip is shared,
            // so the 20000 ms (20 s) delay then applies to all its cells.
            IToolTipText valueModel = (IToolTipText)sender.Cell.Model.FindModel(typeof(IToolTipText));

            if (valueModel != null)
            {
                sender.Grid.ToolTip.AutoPopDelay = 20000;
            }
            base.ApplyToolTipText(sender, e);
        }
    }

}
