using System;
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
    /// The configurations the controller writes to devices at a scheduled time; the selected one is
    /// added, changed or deleted on the controller.
    /// </summary>
    public class TimeScheduledConfigurationViewModel : ClosableViewModelBase<TimeScheduledConfigurationViewModel>
    {
        private readonly ISettingsFacade _settingsFacade;
        private ObservableCollection<TimeScheduledConfigurationModel> _configurations;
        private TimeScheduledConfigurationModel _selectedConfiguration;

        public TimeScheduledConfigurationViewModel(ISettingsFacade settingsFacade, CommonServicesBundle commonServices) : base(commonServices)
        {
            _settingsFacade = settingsFacade;
        }

        public ObservableCollection<TimeScheduledConfigurationModel> Configurations
        {
            get { return _configurations; }
            set { Set(() => Configurations, ref _configurations, value); }
        }

        public TimeScheduledConfigurationModel SelectedConfiguration
        {
            get { return _selectedConfiguration; }
            set { Set(() => SelectedConfiguration, ref _selectedConfiguration, value); }
        }

        /// <summary>
        /// A new row (Id 0) from an hour on for an hour, selected for editing; Save sends it to the
        /// controller.
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                return new ExceptionHandlingRelayCommand(() =>
                {
                    var start = DateTime.Now.AddHours(1);
                    SelectedConfiguration = new TimeScheduledConfigurationModel(start, start.AddHours(1));
                    Configurations.Add(SelectedConfiguration);
                });
            }
        }

        /// <summary>
        /// Inserts the row (Id 0) or updates it, then lists the controller's configurations again; a
        /// row that fails its validation is not saved.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<TimeScheduledConfigurationModel>(model =>
                {
                    if (SaveRow<TimeScheduledConfiguration>(model))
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
                return new ExceptionHandlingGenericRelayCommand<TimeScheduledConfigurationModel>(model =>
                {
                    DeleteRow<TimeScheduledConfiguration>(model);
                    Prepare();
                }, model => model != null);
            }
        }

        public void Prepare()
        {
            var response = _settingsFacade.GetTimeScheduledConfigurations(new RequestGetTimeScheduledConfigurationsMessage());
            Configurations = new ObservableCollection<TimeScheduledConfigurationModel>(
                Mapper.Map<List<TimeScheduledConfigurationModel>>(response == null ? null : response.TimeScheduledConfigurations) ?? new List<TimeScheduledConfigurationModel>());
        }
    }
}
