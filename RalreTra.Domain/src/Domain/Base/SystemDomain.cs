using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.Base
{
    /// <summary>
    /// SwitchList, Users and Roles are all examples of a System domain object.
    /// These are domain objects that can be set Editable or not.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
	public class SystemDomain : ModifyableDomain, ISystemDomain
	{
        /// <summary>
        /// True for built-in objects, false for user-created ones.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DataMember]
        public bool IsSystemDomain { get; set; }

        /// <summary>
        /// True means the user may edit or delete this object.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DataMember]
        public bool Editable { get; set; }
    }
}
