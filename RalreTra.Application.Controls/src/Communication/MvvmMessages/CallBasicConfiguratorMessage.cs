/*
 * MVVM Light message that carries a MAC address string with its sender, stored as given.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class CallBasicConfiguratorMessage:MessageBase
    {
        public CallBasicConfiguratorMessage(object sender, string macAddress) : base(sender)
        {
            MacAddress = macAddress;
        }

        public string MacAddress { get; private set; }
    }
}
