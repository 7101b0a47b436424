/*
 * Class-level notification attribute that adds the names of device editor pages to the layer and
 * change-tracking behavior held by its base attribute.
 */
using RalreTra.WcfService;
using System;

namespace RalreTra.Domain.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceEditorPageNotificationAttribute : NotificationScopeAttribute
    {
        public string[] DeviceEditorPages { get; private set; }

        public DeviceEditorPageNotificationAttribute(NotificationLayers layer, ChangeTrackingBehaviorType behavior, params string[] deviceEditorPages)
            : base(layer, behavior)
        {
            // Because of params, listing no page names gives an empty array, not null.
            DeviceEditorPages = deviceEditorPages;
        }
    }
}
