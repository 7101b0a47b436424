/*
 * Internal MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    internal class GridViewDeselectAllItemsMessage : MessageBase
    {
        public GridViewDeselectAllItemsMessage(object sender)
            : base(sender)
        {

        }
    }
}
