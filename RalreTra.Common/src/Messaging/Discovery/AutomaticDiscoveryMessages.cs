/*
 * Defines two serializable automatic discovery messages: one carries an on/off flag, the other
 * adds no data members.
 */
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSetAutomaticDiscoveryStateMessage : BaseMessage
    {

        /// <summary>
        /// Sent as a data member; when left unset it goes out as false, the bool default.
        /// </summary>
        [DataMember]
        public bool EnableAutomaticDiscovery { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestAutomaticDiscoveryIsOnMessage : BaseMessage
    {
        public RequestAutomaticDiscoveryIsOnMessage()
        {
        }
    }
}
