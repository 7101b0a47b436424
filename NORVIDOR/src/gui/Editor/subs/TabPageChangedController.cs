/*
 * Grid-cell controller that forwards each cell value change, after the base handling, to the given
 * tab page's TabPageChanged.
 */
using System;
using SourceGrid.Cells.Controllers;

namespace NORVIDOR.gui.Editor.subs
{
    public class TabPageChangedController : ControllerBase
    {
        private readonly common.MyTabPage _myTabPage;

        public TabPageChangedController(common.MyTabPage tabPage)
        {
            _myTabPage = tabPage;
        }
        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
            _myTabPage.TabPageChanged(sender, e);
        }
    }
}
