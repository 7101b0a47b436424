/*
 * Declares a memberless data-contract message, so its type and any BaseMessage content make up the
 * whole request.
 */
using RalreTra.Common.Messaging.Base;
using System.Runtime.Serialization;
using System;

namespace RalreTra.Common.Messaging.Files
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestGetConfigFilesOnServerMessage : BaseMessage
    {
    }

}
