using System.Windows.Input;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Helpers.Validation;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// Dialog for adding devices to the database by hand.
    /// </summary>
    public class AddSwitchToDatabaseViewModel : ClosableViewModelBase<AddSwitchToDatabaseViewModel>
    {
        private string _ipAddress;

        public AddSwitchToDatabaseViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
        }

        /// <summary>
        /// The IPv4 or IPv6 address of the device to add.
        /// </summary>
        public string IpAddress
        {
            get { return _ipAddress; }
            set { Set(() => IpAddress, ref _ipAddress, value); }
        }

        /// <summary>
        /// Stores a device of that address in the database and the client domain, not read yet (its
        /// other values are question marks, as the WinForms manual add makes it), then closes the
        /// dialog; a malformed or empty address is refused with a message.
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    var address = IpAddressValidationAttribute.Parse(IpAddress);
                    if (address == null || address.IsEmptyIPAddress())
                    {
                        throw new CommandValidationException(ResourcesMessageBox.mbtErrorIPAddressIsNotValid);
                    }
                    var newSwitch = new SwitchlistObject(address);
                    newSwitch.SetQuestionMarkValues();
                    newSwitch.FilledBy = FilledByValues.ManualAdd;
                    CommandDispatcher.InsertEntity(newSwitch, true);
                    Cancel();
                });
            }
        }
    }
}
