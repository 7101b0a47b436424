/*
 * Persisted SNMP trap log entry in SnmpTrapMessages, with the ILogMessage fields plus an Info
 * field.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SnmpDomain
{
    [Serializable, DataContract(IsReference = true), Table("SnmpTrapMessages")]
    public class SnmpTrapMessage : Base.IdentifyableDomain, ILogMessage
	{
		#region [ Constructors ]

		public SnmpTrapMessage()
		{
            // With no argument, the type defaults to SNMPV3, the value the log view also names
            // SnmpInformation.
            MessageType = LogMessageType.SNMPV3;
		}

        /// <summary>
        /// Unlike ControllerMessage, neither constructor sets SenderIPAddress, so it stays null
        /// until assigned.
        /// </summary>
        public SnmpTrapMessage(LogMessageType messageType)
        {
            MessageType = messageType;
        }

		#endregion

        [DataMember]
        public string SenderIPAddress { get; set; }

        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public LogMessageType MessageType { get; set; }

        [DataMember]
        public string Info { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
