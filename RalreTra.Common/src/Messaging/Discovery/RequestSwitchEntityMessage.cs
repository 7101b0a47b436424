/*
 * Declares a data-contract message that wraps one SwitchlistObject, which is null if it is never
 * set.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSwitchEntityMessage : BaseMessage
    {
        [DataMember]
        public SwitchlistObject Switch { get; set; }
    }
}
