using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// Page of the device editor a user may change; Code names the page ("VLANSetup", "Agent" ...).
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("DeviceEditorPages")]
    public class DeviceEditorPage : IdentifyableDomain
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
