/*
 * Holds UDP broadcast and request timing plus a retry count as a data contract, without checks or
 * Clone.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class UdpSettings
    {
        /// <summary>
        /// The retry count is the fourth argument but is assigned third. udpTimeout (third) and
        /// udpOperationTimeout (fifth) are both TimeSpan, so swapping them compiles silently.
        /// </summary>
        public UdpSettings(TimeSpan broadcastInterval, TimeSpan udpRequestsInterval, TimeSpan udpTimeout, uint udpRetriesCount, TimeSpan udpOperationTimeout)
        {
            BroadcastInterval = broadcastInterval;
            UDPRequestsInterval = udpRequestsInterval;
            UDPRetriesCount = udpRetriesCount;
            UDPTimeout = udpTimeout;
            UDPOperationTimeout = udpOperationTimeout;
        }

        public UdpSettings()
        {
        }

        [DataMember]
        public TimeSpan BroadcastInterval { get; set; }

        [DataMember]
        public uint UDPRetriesCount { get; set; }

        [DataMember]
        public TimeSpan UDPRequestsInterval { get; set; }

        [DataMember]
        public TimeSpan UDPTimeout { get; set; }

        [DataMember]
        public TimeSpan UDPOperationTimeout { get; set; }
    }
}
