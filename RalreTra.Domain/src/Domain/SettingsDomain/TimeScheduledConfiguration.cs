/*
 * Settings record that ties an IP address to a configuration file for the window from
 * StartDateTime to EndDateTime, persisted in TimeScheduledConfigurations with the audit fields
 * from ModifyableDomain.
 */
using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SettingsDomain
{
    [Serializable, DataContract(IsReference = true), Table("TimeScheduledConfigurations")]
    public class TimeScheduledConfiguration : ModifyableDomain
	{
		#region [ Constructors ]

        public TimeScheduledConfiguration()
        {
        }
		#endregion

        /// <summary>
        /// Limited to 50 characters by StringLength.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        [StringLength(50)]
        public string IPAddress { get; set; }

        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        [StringLength(100)]
        public string ConfigFileName { get; set; }

        /// <summary>
        /// Nothing in this class requires StartDateTime to come before EndDateTime.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        [Display(ResourceType = typeof(RalreTra.Domain.Resources.DbResources))]
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Returns the IP address, so an instance with no address set gives null.
        /// </summary>
        public override string ToString()
        {
            return IPAddress;
        }
    }
}
