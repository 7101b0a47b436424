/*
 * MVVM Light message that announces a DiscoveryManagerState together with its sender. The state is
 * set once at construction and is read-only afterwards.
 */
using GalaSoft.MvvmLight.Messaging;

using RalreTra.Common.Managers;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class DiscoveryManagerStateChangedMessage : MessageBase
    {
        public DiscoveryManagerStateChangedMessage(object sender, DiscoveryManagerState discoveryState)
            : base(sender)
        {
            State = discoveryState;
        }

        public DiscoveryManagerState State { get; private set; }
    }
}
