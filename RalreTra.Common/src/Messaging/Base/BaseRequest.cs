/*
 * Marker base for requests that adds nothing to BaseMessage.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class BaseRequest : BaseMessage
    {
    }
}
