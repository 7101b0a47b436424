using Telerik.WinControls.UI;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Column of the device grid that shows the progress of a firmware update or file transfer
    /// of each device, as the status text the running job writes into the bound field.
    /// </summary>
    public class ProgressBarColumn : GridViewDataColumn
    {
    }
}
