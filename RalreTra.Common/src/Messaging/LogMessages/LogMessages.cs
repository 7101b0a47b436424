/*
 * Declares log and zero-touch configuration messages of two kinds. ControllerInformationMessage
 * and ZeroTouchConfigDeviceDetectedMessage derive from MVVM Light's MessageBase, take a sender and
 * a payload in their constructor, and expose the payload read-only, with no data contract
 * attributes. The rest derive from BaseMessage and are data contracts: four carry only an integer
 * MessageId, one carries a listening on/off flag, and a memberless request sits beside a response
 * that holds a listening state flag.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Messaging.Base;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.LogMessages
{
    /// <summary>
    /// The base(sender) call stores the sender in MessageBase's Sender property, so a recipient can
    /// tell which object sent the message.
    /// </summary>
    public class ControllerInformationMessage : MessageBase
    {
        public ControllerInformationMessage(object sender, ControllerMessage message)
            : base(sender)
        {
            this.Message = message;
        }

        public ControllerMessage Message { get; private set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteControllerMessageMessage : BaseMessage
    {
        [DataMember]
        public int MessageId { get; set; }
    
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteSnmpTrapMessageMessage : BaseMessage
    {
        [DataMember]
        public int MessageId { get; set; }

    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteSyslogMessageMessage : BaseMessage
    {
        [DataMember]
        public int MessageId { get; set; }

    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestDeleteZeroTouchConfigMessageMessage : BaseMessage
    {
        [DataMember]
        public int MessageId { get; set; }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestSetLogMessagesListeningStateMessage : BaseMessage
    {
        [DataMember]
        public bool EnableLogMessagesListening {get; set;}
    }

    /// <summary>
    /// Built the same way as ControllerInformationMessage, but with a zero-touch configuration
    /// payload.
    /// </summary>
    public class ZeroTouchConfigDeviceDetectedMessage : MessageBase
    {
        public ZeroTouchConfigDeviceDetectedMessage(object sender, ZeroTouchConfigMessage message) : base(sender)
        {
            this.Message = message;
        }

        public ZeroTouchConfigMessage Message { get; private set; }

    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestLogMessagesListeningIsOnMessage : BaseMessage
    {

    }

    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseLogMessagesListeningIsOnMessage : BaseMessage
    {
        [DataMember]
        public bool IsLogMessagesListeningOn {get; set;}
    }


}
