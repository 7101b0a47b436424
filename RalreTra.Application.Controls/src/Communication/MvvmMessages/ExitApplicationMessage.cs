/*
 * MVVM Light message with a force flag that defaults to false and stays settable after
 * construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class ExitApplicationMessage : MessageBase
    {
        public bool IsForceExit { get; set; }

        public ExitApplicationMessage(object sender, bool isForceExit = false) : base(sender)
        {
            IsForceExit = isForceExit;
        }
    }
}
