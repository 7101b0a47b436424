using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true , Name = "ValueListResponseOfType{0}" )]
    public class ValueListResponse< T > : BaseResponse
    {
        public ValueListResponse()
        {
        }

        public ValueListResponse( T[] values )
        {
            Values = values;
        }

        [DataMember]
        public T[] Values { get; set; }
    }
}
