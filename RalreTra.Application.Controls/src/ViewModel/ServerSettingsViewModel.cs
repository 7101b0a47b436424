using System.Collections.Generic;
using System.Windows.Input;
using AutoMapper;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The controller settings dialog: one category (and tab of the view) per settings group, each
    /// group a copy of the settings in the application state.
    /// </summary>
    public class ServerSettingsViewModel : ClosableViewModelBase<ServerSettingsViewModel>
    {
        private readonly IApplicationStateManager _applicationStateManager;

        public ServerSettingsViewModel(IApplicationStateManager applicationStateManager, CommonServicesBundle commonServices) : base(commonServices)
        {
            _applicationStateManager = applicationStateManager;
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

        /// <summary>
        /// Maps each settings model that passes its own validation back into the application state
        /// (a failing one leaves the state as loaded, so it is not sent), sends the settings and
        /// closes the dialog once the server has stored them.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    MapBack(GeneralSettings, ApplicationState.GeneralSettings);
                    MapBack(PollSettings, ApplicationState.PollSettings);
                    MapBack(UdpSettings, ApplicationState.UdpSettings);
                    MapBack(EMailSettings, ApplicationState.EMailSettings);
                    MapBack(AutoDiscoverySettings, ApplicationState.AutoDiscoverySettings);
                    MapBack(LogMessagesSettings, ApplicationState.LogMessagesSettings);
                    if (_applicationStateManager.SaveSettings())
                    {
                        Cancel();
                    }
                });
            }
        }

        private static void MapBack<TModel, TSettings>(TModel model, TSettings settings) where TModel : ValidatableBindableBase
        {
            // All properties again, as some rules read another property (ValidateEmptyIfEnabled).
            model.ValidateAllProperties();
            if (!model.HasErrors)
            {
                Mapper.Map(model, settings);
            }
        }
    }
}
