/*
 * Holds the UDP timing and retry settings as bindable properties, each validated against a lower
 * and an upper bound whenever it is assigned. Every setter stores the value through the base
 * class's Set and then calls ValidateProperty with the property's name, so validation results are
 * keyed by that string. The bounds and their messages sit in attribute pairs on each property, and
 * the messages give the first as the minimum and the second as the maximum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class UdpSettingsModel : ValidatableBindableBase
    {
        /// <summary>
        /// Backing fields start at TimeSpan.Zero and 0, and nothing validates them until a setter
        /// runs.
        /// </summary>
        private TimeSpan _broadcastInterval;
        private uint _udpRetriesCount;
        private TimeSpan _udpRequestsInterval;
        private TimeSpan _udpTimeout;
        private TimeSpan _udpOperationTimeout;

        /// <summary>
        /// Runs no validation, so the default values stay unchecked until each property is
        /// assigned.
        /// </summary>
        public UdpSettingsModel()
        {
             
        }

        /// <summary>
        /// Going by the messages, the first validator carries the lower bound and the second the
        /// upper; the numbers are handed to the validators as written, and their unit is decided
        /// there.
        /// </summary>
        [Display(Name = "BroadcastInterval", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(0.0, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(2147483647.0, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan BroadcastInterval
        {
            get { return _broadcastInterval; }
            set
            {
                Set(() => BroadcastInterval, ref _broadcastInterval, value);
                // The name string must match the property name exactly; after a rename, errors
                // would be recorded under a stale key.
                ValidateProperty("BroadcastInterval", value);
            }
        }

        /// <summary>
        /// As a uint the count can never drop below the 0 given to the first validator.
        /// </summary>
        [Display(Name = "UDPRetriesCount", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(10, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint UDPRetriesCount
        {
            get { return _udpRetriesCount; }
            set
            {
                Set(() => UDPRetriesCount, ref _udpRetriesCount, value);
                ValidateProperty("UDPRetriesCount", value);
            }
        }

        [Display(Name = "UDPRequestsInterval", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(1, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(3, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan UDPRequestsInterval
        {
            get { return _udpRequestsInterval; }
            set
            {
                Set(() => UDPRequestsInterval, ref _udpRequestsInterval, value);
                ValidateProperty("UDPRequestsInterval", value);
            }
        }

        [Display(Name = "UDPTimeout", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(1, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(10, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan UDPTimeout
        {
            get { return _udpTimeout; }
            set
            {
                Set(() => UDPTimeout, ref _udpTimeout, value);
                ValidateProperty("UDPTimeout", value);
            }
        }

        [Display(Name = "UDPOperationTimeout", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(1, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(30, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan UDPOperationTimeout
        {
            get { return _udpOperationTimeout; }
            set
            {
                Set(() => UDPOperationTimeout, ref _udpOperationTimeout, value);
                // Validation runs on every assignment, even one that passes the value already
                // held, since it is not conditional on Set.
                ValidateProperty("UDPOperationTimeout", value);
            }
        }
    }
}
