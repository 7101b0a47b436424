/*
 * Internal MVVM Light message that carries any number of data objects; with none passed,
 * DataObjects is an empty array.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    internal class CallRebindMessage : MessageBase
    {
        public object[] DataObjects { get; private set; }

        public CallRebindMessage(object sender, params object[] dataObjects)
            : base(sender)
        {
            DataObjects = dataObjects;
        }

    }
}
