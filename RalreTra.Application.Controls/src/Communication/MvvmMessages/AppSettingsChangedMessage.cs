/*
 * MVVM Light message that carries an AppSettings object along with its sender; the settings are
 * set once in the constructor.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class AppSettingsChangedMessage : MessageBase
    {
        public AppSettingsChangedMessage(object sender, AppSettings appSettings)
            : base(sender)
        {
            AppSettings = appSettings;
        }

        public AppSettings AppSettings { get; private set; }
    }
}
