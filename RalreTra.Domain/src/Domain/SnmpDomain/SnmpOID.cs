/*
 * Tree node of SNMP object identifiers stored in SnmpOIDs; each node points to its Parent through
 * ParentId and holds its children in SnmpOIDs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RalreTra.Domain.Domain.SnmpDomain
{
	[Serializable, DataContract(IsReference = true), Table("SnmpOIDs")]
    public class SnmpOID : Base.IdentifyableDomain
	{
		#region [ Constructors ]

		public SnmpOID()
		{
            // Children start as an empty collection, so a new node can take children without a
            // null check.
            SnmpOIDs = new ObservableCollection<SnmpOID>();
		}

		#endregion

        [DataMember]
        public int OID { get; set; }

        /// <summary>
        /// Null ParentId marks a node with no parent.
        /// </summary>
        [DataMember]
        public int? ParentId { get; set; }

        [DataMember]
        public SnmpOID Parent { get; set; }

        [DataMember]
        public ObservableCollection<SnmpOID> SnmpOIDs { get; set; }

        /// <summary>
        /// HasChildren is stored separately and is not derived from SnmpOIDs.
        /// </summary>
        [DataMember]
        public bool HasChildren { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Message { get; set; }
	}
}
