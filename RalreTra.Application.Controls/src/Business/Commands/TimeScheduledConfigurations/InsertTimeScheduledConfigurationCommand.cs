/*
 * Saves a new time-scheduled configuration to the server when CallServer is set, wrapping the
 * entity in a save request. It changes no local collection and sends no event. A null entity gives
 * 0 before anything is done; otherwise the result is 1.
 */
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.Commands.TimeScheduledConfigurations
{
    /// <summary>
    /// Command to be used when new scheduled configurations are created and saved to the server
    /// </summary>
    internal class InsertTimeScheduledConfigurationCommand : InsertEntityCommand<TimeScheduledConfiguration>
    {
        #region Constructors
        private readonly ISettingsFacade _settingsSerivce;

        public InsertTimeScheduledConfigurationCommand(CommonCommandInjectionBundle commanInjectionBundle,
             ISettingsFacade settingsSerivce)
            : base(commanInjectionBundle)
        {
             _settingsSerivce = settingsSerivce;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(InsertEntityCommandModel<TimeScheduledConfiguration> model)
        {
            // Checked before CallServer, so a null entity never reaches the settings service.
            if(model.Entity == null)
                return 0;

            if (model.CallServer)
            {
                // Nothing from this call is read, so the result is 1 whether or not the server was
                // called.
                _settingsSerivce.SaveTimeScheduledConfiguration(new RequestSaveTimeScheduledConfigurationMessage
                {
                    TimeScheduledConfiguration = model.Entity
                });
            }

            return 1;
        }
        #endregion
    }
}
