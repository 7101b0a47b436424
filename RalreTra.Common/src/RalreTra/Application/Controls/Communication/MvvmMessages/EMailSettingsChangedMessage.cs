namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    using GalaSoft.MvvmLight.Messaging;

    using RalreTra.Common.Managers;
    using RalreTra.Common.Messaging;

    /// <summary>
    /// MVVM Light message that passes an EMailSettings object, together with its sender, to
    /// registered recipients. The settings are set in the constructor and cannot be replaced later.
    /// </summary>
    public class EMailSettingsChangedMessage : MessageBase
    {
        public EMailSettingsChangedMessage(object sender, EMailSettings emailSettings) : base(sender)
        {
            EMailSettings = emailSettings;
        }

        public EMailSettings EMailSettings { get; private set; }
    }
}
