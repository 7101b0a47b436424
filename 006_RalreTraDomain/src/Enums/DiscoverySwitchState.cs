namespace RalreTra.Domain.Enums
{
    /// <summary>
    /// Members are numbered from 0 in declaration order; adding one in the middle renumbers those
    /// after it.
    /// </summary>
    public enum DiscoverySwitchState
    {
        NewSwitch,
        AlreadyInDatabase,
        DoubleIP,
        FixedIP
    }
}
