using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true , Name = "ValueListRequestOfType{0}" )]
    public class ValueListRequest< T > : BaseRequest
    {
        public ValueListRequest()
        {
        }

        public ValueListRequest( T[] values )
        {
            Values = values;
        }

        [DataMember]
        public T[] Values { get; set; }
    }
}
