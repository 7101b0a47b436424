/*
 * Declares four data-contract discovery messages: one pairs an enable flag with a network
 * interface, and the other three each carry a list of SwitchlistObject.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Controller.Classes;
using RalreTra.Domain.Domain.SwitchDomain;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Discovery
{
    /// <summary>
    /// IsReference lets the serializer write an instance of this type once and refer to it by id
    /// after that.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSetLayer2DiscoveryStateMessage : BaseMessage
    {
        [DataMember]
        public bool EnableDiscovery { get; set; }

        [DataMember]
        public NetworkDevice InterfaceToListen { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSwitchListMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchlistObject> Switches { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseAddSwitchListToDbMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchlistObject> NewSwitches { get; set; }
    }

    /// <summary>
    /// Same shape as ResponseAddSwitchListToDbMessage, down to the NewSwitches name, so only the
    /// type tells the two apart.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseGetAllDbSwitchesMessage : BaseMessage
    {
        [DataMember]
        public List<SwitchlistObject> NewSwitches { get; set; }
    }
}
