using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SwitchDomain
{
    /// <summary>
    /// Complete example switchlist tree. Contains both network devices as well as categories.
    /// </summary>
	[Serializable, DataContract(IsReference = true), Table("SwitchLists")]
    public sealed class SwitchList : Base.SystemDomain
	{
		#region [ Constructors ]

		/// <summary>
		/// [for manual data object construction]
		/// </summary>
		public SwitchList()
			: base()
		{
            // Lists start empty so callers can add children without a null check; a new switchlist
            // is editable and user-created.
            Categories = new List<Category>();
            AllDevices = new List<Device>();
            Editable = true;
            IsSystemDomain = false;
		}

        /// <summary>
        /// Same as the default constructor, except the caller decides whether users may edit or
        /// delete this list.
        /// </summary>
        public SwitchList(bool editable)
            : base()
        {
            Categories = new List<Category>();
            AllDevices = new List<Device>();
            Editable = editable;
            IsSystemDomain = false;
        }

        /// <summary>
        /// Use this for built-in lists: isSystemDomain marks the list as system-defined rather than
        /// user-created.
        /// </summary>
        public SwitchList(bool editable, bool isSystemDomain)
            : base()
        {
            Categories = new List<Category>();
            AllDevices = new List<Device>();
            Editable = editable;
            IsSystemDomain = isSystemDomain;
        }

		#endregion

        /// <summary>
        /// The (direct) child categories and networkdevices of this switchlist.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        public List<Category> Categories { get; set; }

		/// <summary>
		/// Name of this switchlist.
		/// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        [StringLength(50)]
        public string Name { get; set; }

        /// <summary>
        /// Not a DataMember, so AllDevices is not sent over the service and arrives null after WCF
        /// deserialization unless reassigned.
        /// </summary>
        public List<Device> AllDevices { get; set; }
    }
}
