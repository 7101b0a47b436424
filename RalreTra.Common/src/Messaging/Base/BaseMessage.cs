/*
 * Root of the messages: the constructor stamps Fingerprint from FingerPrint.Instance, and only
 * Fingerprint and UserToken are data members.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Principal;
using RalreTra.Common.Helper;

namespace RalreTra.Common.Messaging.Base
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class BaseMessage : IBaseMessage
    {
        protected BaseMessage()
        {
            Fingerprint = FingerPrint.Instance.CalculatedValue;
        }

        [DataMember]
        public string Fingerprint { get; set; }

        [DataMember]
        public string UserToken { get; set; }

        /// <summary>
        /// SessionState and Principal have no [DataMember], so the data contract serializer leaves
        /// them out.
        /// </summary>
        public UserSessionState SessionState { get; set; }

        public IPrincipal Principal { get; set; }
    }
}
