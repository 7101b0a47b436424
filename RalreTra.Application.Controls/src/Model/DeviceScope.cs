namespace RalreTra.Application.Controls.Model
{
    /// <summary>
    /// Defines the device filter options used. 
    /// </summary>
    public enum DeviceScope
    {
        /// <summary>
        /// Display all devices of account regardless of group
        /// </summary>
        AllDevices = 0,
        
        /// <summary>
        /// Display devices outside of any group
        /// </summary>
        UnassignedDevices = -1
    }  
}
