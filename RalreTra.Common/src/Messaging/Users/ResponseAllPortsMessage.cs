/*
 * Response carrying all ports as a List of Port. The list is not created by default, so it stays
 * null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Common.Messaging.Users
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class ResponseAllPortsMessage : BaseMessage
    {
        [DataMember]
        public List<Port> Ports { get; set; }
    }
}
