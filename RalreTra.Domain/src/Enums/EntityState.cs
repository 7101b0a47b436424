namespace RalreTra.Domain.Enums
{
    /// <summary>
    /// Older names of the DeviceState values that the insert and update commands pass on.
    /// </summary>
    public static class EntityState
    {
        public const DeviceState Add = DeviceState.Added;
        public const DeviceState Modified = DeviceState.Modified;
    }
}
