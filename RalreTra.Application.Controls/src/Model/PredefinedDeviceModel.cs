/*
 * Represents one predefined device entry (a MAC address, a config file name, a database-presence
 * flag and an id) and validates every property assignment. Each setter calls the base class's
 * SetAndValidate and then raises PropertyChanged for the same property. The three-argument
 * constructor assigns through the properties, so its values are validated while the object is
 * built.
 */
using System.ComponentModel.DataAnnotations;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Resources;

namespace RalreTra.Application.Controls.Model
{
    public class PredefinedDeviceModel : ValidatableBindableBase
    {
        private string _macAddress;
        private string _configFileName;
        private bool _existsInDatabase;
        private int _id;
        public PredefinedDeviceModel() { }

        public PredefinedDeviceModel(string macAddress, string configFileName, int id)
        {
            MACAddress = macAddress;
            ConfigFileName = configFileName;
            // Id is assigned last, so when MACAddress is validated above, the "Id" property named
            // in its MACAddressValidation attribute still holds 0.
            Id = id;
        }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a MAC Address.")]        
        [MACAddressValidation("Id", true, ErrorMessage = "This MAC Address is already existing.")]
        public string MACAddress
        {
            get { return _macAddress; }
            set
            {
                SetAndValidate(() => MACAddress, ref _macAddress, value);
                RaisePropertyChanged(() => MACAddress);
            }
        }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a file name.")]
        [FileValidation]        
        public string ConfigFileName
        {
            get { return _configFileName; }
            set
            {
                SetAndValidate(() => ConfigFileName, ref _configFileName, value);
                RaisePropertyChanged(() => ConfigFileName);
            }
        }

        public bool ExistsInDatabase
        {
            get { return _existsInDatabase; }
            set
            {
                SetAndValidate(() => ExistsInDatabase, ref _existsInDatabase, value);
                RaisePropertyChanged(() => ExistsInDatabase);
            }
        }

        /// <summary>
        /// AutoGenerateField = false tells DataAnnotations-aware UI not to generate a field for the
        /// id.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int Id
        {
            get { return _id; }
            set { SetAndValidate(() => Id, ref _id, value); RaisePropertyChanged(() => Id); }
        }
    }
}
