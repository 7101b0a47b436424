/*
 * Join entity stored in the DeviceToCategories table that links one Device to one Category by id
 * and exposes both as navigation properties. Device.AssignedToCategories holds these rows, and
 * IsReference = true keeps that two-way reference serializable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using RalreTra.Domain.Domain.Base;

namespace RalreTra.Domain.Domain.SwitchDomain
{
    [Serializable]
    [DataContract(IsReference = true)]
    [Table("DeviceToCategories")]
    public class DeviceToCategory : ModifyableDomain
    {
        public DeviceToCategory()
        {
        }

        /// <summary>
        /// Sets only the two ids; Category and Device stay null until assigned.
        /// </summary>
        public DeviceToCategory(int deviceId, int categoryId)
        {
            DeviceId = deviceId;
            CategoryId = categoryId;
        }

        [DataMember]
        public int DeviceId { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof (Resources.DbResources))]
        public Category Category { get; set; }

        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof (Resources.DbResources))]
        public Device Device { get; set; }
    }
}
