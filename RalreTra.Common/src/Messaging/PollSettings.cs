/*
 * Holds the polling and ping timing values as a data contract, with no Clone and no checks.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class PollSettings
    {
        public PollSettings()
        {
        }

        /// <summary>
        /// Argument order differs from property order, and the timeout argument fills PingTimeout.
        /// For example, new PollSettings(3, 1s, 2s, 60s, 4) gives PingRetries 3,
        /// SleepBetweenRetries 1s, PingTimeout 2s, PollInterval 60s and PollThreadsCount 4.
        /// </summary>
        public PollSettings( uint pingRetries ,
                             TimeSpan sleepBetweenRetries , TimeSpan timeout, TimeSpan pollInterval, uint pollThreadsCount )
        {
            PingRetries = pingRetries;
            SleepBetweenRetries = sleepBetweenRetries;
            PingTimeout = timeout;
            PollInterval = pollInterval;
            PollThreadsCount = pollThreadsCount;
        }

        [DataMember]
        public TimeSpan PollInterval { get; set; }

        [DataMember]
        public uint PollThreadsCount { get; set; }

        [DataMember]
        public uint PingRetries { get; set; }

        [DataMember]
        public TimeSpan SleepBetweenRetries { get; set; }

        [DataMember]
        public TimeSpan PingTimeout { get; set; }
    }
}
