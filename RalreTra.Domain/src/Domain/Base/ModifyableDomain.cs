/*
 * Abstract base that adds audit fields and a change state to identifiable domain objects, and sets
 * every new instance to the Unchanged state.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.Base
{
    [Serializable, DataContract(IsReference = true)]
    public abstract class ModifyableDomain : IdentifyableDomain, IModifyableDomain
    {
		protected ModifyableDomain()
		{
			// Unchanged is value 1 and Added is 0, the enum default, so without this assignment
			// every new object would read as Added.
			State = DeviceState.Unchanged;
		}

		#region [ IModifyableDomain members ]

        [Display(AutoGenerateField = false)]
        [DataMember]
        public DateTime DateCreated { get; set; }

        [Display(AutoGenerateField = false)]
        [DataMember]
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// NotMapped keeps State out of the database, and with no DataMember it is not carried in
        /// the data contract either.
        /// </summary>
        [NotMapped]
        [Display(AutoGenerateField = false)]
		public DeviceState State { get; set; }

        [Display(AutoGenerateField = false)]
        [DataMember]
        public string CreatedBy { get; set; }

        [Display(AutoGenerateField = false)]
        [DataMember]
        public string ModifiedBy { get; set; }

		#endregion
    }
}
