/*
 * Request carrying one value of T. The contract name fills {0} with T's contract name, so
 * ValueRequest<int> becomes ValueRequestOfTypeint.
 */
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true , Name = "ValueRequestOfType{0}" )]
    public class ValueRequest< T > : BaseRequest
    {
        public ValueRequest()
        {
        }

        public ValueRequest( T value )
        {
            Value = value;
        }

        [DataMember]
        public T Value { get; set; }
    }
}
