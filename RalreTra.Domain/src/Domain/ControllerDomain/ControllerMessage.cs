/*
 * Persisted controller log entry in the ControllerMessages table, carrying the ILogMessage fields
 * with a fixed sender label.
 */
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.ControllerDomain
{
    [Serializable, DataContract(IsReference = true), Table("ControllerMessages")]
    public class ControllerMessage : Base.IdentifyableDomain, ILogMessage
	{
		#region [ Constructors ]

		/// <summary>
		/// With no argument, the type defaults to ControllerSettingsChanged, the same value the log
		/// view names ControllerInformation.
		/// </summary>
		public ControllerMessage()
		{
            MessageType = LogMessageType.ControllerSettingsChanged;
            // Both constructors store the text "Controller" here instead of an IP address.
            SenderIPAddress = "Controller";
		}

        public ControllerMessage(LogMessageType messageType)
        {
            MessageType = messageType;
            SenderIPAddress = "Controller";
        }

		#endregion

        [DataMember]
        public string SenderIPAddress { get; set; }

        [DataMember]
        public LogMessageType MessageType { get; set; }

        /// <summary>
        /// TimeStamp is a plain string, not a DateTime, so its format depends on whoever sets it.
        /// </summary>
        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
