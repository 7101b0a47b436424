/*
 * Declares a data-contract message carrying one SwitchlistObject; the class name doubles as its
 * data contract name, so renaming the class changes what goes on the wire.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAddSwitchToDbMesage : BaseMessage
    {
        [DataMember]
        public SwitchlistObject NewSwitch { get; set; }
    }
}
