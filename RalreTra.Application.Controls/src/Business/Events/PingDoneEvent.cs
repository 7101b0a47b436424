/*
 * Event payload that wraps an array of ChangesPackage objects, kept as given without copying.
 */
using RalreTra.Common.Models;

namespace RalreTra.Application.Controls.Business.Events
{
    public class PingDoneEvent
    {
        public ChangesPackage[] Changes { get; private set; }

        public PingDoneEvent(ChangesPackage[] changes)
        {
            Changes = changes;
        }
    }
}
