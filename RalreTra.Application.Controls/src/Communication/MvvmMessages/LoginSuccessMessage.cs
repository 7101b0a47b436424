/*
 * MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class LoginSuccessMessage : MessageBase
    {
        public LoginSuccessMessage(object sender) : base(sender)
        {

        }
    }
}
