/*
 * MVVM Light message that reports whether autodiscovery is now enabled; the flag is fixed at
 * construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class AutodiscoveryStateChangedMessage:MessageBase
    {
        public AutodiscoveryStateChangedMessage(object sender, bool isAutodiscoveryEnabled) : base(sender)
        {
            IsAutodiscoveryEnabled = isAutodiscoveryEnabled;
        }

        public bool IsAutodiscoveryEnabled { get;  private set; }
    }
}
