/*
 * Plain payload for a drop on a Telerik tree list, holding the dragged item, the event's original
 * source and the DropPosition.
 */
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class TreeListViewDropMessage
    {
        public object DraggedItem { get; set; }
        public object OriginalSource { get; set; }
        public DropPosition DropPosition { get; set; }
    }
}
