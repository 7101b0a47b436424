/*
 * Declares a message carrying a list of file names.
 */
using RalreTra.Common.Messaging.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Files
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class DeleteFilesMessage : BaseMessage
    {
        /// <summary>
        /// The data contract serializer does not run constructors when it reads a message, so a
        /// payload without FileNames leaves this list null instead of empty.
        /// </summary>
        public DeleteFilesMessage()
        { this.FileNames = new List<string>(); }
        [DataMember]
        public List<string> FileNames { get; set; }
    }
}
