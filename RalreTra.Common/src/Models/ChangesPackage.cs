/*
 * Wraps changes to entities as one JSON string, together with the change type and the entity type
 * name, for data-contract serialization. Origin and Key are not data members.
 */
namespace RalreTra.Common.Models
{
    using System.Linq;
    using System.Runtime.Serialization;
    using RalreTra.Domain.Enums;
    using Newtonsoft.Json;

    [DataContract(IsReference = true)]
    public class ChangesPackage
    {
        [DataMember]
        public DeviceState ChangeType { get; set; }

        [DataMember]
        public string JsonChanges { get; set; }

        [DataMember]
        public string EntityTypeName { get; set; }

        public string Origin { get; set; }
        
        public string Key { get; private set; }

        /// <summary>
        /// Key defaults to an empty string.
        /// </summary>
        public ChangesPackage(string origin, DeviceState changeType, params object[] entities) : this(string.Empty , origin, changeType, entities)
        {   
        }

        public ChangesPackage(string changeKey, string origin, DeviceState changeType, params object[] entities)
        {
            Key = changeKey;
            // The type name comes from the first entity only. An empty entities array makes First
            // throw InvalidOperationException.
            EntityTypeName = entities.First().GetType().FullName;
            ChangeType = changeType;
            JsonChanges = JsonConvert.SerializeObject(entities);
        }
    }
}
