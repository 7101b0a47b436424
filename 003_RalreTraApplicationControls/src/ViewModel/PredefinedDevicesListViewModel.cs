using System.Collections.Generic;
using System.Collections.ObjectModel;
using AutoMapper;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Settings;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The predefined devices (MAC address and configuration file) the controller knows.
    /// </summary>
    public class PredefinedDevicesListViewModel : ClosableViewModelBase<PredefinedDevicesListViewModel>
    {
        private readonly ISettingsFacade _settingsFacade;
        private ObservableCollection<PredefinedDeviceModel> _predefinedDevices;

        public PredefinedDevicesListViewModel(ISettingsFacade settingsFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _settingsFacade = settingsFacade;
        }

        public ObservableCollection<PredefinedDeviceModel> PredefinedDevices
        {
            get { return _predefinedDevices; }
            set { Set(() => PredefinedDevices, ref _predefinedDevices, value); }
        }

        public void Prepare()
        {
            var response = _settingsFacade.GetPredefinedDevices(new RequestGetPredefinedDevicesMessage());
            PredefinedDevices = new ObservableCollection<PredefinedDeviceModel>(
                Mapper.Map<List<PredefinedDeviceModel>>(response == null ? null : response.PredefinedDevices) ?? new List<PredefinedDeviceModel>());
        }
    }
}
