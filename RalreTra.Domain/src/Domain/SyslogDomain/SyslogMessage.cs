/*
 * One syslog entry, stored in the SyslogMessages table and sent as a data contract. All fields but
 * MessageType are plain strings, including TimeStamp, Facility and Severity. The constructor marks
 * each new entry as Syslog, so it can sit in ILogMessage lists beside other log kinds.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SyslogDomain
{
    /// <summary>
    /// Syslog entry received from a switch.
    /// </summary>
    [Serializable, DataContract(IsReference = true), Table("SyslogMessages")]
    public class SyslogMessage : Base.IdentifyableDomain, ILogMessage
    {
        public SyslogMessage()
        {
            // DataContractSerializer does not run constructors, so a deserialized entry takes
            // MessageType from the data, not from here.
            MessageType = LogMessageType.Syslog;
        }

        [DataMember]
        public string SenderIPAddress { get; set; }

        [DataMember]
        public LogMessageType MessageType { get; set; }

        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Facility { get; set; }

        [DataMember]
        public string Hostname { get; set; }

        [DataMember]
        public string Severity { get; set; }
    }
}
