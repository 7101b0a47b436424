/*
 * Models one IP address range entered as two text fields. Each field is required, must be an IP
 * address, and is compared against the other, and the messages cap a range at 10000 addresses.
 * Each setter validates its own field and then raises a change for its partner, because each range
 * rule reads the other property. StartIpAddress and EndIpAddress parse the text on every read and
 * fall back to IPAddress.Any when it does not parse.
 */
using System.Net;
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.Model
{
    public class IpAddressRange : ValidatableBindableBase
    {
        #region StartAddress

        private string _startAddress;

        /// <summary>
        /// The string "EndAddress" tells the validator which property to compare against. 10000 is
        /// the range-size limit that the second message reports.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a start IP address.")]
        [IpAddressValidation]
        [LessThanIPValidator("EndAddress", 10000, 
            "Wrong IP range. The entered IP address should be less than {0}.",
            "Wrong IP range. You have selected more then {0} IP addresses for discover.")]
        public string StartAddress
        {
            get { return _startAddress; }
            set
            {
                SetAndValidate(() => StartAddress, ref _startAddress, value);
                // EndAddress's GreaterThanIpValidator compares against StartAddress, so its change
                // is raised here to make bound views re-read it.
                RaisePropertyChanged(() => EndAddress);
            }
        }
        #endregion

        #region EndAddress

        private string _endAddress;

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter an end IP address.")]
        [IpAddressValidation]
        [GreaterThanIpValidator("StartAddress", 10000, 
            "Wrong IP range. The entered IP address should be greater than {0}.",
            "Wrong IP range. You have selected more then {0} IP addresses for discover.")]
        public string EndAddress
        {
            get { return _endAddress; }
            set
            {
                SetAndValidate(() => EndAddress, ref _endAddress, value);
                RaisePropertyChanged(() => StartAddress);
            }
        }

        #endregion

        #region properties

        public IPAddress StartIpAddress
        {
            get
            {
                var ipAddress = IPAddress.Any;
                if (!IPAddress.TryParse(StartAddress, out ipAddress))
                {
                    return IPAddress.Any;
                }
                return ipAddress;
            }
        }

        public IPAddress EndIpAddress
        {
            get
            {
                var ipAddress = IPAddress.Any;
                // Uses the same parsing and the same fallback as StartIpAddress.
                if (!IPAddress.TryParse(EndAddress, out ipAddress))
                {
                    return IPAddress.Any;
                }
                return ipAddress;
            }
        }

        #endregion

        #region constructors

        public IpAddressRange()
        {

        }

        public IpAddressRange(string startAddress, string endAddress)
        {
            // StartAddress is assigned first, so its range check runs while EndAddress is still
            // null. EndAddress's setter afterwards only raises a change for StartAddress.
            StartAddress = startAddress;
            EndAddress = endAddress;
        }

        #endregion
    }
}
