/*
 * Internal MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    internal class SwitchListChangedMessage : MessageBase
    {
        public SwitchListChangedMessage(object sender) : base(sender)
        {

        }
    }
}
