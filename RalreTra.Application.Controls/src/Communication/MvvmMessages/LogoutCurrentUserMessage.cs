/*
 * MVVM Light message carrying a logout reason string that stays settable and is stored as given.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class LogoutCurrentUserMessage : MessageBase
    {
        public string ReasonLogout { get; set; }

        public LogoutCurrentUserMessage(object sender, string reasonLogout) : base(sender)
        {
            ReasonLogout = reasonLogout;
        }
    }
}
