/*
 * MVVM Light message carrying an error text that stays settable after construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class ShowServerErrorMessage : MessageBase
    {
        public string NotificationMessage { get; set; }

        public ShowServerErrorMessage(object sender, string notificationMessage)
            : base(sender)
        {
            NotificationMessage = notificationMessage;
        }
    }
}
