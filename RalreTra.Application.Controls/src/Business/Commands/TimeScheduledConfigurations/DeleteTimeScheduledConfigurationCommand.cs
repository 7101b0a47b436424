/*
 * Deletes a time-scheduled configuration on the server only, by sending a request message that
 * wraps the whole entity. No local domain change or event happens here. The result is 0 on success
 * or when the server is not called, and -1 when the settings service reports failure.
 */
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Application.Controls.Business.CommandModels.TimeScheduledConfigurations;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.Commands.TimeScheduledConfigurations
{
    /// <summary>
    /// Command to be used when a scheduled configuration is deleted on the server
    /// </summary>
    internal class DeleteTimeScheduledConfigurationCommand : DeleteEntityCommand<TimeScheduledConfiguration>
    {
        #region Constructors
        private readonly ISettingsFacade _settingsService;

        public DeleteTimeScheduledConfigurationCommand(CommonCommandInjectionBundle commanInjectionBundle,
            ISettingsFacade settingsService)
            : base(commanInjectionBundle)
        {
            _settingsService = settingsService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteEntityCommandModel<TimeScheduledConfiguration> model)
        {
            // Starts at 0, so with CallServer false the command reports 0 without doing anything.
            int count = 0;

            if (model.CallServer)
            {
                if (!_settingsService.DeleteTimeScheduledConfiguration(new RequestDeleteTimeScheduledConfigurationMessage 
                { 
                    TimeScheduledConfiguration=model.Entity
                }))
                {
                    // -1 sets a failure apart from both a successful delete and a skipped server
                    // call, which both give 0.
                    count = -1;
                }
            }

            return count;
        }

        #endregion
    }
}
