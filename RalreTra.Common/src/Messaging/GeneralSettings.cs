/*
 * Groups server-wide options as a data contract. These are client timing values, the IP version,
 * the database and file paths, the scheduled device import (time, repeat hours, source file,
 * category level, target list, delete flag and two separator characters), an offline switch
 * timeout, the time-scheduled configuration flag and switch credentials. Unlike most of the other
 * settings classes, it has no Clone, so copying one needs another route.
 */
using System;
using System.Runtime.Serialization;
using RalreTra.Controller.Enums;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class GeneralSettings
    {
        public GeneralSettings()
        {
        }

        /// <summary>
        /// Takes eighteen positional arguments and assigns each one to its namesake without checks.
        /// Many share a type, so swapping categorySeparator and fileValueSeparator (both char), or
        /// databasePath and filePath, compiles silently.
        /// </summary>
        public GeneralSettings( TimeSpan clientKnownSwitchesAutodiscoveryInterval,
                        TimeSpan clientUserSessionTimeout, Internet_Protocol_Version_Values internetProtocolVersion,
                        string databasePath,
                        string filePath, bool enableScheduledImport, TimeSpan timeToImport,
                        uint repeatImportEveryXHours, string importDevicesFile, uint categoryLevel,
                        int targetDeviceListId, bool deleteNotExisting, char categorySeparator, char fileValueSeparator ,
                        uint offlineSwitchTimeout ,
            bool enableTimeScheduledConfiguration , string switchUsername , string switchPassword )
        {
            ClientKnownSwitchesAutodiscoveryInterval = clientKnownSwitchesAutodiscoveryInterval;
            ClientUserSessionTimeout = clientUserSessionTimeout;
            InternetProtocolVersion = internetProtocolVersion;
            DatabasePath = databasePath;
            FilePath = filePath;
            EnableScheduledImport = enableScheduledImport;
            TimeToImport = timeToImport;
            RepeatImportEveryXHours = repeatImportEveryXHours;
            ImportDevicesFile = importDevicesFile;
            CategoryLevel = categoryLevel;
            TargetDeviceListId = targetDeviceListId;
            DeleteNotExisting = deleteNotExisting;
            CategorySeparator = categorySeparator;
            FileValueSeparator = fileValueSeparator;
            OfflineSwitchTimeout = offlineSwitchTimeout;
            EnableTimeScheduledConfiguration = enableTimeScheduledConfiguration;
            SwitchUsername = switchUsername;
            SwitchPassword = switchPassword;
        }

        // server
        [DataMember]
        public TimeSpan ClientKnownSwitchesAutodiscoveryInterval { get; set; }

        [DataMember]
        public TimeSpan ClientUserSessionTimeout { get; set; }

        /// <summary>
        /// An enum data member, so both ends must share the same Internet_Protocol_Version_Values
        /// definition.
        /// </summary>
        [DataMember]
        public Internet_Protocol_Version_Values InternetProtocolVersion { get; set; }

        [DataMember]
        public string DatabasePath { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        // Scheduled import
        [DataMember]
        public bool EnableScheduledImport { get; set; }

        [DataMember]
        public TimeSpan TimeToImport { get; set; }

        [DataMember]
        public uint RepeatImportEveryXHours { get; set; }

        [DataMember]
        public string ImportDevicesFile { get; set; }

        [DataMember]
        public uint CategoryLevel { get; set; }

        /// <summary>
        /// TargetDeviceListId is a signed int while the other import counts are uint, so a negative
        /// id can be carried.
        /// </summary>
        [DataMember]
        public int TargetDeviceListId { get; set; }

        [DataMember]
        public bool DeleteNotExisting { get; set; }

        [DataMember]
        public char CategorySeparator { get; set; }

        [DataMember]
        public char FileValueSeparator { get; set; }


        [DataMember]
        public uint OfflineSwitchTimeout { get; set; }

        // Zero Touch Configuration Time schedules
        [DataMember]
        public bool EnableTimeScheduledConfiguration { get; set; }

        // Switch Credentials
        [DataMember]
        public string SwitchUsername { get; set; }

        /// <summary>
        /// SwitchPassword is a plain string data member and is serialized along with the other
        /// settings.
        /// </summary>
        [DataMember]
        public string SwitchPassword { get; set; }
    }
}
