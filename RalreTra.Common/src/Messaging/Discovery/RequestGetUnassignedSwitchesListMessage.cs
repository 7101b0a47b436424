/*
 * Declares a data-contract message holding three integer ids for a switch, a category and a user,
 * each zero when left unset.
 */
using RalreTra.Common.Messaging.Base;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Discovery
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class RequestGetUnassignedSwitchesListMessage : BaseMessage
    {
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }
}
