/*
 * MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class IpRangeChangedMessage : MessageBase
    {
        public IpRangeChangedMessage(object sender)
            : base(sender)
        {
        }
    }
}
