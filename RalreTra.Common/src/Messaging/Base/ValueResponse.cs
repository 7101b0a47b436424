/*
 * Response carrying one value of T that derives from BaseMessage directly. ValueResponse<int> is
 * named ValueResponseOfTypeint on the wire.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true , Name = "ValueResponseOfType{0}" )]
    public class ValueResponse< T > : BaseMessage
    {
        public ValueResponse()
        {
        }

        public ValueResponse( T value )
        {
            Value = value;
        }

        [DataMember]
        public T Value { get; set; }
    }
}
