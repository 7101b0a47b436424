namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    using GalaSoft.MvvmLight.Messaging;

    using RalreTra.Common.Managers;
    using RalreTra.Common.Messaging;

    /// <summary>
    /// MVVM Light message that hands a changed AutoDiscoverySettings object, together with its
    /// sender, to recipients. The settings reference cannot be replaced after construction.
    /// </summary>
    public class AutoDiscoverySettingsChangedMessage : MessageBase
    {
        public AutoDiscoverySettingsChangedMessage(object sender, AutoDiscoverySettings autoDiscoverySettings) : base(sender)
        {
            AutoDiscoverySettings = autoDiscoverySettings;
        }

        public AutoDiscoverySettings AutoDiscoverySettings { get; private set; }
    }
}
