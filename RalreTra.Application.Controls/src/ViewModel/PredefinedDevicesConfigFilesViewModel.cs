/*
 * Fetches the names of the controller's configuration files through the settings facade when
 * Prepare is called and exposes them as a bindable list; ConfigFiles stays null until then.
 */
using System.Collections.ObjectModel;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Files;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The configuration files the controller holds for predefined devices.
    /// </summary>
    public class PredefinedDevicesConfigFilesViewModel : ClosableViewModelBase<PredefinedDevicesConfigFilesViewModel>
    {
        private readonly ISettingsFacade _settingsFacade;
        private ObservableCollection<string> _configFiles;

        public PredefinedDevicesConfigFilesViewModel(ISettingsFacade settingsFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _settingsFacade = settingsFacade;
        }

        public ObservableCollection<string> ConfigFiles
        {
            get { return _configFiles; }
            set { Set(() => ConfigFiles, ref _configFiles, value); }
        }

        public void Prepare()
        {
            // Each call sends a new request and replaces the whole collection rather than updating
            // it in place.
            var response = _settingsFacade.GetConfigFilesOnServer(new RequestGetConfigFilesOnServerMessage());
            // A null response or file list gives an empty collection, so after Prepare the view
            // always has a list.
            ConfigFiles = new ObservableCollection<string>(response == null || response.ConfigFilesOnServer == null ? new string[0] : response.ConfigFilesOnServer);
        }
    }
}
