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
        Deleted // [MARKED FOR] DELETION, can be reverted to 'Unchanged' state when deletion is interrupted before saving it back to database
    }
}
