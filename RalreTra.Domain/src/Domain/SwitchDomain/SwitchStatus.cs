/*
 * Serializable snapshot of one switch's monitoring values, keyed by SwitchId: last-seen time,
 * uptime, PoE input, temperature, one statistic counter and a MAC address table. Unlike the
 * entities, it has no base class and no Table attribute.
 */
using System;
using System.Runtime.Serialization;
using RalreTra.Domain.PropertiesCalculators;


namespace RalreTra.Domain.Domain.SwitchDomain
{
    [Serializable, DataContract]
    public class SwitchStatus
    {
        public SwitchStatus()
        {
        }

        public SwitchStatus(int switchId)
        {
            SwitchId = switchId;
        }

        [DataMember]
        public int SwitchId { get; set; }

        /// <summary>
        /// Null until a last-seen time is set.
        /// </summary>
        [DataMember]
        public DateTime? LastSeen { get; set; }

        [DataMember]
        public UInt32 SystemUptime { get; set; }

        [DataMember]
        public int LocalLoggingCount { get; set; }

        [DataMember]
        public UInt32 InputPowerPoE { get; set; }

        [DataMember]
        public UInt16 InputVoltagePoE { get; set; }

        [DataMember]
        public bool InputVoltageStatePoE { get; set; }

        [DataMember]
        public Int16 Temperature { get; set; }

        [DataMember]
        public bool Temperature_State { get; set; }

        [DataMember]
        public string Statistic_counter_description { get; set; }

        [DataMember]
        public UInt32 Statistic_counter_value { get; set; }

        /// <summary>
        /// Backing field for MacAddresses; it may hold null.
        /// </summary>
        private string[][] _macAddresses;
        
        [DataMember]
        public string[][] MacAddresses
        {
            // The getter never returns null: with nothing stored, or after null is set, it returns
            // an empty jagged array, so callers can loop without a check.
            get { return _macAddresses ?? new string[0][]; }
            set { _macAddresses = value; }
        }
    }
}
