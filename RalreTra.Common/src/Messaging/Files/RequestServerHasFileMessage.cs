/*
 * Declares a data-contract message that carries one file name string and nothing else of its own.
 */
using RalreTra.Common.Messaging.Base;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Files
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestServerHasFileMessage : BaseMessage
    {

        [DataMember]
        public string FileName { get; set; }
    }
}
