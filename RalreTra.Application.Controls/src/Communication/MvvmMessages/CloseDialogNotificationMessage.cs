/*
 * NotificationMessage subclass that can also hold a dialog Window. The one-argument constructor
 * always passes "Close" as the notification text, while the other two hand the caller's text to
 * the base.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class CloseDialogNotificationMessage : NotificationMessage
    {
        public CloseDialogNotificationMessage(string notification) : base("Close")
        {
            notification = "Close";
        }

        public CloseDialogNotificationMessage(object sender, string notification) : base(sender, notification)
        {
            notification = "Close";
        }

        public CloseDialogNotificationMessage(object sender, object target, string notification) : base(sender, target, notification)
        {
            notification = "Close";
        }

        /// <summary>
        /// No constructor sets it, so it stays null until assigned.
        /// </summary>
        public Window DialogWindow { get; set; }
    }
}
