/*
 * Plain payload listing changed SwitchlistObject entries together with the kind of change.
 */
using System.Collections.Generic;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class SwitchChangedMessage
    {
        public enum ChangeTypes
        {
            /// <summary>
            /// Default when no change type is given.
            /// </summary>
            Undefined,
            Added,
            Deleted,
            Updated
        }

        public SwitchChangedMessage(IList<SwitchlistObject> changedSwitches = null, ChangeTypes changeType = ChangeTypes.Undefined)
        {
            // A null list becomes an empty one, so a message built with defaults never starts with
            // a null list.
            ChangedSwitches = changedSwitches ?? new List<SwitchlistObject>();
            ChangeType = changeType;
        }

        public ChangeTypes ChangeType { get; private set; }

        public IList<SwitchlistObject> ChangedSwitches { get; set; }

    }
}
