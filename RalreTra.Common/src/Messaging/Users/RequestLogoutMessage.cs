/*
 * Logout request with the same members as RequestLoginMessage, under its own contract name.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Users
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class RequestLogoutMessage : RequestLoginMessage
    {
    }
}
