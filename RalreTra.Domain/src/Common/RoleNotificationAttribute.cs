/*
 * Class-level notification attribute that narrows its layer and behavior to the named roles.
 */
using RalreTra.WcfService;
using System;

namespace RalreTra.Domain.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RoleNotificationAttribute : NotificationScopeAttribute
    {
        public string[] Roles { get; private set; }
        /// <summary>
        /// Layer and behavior go to the base; passing no roles yields an empty array.
        /// </summary>
        public RoleNotificationAttribute(NotificationLayers layer, ChangeTrackingBehaviorType behavior, params string[] roles)
            : base(layer, behavior)
        {
            Roles = roles;
        }
    }
}
