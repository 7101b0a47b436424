namespace RalreTra.Application.Controls.Model
{
    /// <summary>
    /// Defines text on the second button of the question message box
    /// regarding to the next action
    /// </summary>
    public enum AddDeviceQuestionResult
    {
        /// <summary>
        /// Chosen action when a device is added; Cancel stands for no further action.
        /// </summary>
        Update,
        UpdateAndRemove,
        Cancel,

        // The discovery window's name for Update: the device found takes the place of the listed one.
        Replace = Update
    }
}
