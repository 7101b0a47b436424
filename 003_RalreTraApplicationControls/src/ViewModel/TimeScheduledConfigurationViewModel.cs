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
    /// The configurations the controller writes to devices at a scheduled time.
    /// </summary>
    public class TimeScheduledConfigurationViewModel : ClosableViewModelBase<TimeScheduledConfigurationViewModel>
    {
        private readonly ISettingsFacade _settingsFacade;
        private ObservableCollection<TimeScheduledConfigurationModel> _configurations;

        public TimeScheduledConfigurationViewModel(ISettingsFacade settingsFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _settingsFacade = settingsFacade;
        }

        public ObservableCollection<TimeScheduledConfigurationModel> Configurations
        {
            get { return _configurations; }
            set { Set(() => Configurations, ref _configurations, value); }
        }

        public void Prepare()
        {
            var response = _settingsFacade.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage());
            Configurations = new ObservableCollection<TimeScheduledConfigurationModel>(
                Mapper.Map<List<TimeScheduledConfigurationModel>>(response == null ? null : response.TimeScheduledConfigurations) ?? new List<TimeScheduledConfigurationModel>());
        }
    }
}
