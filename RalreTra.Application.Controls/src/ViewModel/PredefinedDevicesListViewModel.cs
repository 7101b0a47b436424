using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using AutoMapper;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The predefined devices (MAC address and configuration file) the controller knows; the selected
    /// one is added, changed or deleted on the controller.
    /// </summary>
    public class PredefinedDevicesListViewModel : ClosableViewModelBase<PredefinedDevicesListViewModel>
    {
        private readonly ISettingsFacade _settingsFacade;
        private ObservableCollection<PredefinedDeviceModel> _predefinedDevices;
        private PredefinedDeviceModel _selectedDevice;

        public PredefinedDevicesListViewModel(ISettingsFacade settingsFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _settingsFacade = settingsFacade;
        }

        public ObservableCollection<PredefinedDeviceModel> PredefinedDevices
        {
            get { return _predefinedDevices; }
            set { Set(() => PredefinedDevices, ref _predefinedDevices, value); }
        }

        public PredefinedDeviceModel SelectedDevice
        {
            get { return _selectedDevice; }
            set { Set(() => SelectedDevice, ref _selectedDevice, value); }
        }

        /// <summary>
        /// A new row (Id 0), selected for editing; Save sends it to the controller.
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    SelectedDevice = new PredefinedDeviceModel();
                    PredefinedDevices.Add(SelectedDevice);
                });
            }
        }

        /// <summary>
        /// Inserts the row (Id 0) or updates it, then lists the controller's devices again; a row that
        /// fails its validation is not saved.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<PredefinedDeviceModel>(model =>
                {
                    if (SaveRow<PredefinedDevice>(model))
                    {
                        Prepare();
                    }
                }, model => model != null);
            }
        }

        /// <summary>
        /// Deletes the row on the controller (a row not saved yet only leaves the list).
        /// </summary>
        public ICommand DeleteCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<PredefinedDeviceModel>(model =>
                {
                    DeleteRow<PredefinedDevice>(model);
                    Prepare();
                }, model => model != null);
            }
        }

        public void Prepare()
        {
            var response = _settingsFacade.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage());
            PredefinedDevices = new ObservableCollection<PredefinedDeviceModel>(
                Mapper.Map<List<PredefinedDeviceModel>>(response == null ? null : response.PredefinedDevices) ?? new List<PredefinedDeviceModel>());
            // The map sets MACAddress before Id, so its uniqueness was checked as if the device were new.
            foreach (var device in PredefinedDevices)
            {
                device.ValidateAllProperties();
            }
        }
    }
}
