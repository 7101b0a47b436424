using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// Role of a user; Code is what the rights checks compare ("admin").
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("Roles")]
    public class Role : SystemDomain
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
