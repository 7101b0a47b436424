/*
 * Empty request for all ports; only the BaseMessage members travel with it.
 */
using System;
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;

namespace RalreTra.Common.Messaging.Users
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class RequestAllPortsMessage : BaseMessage
    {
    }
}
