/*
 * A zero-touch configuration log entry, stored in the ZeroTouchConfigMessages table. It records
 * which device, by MAC address and category, was sent which config file or firmware. It implements
 * ILogMessage like SyslogMessage but has no constructor.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.ZeroTouchConfig
{
    /// <summary>
    /// Log entry of the zero-touch configuration: which device got which file or firmware.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("ZeroTouchConfigMessages")]
    public class ZeroTouchConfigMessage : Base.IdentifyableDomain, ILogMessage
    {
        [DataMember]
        public string SenderIPAddress { get; set; }

        /// <summary>
        /// No constructor sets this, unlike SyslogMessage, so a new entry keeps the enum's zero
        /// value until its creator assigns one.
        /// </summary>
        [DataMember]
        public LogMessageType MessageType { get; set; }

        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public string MACAddress { get; set; }

        [DataMember]
        public string ConfigFileName { get; set; }

        [DataMember]
        public string FirmwareVersion { get; set; }
    }
}
