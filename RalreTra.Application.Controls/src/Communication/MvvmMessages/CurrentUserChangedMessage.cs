/*
 * MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class CurrentUserChangedMessage : MessageBase
    {
        public CurrentUserChangedMessage(object sender) : base(sender)
        {
        }
    }
}
