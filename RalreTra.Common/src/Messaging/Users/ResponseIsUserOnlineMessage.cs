/*
 * Response that answers an online check with one flag, false by default.
 */
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;

namespace RalreTra.Common.Messaging.Users
{
    public class ResponseIsUserOnlineMessage : BaseMessage
    {
        [DataMember]
        public bool UserIsOnline { get; set; }
    }
}
