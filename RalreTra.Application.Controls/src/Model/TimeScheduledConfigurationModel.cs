/*
 * Bindable, validated entry for a time-scheduled configuration: an IP address, a configuration
 * file name, a start and end time, and an id. Each setter passes the value to SetAndValidate from
 * ValidatableBindableBase, which checks it against the attributes on that property, and then
 * raises PropertyChanged explicitly. The constructors that take arguments assign through these
 * setters, so the values passed in are validated at construction.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class TimeScheduledConfigurationModel : ValidatableBindableBase
    {
        private string _ipAddress;
        private string _configFileName;
        private DateTime _startDateTime;
        private DateTime _endDateTime;
        private int _id;

        /// <summary>
        /// Leaves every field at its default, null strings and DateTime.MinValue, and runs no
        /// validation until a property is assigned.
        /// </summary>
        public TimeScheduledConfigurationModel()
        {
        }

        /// <summary>
        /// Only the two times are set and validated; IPAddress and ConfigFileName stay null and
        /// unvalidated until assigned.
        /// </summary>
        public TimeScheduledConfigurationModel(DateTime start, DateTime end)
        {
            StartDateTime = start;
            EndDateTime = end;
        }

        public TimeScheduledConfigurationModel(string ipAddress, string configFileName, DateTime start, DateTime end, int id)
        {
            IPAddress = ipAddress;
            ConfigFileName = configFileName;
            StartDateTime = start;
            EndDateTime = end;
            Id = id;
        }

        /// <summary>
        /// Null or empty text fails Required with the given message, and IpAddressValidation
        /// separately checks the format.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter an IP Address.")]
        [IpAddressValidation]
        public string IPAddress
        {
            get { return _ipAddress; }
            set
            {
                SetAndValidate(() => IPAddress, ref _ipAddress, value);
                RaisePropertyChanged(() => IPAddress);
            }
        }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a file name.")]
        public string ConfigFileName
        {
            get { return _configFileName; }
            set
            {
                SetAndValidate(() => ConfigFileName, ref _configFileName, value);
                RaisePropertyChanged(() => ConfigFileName);   
            }
        }

        [DateTimeValidation(true)]
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                SetAndValidate(() => StartDateTime, ref _startDateTime, value);
                RaisePropertyChanged(() => StartDateTime);
            }
        }


        [DateTimeValidation(true)]
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                SetAndValidate(() => EndDateTime, ref _endDateTime, value);
                RaisePropertyChanged(() => EndDateTime);
            }
        }
     
        /// <summary>
        /// Hidden from automatically generated UI fields, yet it still passes through
        /// SetAndValidate like the other properties.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int Id
        {
            get { return _id; }
            set
            {
                SetAndValidate(() => Id, ref _id, value);
                RaisePropertyChanged(() => Id);
            }
        }
    }
}
