/*
 * Declares the data carried for switch lists, categories and switch locks. DevicesToCategoryDto
 * and SwitchesToDeviceListDto each pair one id with an int array and are plain data contracts,
 * with no reference tracking and no Serializable attribute. The other types derive from
 * BaseMessage as IsReference data contracts. They carry ids, names or flags, or else lists of
 * SwitchList, UserSwitchLists or SwitchLockView, a User, or one SwitchList. Most ids are plain
 * ints that default to zero, while two are nullable so that they can carry null.
 */
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using System.Collections.Generic;
using System;
using RalreTra.Common.Models;

namespace RalreTra.Common.Messaging.SwitchLists
{
    /// <summary>
    /// Only the two members marked DataMember are sent, and without IsReference each instance is
    /// written out in full wherever it appears.
    /// </summary>
    [DataContract]
    public class DevicesToCategoryDto
    {
        [DataMember]
        public int CategoryId { get; set; }
        [DataMember]
        public int[] DeviceIds { get; set; }

        /// <summary>
        /// Stores the caller's array itself rather than a copy, so later edits to that array show
        /// up in this object.
        /// </summary>
        public DevicesToCategoryDto(int categoryId, int[] deviceIds)
        {
            CategoryId = categoryId;
            DeviceIds = deviceIds;
        }

        /// <summary>
        /// Leaves DeviceIds null; the serializer does not need this constructor, because it does
        /// not run constructors when reading.
        /// </summary>
        public DevicesToCategoryDto()
        {
        }
    }

    [DataContract]
    public class SwitchesToDeviceListDto
    {
        [DataMember]
        public int DeviceListId { get; set; }
        [DataMember]
        public int[] SwitchIds { get; set; }

        /// <summary>
        /// Starts SwitchIds as an empty array for code that builds the object directly;
        /// deserialization bypasses this constructor, so a payload with no SwitchIds still arrives
        /// as null.
        /// </summary>
        public SwitchesToDeviceListDto()
        {
            SwitchIds = new int[] { };
        }

        public SwitchesToDeviceListDto(int deviceListId, int[] switchIds)
        {
            DeviceListId = deviceListId;
            SwitchIds = switchIds;
        }
    }

    /// <summary>
    /// Holds only a switch id and a user id, each zero when left unset.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSwitchIsLockedMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestLockUnlockSwitchMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// One message covers both directions: true means lock and false means unlock, and false is
        /// also the value when unset.
        /// </summary>
        [DataMember]
        public bool Lock { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteSwitchFromUserCategoryMessage : BaseMessage
    {
        /// <summary>
        /// Nullable, so this message can carry no category at all, unlike the plain int SwitchId
        /// below.
        /// </summary>
        [DataMember]
        public int? CategoryId { get; set; }

        [DataMember]
        public int SwitchId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteSwitchMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSwitchListDeleteMessage : BaseMessage
    {
        [DataMember]
        public int SwitchListId { get; set; }
    }

    /// <summary>
    /// Has exactly the same shape as RequestAssignSwitchlistToUserMessage, so only the type tells
    /// unassigning from assigning.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUnassignSwitchlistFromUserMessage : BaseMessage
    {
        [DataMember]
        public List<UserSwitchLists> UserSwitchLists { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAssignSwitchlistToUserMessage : BaseMessage
    {
        [DataMember]
        public List<UserSwitchLists> UserSwitchLists { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAddSwitchlistMessage : BaseMessage
    {
        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUnassignSwitchMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSaveUserSwitchlistMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }

    /// <summary>
    /// Has no members of its own, so the type and any BaseMessage content make up the whole
    /// request.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAllSwitchListsMessage : BaseMessage
    {
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseGetAllSwitchlistsMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchList> SwitchLists { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseSwitchIsLockedMessage : BaseMessage
    {
        [DataMember]
        public User User { get; set; }

        [DataMember]
        public bool IsLocked { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponceGetAllActiveSwitchLocksMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchLockView> SwitchLocks { get; set; }
    }

    /// <summary>
    /// Holds three ids together, for a switch list, a category and a switch, each zero when left
    /// unset.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteSwitchlistMessage : BaseMessage
    {
        [DataMember]
        public int SwitchListId { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public int SwitchId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestRenameSwitchlistMessage : BaseMessage
    {
        /// <summary>
        /// The data member name comes from the property name, so SwitchlistId, with a lowercase l,
        /// is the name that travels; renaming it changes the wire format.
        /// </summary>
        [DataMember]
        public int SwitchlistId { get; set; }

        [DataMember]
        public string NewName { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUserChangeLastSwitchListMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Nullable, so the switch list can be sent as none, while SelectedCategoryId is always an
        /// int.
        /// </summary>
        [DataMember]
        public int? SwitchListId { get; set; }

        [DataMember]
        public int SelectedCategoryId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUserSwitchListsMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAddUserSwitchlistMessage : BaseMessage
    {
        /// <summary>
        /// Carries a whole SwitchList object, not just its id.
        /// </summary>
        [DataMember]
        public SwitchList NewSwitchList { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseUserSwitchListsMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchList> SwitchLists { get; set; }
    }
}
