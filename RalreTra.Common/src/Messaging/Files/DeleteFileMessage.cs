/*
 * Declares a data-contract message that names one file by a string, with no path or existence
 * check in this type.
 */
using RalreTra.Common.Messaging.Base;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Files
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class DeleteFileMessage : BaseMessage
    {
        [DataMember]
        public string FileName { get; set; }
    }
}
