/*
 * Plain payload, not a MessageBase, holding a data context and the dragged item.
 */
namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class GridViewDropMessage
    {
        public object DataContext { get; set; }
        public object DraggedItem { get; set; }
    }
}
