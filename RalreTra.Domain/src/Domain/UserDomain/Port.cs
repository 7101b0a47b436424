using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// Switch port number a user may change.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("Ports")]
    public class Port : IdentifyableDomain
    {
        [DataMember]
        public int Number { get; set; }
    }
}
