/*
 * MVVM Light message carrying the name of an added file, fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class PredefinedConfigFilAddedMessage : MessageBase
    {
        public string AddedFile { get; private set; }

        public PredefinedConfigFilAddedMessage(object sender, string addedFile)
            :base(sender)
        {
            AddedFile = addedFile;
        }
    }
}
