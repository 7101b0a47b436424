/*
 * Flat data contract that pairs a user (id, login, full name) with a switch (id, IP and MAC
 * addresses, name, LfdNr, ErzNr), all as plain values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace RalreTra.Common.Models
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class SwitchLockView
    {
        /// <summary>
        /// Display(AutoGenerateField = false) keeps the two ids out of automatically generated UI
        /// fields, while they are still serialized.
        /// </summary>
        [Display( AutoGenerateField = false )]
        [DataMember]
        public int UserId { get; set; }

        [Display( AutoGenerateField = false )]
        [DataMember]
        public int SwitchId { get; set; }

        [DataMember]
        public string UserLogin { get; set; }

        [DataMember]
        public string UserFullName { get; set; }

        [DataMember]
        public string SwitchIpAddress { get; set; }

        [DataMember]
        public string SwitchMacAddress { get; set; }

        [DataMember]
        public string SwitchName { get; set; }

        [DataMember]
        public string LfdNr { get; set; }

        [DataMember]
        public string ErzNr { get; set; }
    }
}
