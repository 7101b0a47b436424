/*
 * Event payload reporting that one or more entities of type T changed, classified by a DeviceState
 * value and optionally tagged with an origin.
 */
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Events
{
    public class DomainChangedEvent<T> where T : class
    {
        /// <summary>
        /// params lets entities be passed one by one; with none given, Entities is an empty array.
        /// </summary>
        public DomainChangedEvent(DeviceState changeType, params T[] entities)
            : this(null, changeType, entities)
        {
        }

        public DomainChangedEvent(object origin, DeviceState changeType, params T[] entities)
        {
            Entities = entities;
            ChangeType = changeType;
            Origin = origin;
        }

        public object Origin { get; private set; }

        public T[] Entities { get; private set; }

        public DeviceState ChangeType { get; private set; }
    }
}
