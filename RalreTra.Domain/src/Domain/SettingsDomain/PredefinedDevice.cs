/*
 * Settings record that links a MAC address to a configuration file name and is persisted in
 * PredefinedDevices, with the audit fields and change state from ModifyableDomain.
 */
using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SettingsDomain
{
    [Serializable, DataContract(IsReference = true), Table("PredefinedDevices")]
    public class PredefinedDevice : ModifyableDomain
	{
		#region [ Constructors ]

        public PredefinedDevice()
        {
        }
		#endregion

        /// <summary>
        /// StringLength limits the MAC address to 50 characters for validation and column size.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        [StringLength(50)]
        public string MACAddress { get; set; }

        /// <summary>
        /// The file name may be up to 100 characters.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        [StringLength(100)]
        public string ConfigFileName { get; set; }

        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        public bool ExistsInDatabase { get; set; }

        /// <summary>
        /// Returns the MAC address, so an instance with no address set gives null.
        /// </summary>
        public override string ToString()
        {
            return MACAddress;
        }
    }
}
