/*
 * MVVM Light message that carries a sender and a file name for auto discovery file deletion. Both
 * values are fixed at construction.
 */
namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    using GalaSoft.MvvmLight.Messaging;

    using RalreTra.Common.Managers;

    public class AutoDiscoveryDeleteFileMessage : MessageBase
    {
        public AutoDiscoveryDeleteFileMessage(object sender, string fileName) : base(sender)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
