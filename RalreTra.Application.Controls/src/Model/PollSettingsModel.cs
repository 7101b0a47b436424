/*
 * Holds polling and ping settings (interval, thread count, retry count, wait between retries and
 * ping timeout) as bindable properties that each validate on assignment. Every setter first stores
 * the value through the base class's Set, then passes it to ValidateProperty under the property's
 * name, where the paired lower- and upper-bound attributes decide whether it is accepted. TimeSpan
 * bounds are handed to their attributes as doubles, and the messages format a bound as hours,
 * minutes and seconds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class PollSettingsModel : ValidatableBindableBase
    {
        #region Private Members

        private TimeSpan _pollInterval;
        private uint _pollThreadsCount;
        private uint _pingRetries;
        private TimeSpan _sleepBetweenRetries;
        private TimeSpan _pingTimeout;

        #endregion

        #region Contructor

        public PollSettingsModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Going by their messages, in each pair the LessThan attribute carries the lower bound and
        /// the GreaterThan attribute carries the upper one; here the lower bound is 0.
        /// </summary>
        [Display(Name = "PollInterval", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(0d, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(4294967295d, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan PollInterval
        {
            get
            {
                return _pollInterval;
            }
            set
            {
                Set(() => PollInterval, ref _pollInterval, value);
                ValidateProperty("PollInterval", value);
            }
        }

        /// <summary>
        /// A uint cannot be negative, so for this property only the upper bound can reject input:
        /// 16 passes, and 17 fails with "...less than or equal to 16."
        /// </summary>
        [Display(Name = "PollThreadsCount", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(16, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint PollThreadsCount
        {
            get
            {
                return _pollThreadsCount;
            }
            set
            {
                Set(() => PollThreadsCount, ref _pollThreadsCount, value);
                ValidateProperty("PollThreadsCount", value);
            }
        }

        /// <summary>
        /// Retries are bounded the same way with 10 as the upper limit, so 11 would fail.
        /// </summary>
        [Display(Name = "PingRetries", ResourceType = typeof(DbResources))]
        [LessThanValueValidator(0, "Wrong value. The entered value should be greater than or equal to {0}.")]
        [GreaterThanValueValidator(10, "Wrong value. The entered value should be less than or equal to {0}.")]
        public uint PingRetries
        {
            get
            {
                return _pingRetries;
            }
            set
            {
                Set(() => PingRetries, ref _pingRetries, value);
                ValidateProperty("PingRetries", value);
            }
        }

        /// <summary>
        /// The accepted span lies between the bounds 1 and 3, in whatever unit the TimeSpan
        /// validators apply to these doubles.
        /// </summary>
        [Display(Name = "SleepBetweenRetries", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(1d, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(3d, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan SleepBetweenRetries
        {
            get
            {
                return _sleepBetweenRetries;
            }
            set
            {
                Set(() => SleepBetweenRetries, ref _sleepBetweenRetries, value);
                ValidateProperty("SleepBetweenRetries", value);
            }
        }

        /// <summary>
        /// The bounds are 1 and 10, in the same unit as SleepBetweenRetries.
        /// </summary>
        [Display(Name = "PingTimeout", ResourceType = typeof(DbResources))]
        [LessThanTimeSpanValidator(1d, "Wrong value. The entered value should be greater than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        [GreaterThanTimeSpanValidator(10d, "Wrong value. The entered value should be less than or equal to {0:hh}h:{1:mm}min:{2:ss}s.")]
        public TimeSpan PingTimeout
        {
            get
            {
                return _pingTimeout;
            }
            set
            {
                Set(() => PingTimeout, ref _pingTimeout, value);
                ValidateProperty("PingTimeout", value);
            }
        }

        #endregion
    }
}
