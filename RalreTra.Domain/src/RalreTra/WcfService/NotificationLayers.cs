/*
 * Notification scopes; Role, DeviceEditorPage and Port match the attributes that carry lists.
 */
namespace RalreTra.WcfService
{
    public enum NotificationLayers
    {
        Private,
        Role,
        Online,
        DeviceEditorPage,
        Port
    }
}
