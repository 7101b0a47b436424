/*
 * Plain payload that hands over the selected LogMessageModel, fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Model;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class SelectedLogMessageChangedMessage
    {
        public LogMessageModel SelectedLogMessageModel { get; private set; }

        public SelectedLogMessageChangedMessage(LogMessageModel logMessageModel)
        {
            SelectedLogMessageModel = logMessageModel;
        }
    }
}
