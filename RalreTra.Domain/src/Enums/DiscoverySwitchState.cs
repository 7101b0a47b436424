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
        FixedIP,

        // Other names of the same states, as the callers use them.
        New = NewSwitch,
        InDatabase = AlreadyInDatabase,
        Doubled = DoubleIP,
        FixedIPAddress = FixedIP,
        DoubleIPAndNotInDatabase = FixedIP
    }
}
