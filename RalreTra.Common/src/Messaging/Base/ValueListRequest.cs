using System;
using System.Runtime.Serialization;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Common.Messaging.Base
{
    // The log messages an object list carries (GetAllLogMessages, DeleteLogMessages): the contracts
    // name them as [ServiceKnownType], which Mono's serializer does not read.
    [KnownType(typeof(SyslogMessage)), KnownType(typeof(SnmpTrapMessage)), KnownType(typeof(ZeroTouchConfigMessage)), KnownType(typeof(ControllerMessage))]
    [Serializable]
    [DataContract( IsReference = true , Name = "ValueListRequestOfType{0}" )]
    public class ValueListRequest< T > : BaseRequest
    {
        public ValueListRequest()
        {
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to that array show in
        /// Values.
        /// </summary>
        public ValueListRequest( T[] values )
        {
            Values = values;
        }

        /// <summary>
        /// The {0} in the contract name takes T's contract name, so ValueListRequest&lt;int&gt;
        /// travels as ValueListRequestOfTypeint.
        /// </summary>
        [DataMember]
        public T[] Values { get; set; }
    }
}
