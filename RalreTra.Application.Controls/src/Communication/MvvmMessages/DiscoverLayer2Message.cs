/*
 * MVVM Light message with no payload beyond its sender.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class DiscoverLayer2Message : MessageBase
    {
        public DiscoverLayer2Message(object sender) : base(sender)
        {
        }
    }
}
