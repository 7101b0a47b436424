/*
 * Declares a memberless data-contract message, so its type and any BaseMessage content make up all
 * it carries.
 */
using RalreTra.Common.Messaging.Base;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestGetAllDbSwitchesMessage : BaseMessage
    {
    }
}
