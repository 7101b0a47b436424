using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// Lock a user holds on a switch.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("SwitchLocks")]
    public class SwitchLock : IdentifyableDomain
    {
    }
}
