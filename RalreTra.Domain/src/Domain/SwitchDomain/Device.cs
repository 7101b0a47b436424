/*
 * Device entity stored in the Devices table that ties a switch id and a switch-list id to their
 * navigation objects and holds its category links as DeviceToCategory rows. IsReference = true
 * makes the data contract serializer keep object references, so the Device and DeviceToCategory
 * back-pointers can be serialized without endless recursion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using RalreTra.Domain.Domain.Base;

namespace RalreTra.Domain.Domain.SwitchDomain
{
    [Serializable]
    [DataContract(IsReference = true)]
    [Table("Devices")]
    public class Device : ModifyableDomain
    {
        /// <summary>
        /// Starts as an empty list so a new Device has no null AssignedToCategories, although the
        /// setter can still replace it with null.
        /// </summary>
        private List<DeviceToCategory> _assignedToCategories = new List<DeviceToCategory>();

        public Device()
        {
        }

        /// <summary>
        /// Sets only the two ids; SwitchlistObject and SwitchList stay null until assigned.
        /// </summary>
        public Device(int switchId, int switchListId)
        {
            SwitchId = switchId;
            SwitchListId = switchListId;
        }

        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int SwitchListId { get; set; }

        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof (Resources.DbResources))]
        public SwitchlistObject SwitchlistObject { get; set; }

        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof (Resources.DbResources))]
        public List<DeviceToCategory> AssignedToCategories
        {
            get { return _assignedToCategories; }
            set { _assignedToCategories = value; }
        }

        [DataMember]
        public SwitchList SwitchList { get; set; }
    }
}
