using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.Base
{
    /// <summary>
    /// Base for all entities with an integer key; IsReference keeps shared object references intact
    /// over WCF.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
    public abstract class IdentifyableDomain : IIdentifyableDomain
	{
		#region [ Canonical Properties ]

		/// <summary>
		/// Identifier of this Domain object. Only set this when constructing from 
		/// database records. Otherwise it will be set automatically.
		/// </summary>
		[Key, Display(AutoGenerateField = false)]
        [DataMember]
		public int Id { get; set; }

		#endregion

		#region [ Constructors ]

		/// <summary>
		/// Protected so only derived domain types can be constructed.
		/// </summary>
		protected IdentifyableDomain()
		{
		}

		#endregion
	}
}
