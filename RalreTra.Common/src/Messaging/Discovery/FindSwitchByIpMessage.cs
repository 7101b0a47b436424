/*
 * Declares a message carrying an IP address as a string and a message carrying one
 * SwitchlistObject, both serializable by data contract.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestFindSwitchByIpMessage : BaseMessage
    {

        /// <summary>
        /// A plain string, with no format check in this type.
        /// </summary>
        [DataMember]
        public string IpAddress { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseFindSwitchByIpMessage : BaseMessage
    {
        [DataMember]
        public SwitchlistObject Switch { get; set; }
    }
}
