/*
 * Class-level notification attribute that narrows its layer and behavior to a list of port
 * numbers.
 */
using RalreTra.WcfService;
using System;

namespace RalreTra.Domain.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PortNotificationAttribute : NotificationScopeAttribute
    {
        public int[] Ports { get; private set; }
        /// <summary>
        /// Behavior must be passed here, since this constructor gives it no default, unlike the
        /// base.
        /// </summary>
        public PortNotificationAttribute(NotificationLayers layer, ChangeTrackingBehaviorType behavior, params int[] ports)
            : base(layer, behavior)
        {
            Ports = ports;
        }
    }
}
