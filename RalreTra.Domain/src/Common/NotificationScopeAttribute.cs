/*
 * Base attribute that records the notification layer of a class and how changes are tracked; the
 * role, port and device editor page attributes derive from it.
 */
using RalreTra.WcfService;
using System;

namespace RalreTra.Domain.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NotificationScopeAttribute : Attribute
    {
        public NotificationLayers Layer { get; private set; }

        public ChangeTrackingBehaviorType Behavior { get; private set; }
        /// <summary>
        /// When only a layer is given, Behavior defaults to Add.
        /// </summary>
        public NotificationScopeAttribute(NotificationLayers layer, ChangeTrackingBehaviorType behavior = ChangeTrackingBehaviorType.Add)
        {
            Behavior = behavior;
            Layer = layer;
        }
    }
}
