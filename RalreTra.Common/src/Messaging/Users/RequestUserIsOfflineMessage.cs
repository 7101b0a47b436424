/*
 * Request carrying a full User object, paired by name with ResponseUserIsOfflineMessage.
 */
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Messaging.Users
{
    public class RequestUserIsOfflineMessage : BaseMessage
    {
        [DataMember]
        public User User { get; set; }
    }
}
