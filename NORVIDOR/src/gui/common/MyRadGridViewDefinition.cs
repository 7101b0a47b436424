/*
 * Builds each table view element with a MyRadGridViewRowLayout in place of the default row layout,
 * so rows use its sizing.
 */
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.common
{
    public class MyRadGridViewDefinition : TableViewDefinition
    {
        public override IRowView CreateViewUIElement(GridViewInfo viewInfo)
        {
            GridTableElement element = new GridTableElement();
            element.ViewElement.RowLayout = new MyRadGridViewRowLayout();
            return element;
        }
    }
}
