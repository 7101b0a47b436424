/*
 * Carries the automatic-discovery options as a data contract. It holds flags for basic
 * configuration, firmware update and default-config copying, firmware and default configuration
 * file names for F40, F46 and F47, retry and task counts, and a downgrade flag. Values pass
 * through unchecked, and Clone gives an independent instance by reflection.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class AutoDiscoverySettings
    {
        public AutoDiscoverySettings()
        {
        }

        /// <summary>
        /// Assigns each argument to its namesake. The six file names are positional strings of the
        /// same type, so swapping two of them still compiles.
        /// </summary>
        public AutoDiscoverySettings( bool setBasicConfig , bool updateFirmware , string firmwareFilef40 ,
                                      string firmwareFilef46 , string firmwareFilef47 , bool copyDefaultConfig ,
                                      string defaultConfigFileF40 ,
                                      string defaultConfigFileF46 , string defaultConfigFileF47 ,
                                      uint numberOfRetries , uint numberOfTasks , bool allowFirmwareDowngrade )
        {
            SetBasicConfig = setBasicConfig;
            UpdateFirmware = updateFirmware;
            FirmwareFileF40 = firmwareFilef40;
            FirmwareFileF46 = firmwareFilef46;
            FirmwareFileF47 = firmwareFilef47;
            CopyDefaultConfig = copyDefaultConfig;
            DefaultConfigFileF40 = defaultConfigFileF40;
            DefaultConfigFileF46 = defaultConfigFileF46;
            DefaultConfigFileF47 = defaultConfigFileF47;
            NumberOfRetries = numberOfRetries;
            NumberOfTasks = numberOfTasks;
            AllowFirmwareDowngrade = allowFirmwareDowngrade;
        }

        [DataMember]
        public bool SetBasicConfig { get; set; }

        [DataMember]
        public bool UpdateFirmware { get; set; }

        [DataMember]
        public string FirmwareFileF40 { get; set; }

        [DataMember]
        public string FirmwareFileF46 { get; set; }

        [DataMember]
        public string FirmwareFileF47 { get; set; }

        [DataMember]
        public bool CopyDefaultConfig { get; set; }

        [DataMember]
        public string DefaultConfigFileF40 { get; set; }

        [DataMember]
        public string DefaultConfigFileF46 { get; set; }

        [DataMember]
        public string DefaultConfigFileF47 { get; set; }

        /// <summary>
        /// NumberOfRetries and NumberOfTasks are uint, so zero is the lowest value a sender can
        /// supply.
        /// </summary>
        [DataMember]
        public uint NumberOfRetries { get; set; }

        [DataMember]
        public uint NumberOfTasks { get; set; }


        [DataMember]
        public bool AllowFirmwareDowngrade { get; set; }


        /// <summary>
        /// Copies each public property by name. They are all strings, bools or uints, so the clone
        /// shares no mutable state with the source.
        /// </summary>
        public AutoDiscoverySettings Clone()
        {
            var clone = new AutoDiscoverySettings();

            foreach ( var prop in GetType().GetProperties() )
            {
                clone.GetType().GetProperty( prop.Name ).SetValue( clone , prop.GetValue( this ) );
            }
            return clone;
        }
    }
}
