/*
 * A row in the UserSwitchLists table that links one user to one switch list by their ids only.
 */
using RalreTra.Domain.Domain.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.UserDomain
{
    /// <summary>
    /// Assignment of a switchlist to a user.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("UserSwitchLists")]
    public class UserSwitchLists : IdentifyableDomain
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int SwitchListId { get; set; }
    }
}
