using System.Collections.Generic;
using AutoMapper;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The controller settings dialog: one category (and tab of the view) per settings group, each
    /// group a copy of the settings in the application state.
    /// </summary>
    public class ServerSettingsViewModel : ClosableViewModelBase<ServerSettingsViewModel>
    {
        public ServerSettingsViewModel(CommonServicesBundle commonServices) : base(commonServices)
        {
            SettingsCategories = new List<SettingsCategoryModel>
            {
                new SettingsCategoryModel("General", "GeneralTab"),
                new SettingsCategoryModel("Poll", "PollTab"),
                new SettingsCategoryModel("UDP", "UdpTab"),
                new SettingsCategoryModel("E-Mail", "EMailTab"),
                new SettingsCategoryModel("Auto Discovery", "AutoDiscoveryTab"),
                new SettingsCategoryModel("Log Messages", "LogMessagesTab"),
            };
        }

        public List<SettingsCategoryModel> SettingsCategories { get; private set; }

        public GeneralSettingsModel GeneralSettings { get; private set; }
        public PollSettingsModel PollSettings { get; private set; }
        public UdpSettingsModel UdpSettings { get; private set; }
        public EMailSettingsModel EMailSettings { get; private set; }
        public AutoDiscoverySettingsModel AutoDiscoverySettings { get; private set; }
        public LogMessagesSettingsModel LogMessagesSettings { get; private set; }

        public void Prepare()
        {
            GeneralSettings = Mapper.Map<GeneralSettingsModel>(ApplicationState.GeneralSettings);
            PollSettings = Mapper.Map<PollSettingsModel>(ApplicationState.PollSettings);
            UdpSettings = Mapper.Map<UdpSettingsModel>(ApplicationState.UdpSettings);
            EMailSettings = Mapper.Map<EMailSettingsModel>(ApplicationState.EMailSettings);
            AutoDiscoverySettings = Mapper.Map<AutoDiscoverySettingsModel>(ApplicationState.AutoDiscoverySettings);
            LogMessagesSettings = Mapper.Map<LogMessagesSettingsModel>(ApplicationState.LogMessagesSettings);
            RaisePropertyChanged(string.Empty);
        }
    }
}
