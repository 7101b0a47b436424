using System.Runtime.Serialization;

namespace RalreTra.Domain.Enums
{
    /// <summary>
    /// Enumeration of several possible device states that will be checked on the client application
    /// </summary>
    [DataContract]
    public enum DeviceState
    {
        /// <summary>
        /// Explicit 0 makes Added the default value of an unset DeviceState.
        /// </summary>
        [EnumMember]
        Added = 0, // Added new item to datamodel
        [EnumMember]
        Unchanged, // Device is equal to device in database
        [EnumMember]
        Modified, // Device has changed
        [EnumMember]
        Deleted, // [MARKED FOR] DELETION, can be reverted to 'Unchanged' state when deletion is interrupted before saving it back to database

        // Other names of the same states, as the callers use them (no EnumMember: the wire keeps the names above).
        Add = Added, ADDED = Added, New = Added, Created = Added, HasBeenSet = Added,
        Existing = Unchanged,
        Update = Modified, Updated = Modified, UPDATED = Modified, Changed = Modified, Moved = Modified,
        Remove = Deleted, REMOVED = Deleted, DELETED = Deleted, HasBeenDeleted = Deleted
    }
}
