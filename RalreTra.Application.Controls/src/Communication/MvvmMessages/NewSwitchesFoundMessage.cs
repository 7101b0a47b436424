/*
 * MVVM Light message listing switches that were found; params lets callers pass them one by one.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class NewSwitchesFoundMessage : MessageBase
    {
        public IEnumerable<SwitchlistObject> FoundSwitches { get; private set; }

        public NewSwitchesFoundMessage(object sender, params SwitchlistObject[] foundSwitches)
            : base(sender)
        {
            // The array is kept without copying and exposed as IEnumerable; with no arguments it
            // is empty.
            FoundSwitches = foundSwitches;
        }
    }
}
