/*
 * Response carrying the online users as a List of User, which is null until the sender assigns it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Messaging.Users
{
    public class ResponseGetAllOnlineUsersMessage : BaseMessage
    {
        [DataMember]
        public List<User> Users { get; set; }
    }
}
