/*
 * Declares a data-contract message carrying an array of strings; an unset array travels as null,
 * not as an empty array.
 */
using RalreTra.Common.Messaging.Base;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Files
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ResponseGetConfigFilesOnServerMessage : BaseMessage
    {
        [DataMember]
        public string[] ConfigFilesOnServer { get; set; }

    }
}
