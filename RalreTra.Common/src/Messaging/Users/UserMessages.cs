/*
 * Declares data-contract messages about users, roles, login and sessions, all deriving from
 * BaseMessage with reference tracking. Requests carry ids, a username with a password, or whole
 * User objects. Responses carry a User, lists of User or Role, a new user id, or boolean outcomes.
 * Every member is a plain auto-property, so empty, null or zero values pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Messaging.Users
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseUserMessage : BaseMessage
    {
        [DataMember]
        public User User { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUserIsOnlineMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAddUserMessage : BaseMessage
    {
        [DataMember]
        public User NewUser { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAllRolesMessage : BaseMessage
    {
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAllUsersMessage : BaseMessage
    {
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteUserMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestLoginMessage : BaseMessage
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Sent beside the credentials and false unless set; ResponseUserIsOnlineMessage has a
        /// SessionOvertaken flag of its own.
        /// </summary>
        [DataMember]
        public bool OvertakeSession { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUniqueUsernameConfirmationMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string Username { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestUpdateUserMessage : BaseMessage
    {
        /// <summary>
        /// The new password is a member of its own, beside the User object rather than inside it,
        /// and it can be left null.
        /// </summary>
        [DataMember]
        public User UpdatedUser { get; set; }
        [DataMember]
        public string NewPassword { get; set; }
    }

    /// <summary>
    /// Returns only the id of the added user, not the User object.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAddUserMessage : BaseMessage
    {
        [DataMember]
        public int NewUserId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAllRolesMessage : BaseMessage
    {
        [DataMember]
        public List<Role> Roles { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAllUsersMessage : BaseMessage
    {
        [DataMember]
        public List<User> Users { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseUserIsOnlineMessage : BaseMessage
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public bool SessionOvertaken { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseLoginMessage : BaseMessage
    {
        /// <summary>
        /// LoginUser, Granted and Error are set independently of one another, so nothing in this
        /// type keeps them consistent.
        /// </summary>
        [DataMember]
        public User LoginUser { get; set; }

        [DataMember]
        public bool Granted { get; set; }

        [DataMember]
        public string Error { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseUniqueUsernameConfirmationMessage : BaseMessage
    {
        /// <summary>
        /// A single flag that is false when left unset, which a receiver cannot tell apart from
        /// "not unique".
        /// </summary>
        [DataMember]
        public bool UsernameIsUnique { get; set; }
    }
}
