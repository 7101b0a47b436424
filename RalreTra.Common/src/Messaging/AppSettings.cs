/*
 * Holds application-level flags and three schedule times as a data contract that can be sent
 * between processes, plus a Clone that copies it by reflection. Both constructors only assign
 * values and check none of them. Because IsReference is set, the serializer keeps object identity,
 * so one AppSettings referenced twice in a graph is written once and read back as a single
 * instance.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class AppSettings
    {
        /// <summary>
        /// Starts the three schedule times at DateTime.MinValue. The DataContractSerializer does
        /// not run this constructor when it reads a message, so received values come only from the
        /// data.
        /// </summary>
        public AppSettings()
        {
            ScheduledConfigReadDateTime = default( DateTime );
            ScheduledConfigWriteDateTime = default( DateTime );
            ScheduledFirmwareWriteDateTime = default( DateTime );
        }

        public AppSettings( string appVersion, bool zeroTouchConfigurationRunning, bool logMessagesListeningRunning, bool deleteFinishedTimeScheduledConfigs, bool scheduledConfigReadEnabled, bool scheduledConfigWriteEnabled, bool scheduledFirmwareUpdateEnabled, DateTime scheduledConfigReadDateTime, DateTime scheduledConfigWriteDateTime, DateTime scheduledFirmwareWriteDateTime )
        {
            AppVersion = appVersion;
            ZeroTouchConfigurationRunning = zeroTouchConfigurationRunning;
            LogMessagesListeningRunning = logMessagesListeningRunning;
            DeleteFinishedTimeScheduledConfigs = deleteFinishedTimeScheduledConfigs;
            ScheduledConfigReadEnabled = scheduledConfigReadEnabled;
            ScheduledConfigWriteEnabled = scheduledConfigWriteEnabled;
            ScheduledFirmwareUpdateEnabled = scheduledFirmwareUpdateEnabled;
            ScheduledConfigReadDateTime = scheduledConfigReadDateTime;
            ScheduledConfigWriteDateTime = scheduledConfigWriteDateTime;
            ScheduledFirmwareWriteDateTime = scheduledFirmwareWriteDateTime;
        }

        /// <summary>
        /// No Name or Order is set on the members, so each property name is its wire name and
        /// members are written in alphabetical order. Renaming a property therefore changes the
        /// contract.
        /// </summary>
        [DataMember]
        public string AppVersion { get; set; }

        [DataMember]
        public bool ZeroTouchConfigurationRunning { get; set; }

        [DataMember]
        public bool LogMessagesListeningRunning { get; set; }

        [DataMember]
        public bool DeleteFinishedTimeScheduledConfigs { get; set; }


        [DataMember]
        public bool ScheduledConfigReadEnabled { get; set; }

        [DataMember]
        public bool ScheduledConfigWriteEnabled { get; set; }

        [DataMember]
        public bool ScheduledFirmwareUpdateEnabled { get; set; }

        [DataMember]
        public DateTime ScheduledConfigReadDateTime { get; set; }

        [DataMember]
        public DateTime ScheduledConfigWriteDateTime { get; set; }

        [DataMember]
        public DateTime ScheduledFirmwareWriteDateTime { get; set; }

        /// <summary>
        /// Copies each public instance property value by name into a new instance. The values are
        /// strings, bools and DateTimes, so the copy shares nothing mutable. Every public property
        /// needs a public setter, or SetValue throws.
        /// </summary>
        public AppSettings Clone()
        {
            var clone = new AppSettings();

            foreach ( var prop in GetType().GetProperties() )
            {
                clone.GetType().GetProperty( prop.Name ).SetValue( clone , prop.GetValue( this ) );
            }
            return clone;
        }
    }
}
