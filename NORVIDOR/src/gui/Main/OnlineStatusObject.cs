namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Online state of a device of the list; the main window keeps one per device address.
    /// </summary>
    public class OnlineStatusObject
    {
    }
}
