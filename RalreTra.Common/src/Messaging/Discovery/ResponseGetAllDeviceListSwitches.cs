/*
 * Declares a data-contract message holding a list of SwitchlistObject; the list is never created
 * here, so it stays null unless a sender assigns one.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseGetAllDeviceListSwitches : BaseMessage
    {
        [DataMember]
        public List<SwitchlistObject> SwitchesInDeviceList { get; set; }
    }
}
