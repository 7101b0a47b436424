/*
 * MVVM Light message that reports whether log message listening is now enabled; the flag is fixed
 * at construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class LogMessagesListeningStateChangedMessage : MessageBase
    {
        public LogMessagesListeningStateChangedMessage(object sender, bool isLogMessagesListeningEnabled)
            : base(sender)
        {
            IsLogMessagesListeningEnabled = isLogMessagesListeningEnabled;
        }

        public bool IsLogMessagesListeningEnabled { get; private set; }
    }
}
