namespace RalreTra.Domain.Common
{
    /// <summary>
    /// Add starts at 1, so a default (zero) value of this enum matches none of the members.
    /// </summary>
    public enum ChangeTrackingBehaviorType
    {
        //(default) Inform client application if a record is added, otherwise do not inform client application.
        Add = 1,

        // Inform client application if a record is added or deleted, otherwise do not inform client application.
        Combine,

        // Always inform client application (return complete collection)
        Replace
    }
}
