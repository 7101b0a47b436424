/*
 * MVVM Light message carrying the name of a deleted file, fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class PredefinedConfigFileDeletedMessage : MessageBase
    {
        public string DeletedFile { get; private set; }

        public PredefinedConfigFileDeletedMessage(object sender, string deletedFile)
            :base(sender)
        {
            DeletedFile = deletedFile;
        }
    }
}
