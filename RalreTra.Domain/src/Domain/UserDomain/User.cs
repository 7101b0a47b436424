/*
 * A user account stored in the Users table and exchanged as a data contract. It holds name and
 * login data, the rights lists (roles, device editor pages, ports), the switch lists assigned to
 * the user, and session state such as the online flag, last login and last ping time. IsReference
 * keeps shared objects in these lists as single references when serialized.
 */
using RalreTra.Domain.Domain.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// User account with its rights: roles, editor pages and ports it may change.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("Users")]
    public class User : SystemDomain
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FingerPrint { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public int? LastSwitchListId { get; set; }

        [DataMember]
        public int? LastSelectedCategoryId { get; set; }

        [DataMember]
        public List<UserSwitchLists> UserSwitchLists { get; set; }

        [DataMember]
        public bool IsOnline { get; set; }

        /// <summary>
        /// Not nullable, so a user who never logged in holds DateTime.MinValue here, while
        /// TimeStampOfLatestSendPing can be null.
        /// </summary>
        [DataMember]
        public DateTime LastLogin { get; set; }

        [DataMember]
        public DateTime? TimeStampOfLatestSendPing { get; set; }

        [DataMember]
        public List<Role> Roles { get; set; }

        [DataMember]
        public List<DeviceEditorPage> DeviceEditorPages { get; set; }

        [DataMember]
        public List<Port> Ports { get; set; }

        [DataMember]
        public List<SwitchDomain.SwitchList> SwitchList { get; set; }

        /// <summary>
        /// NotMapped keeps Token out of the Users table, but DataMember still sends it to clients.
        /// </summary>
        [NotMapped]
        [DataMember]
        public string Token { get; set; }
    }
}
