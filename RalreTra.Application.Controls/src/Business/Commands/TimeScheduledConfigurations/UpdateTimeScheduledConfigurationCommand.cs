/*
 * Saves a changed time-scheduled configuration to the server, when CallServer is set, through the
 * same save request that inserts use. It makes no local change and sends no event, and the result
 * is 0 in every case.
 */
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.Commands.TimeScheduledConfigurations
{
    /// <summary>
    /// Command to be used when scheduled configurations are changed and saved to the server
    /// </summary>
    internal class UpdateTimeScheduledConfigurationCommand : UpdateEntityCommand<TimeScheduledConfiguration>
    {
        #region Constructors
        private readonly ISettingsFacade _settingsSerivce;

        public UpdateTimeScheduledConfigurationCommand(CommonCommandInjectionBundle commanInjectionBundle,
             ISettingsFacade settingsSerivce)
            : base(commanInjectionBundle)
        {
             _settingsSerivce = settingsSerivce;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(UpdateEntityCommandModel<TimeScheduledConfiguration> model)
        {
            if (model.CallServer)
            {
                    // model.Entity is passed without a null check, so a null entity reaches the
                    // service inside the request.
                    _settingsSerivce.SaveTimeScheduledConfiguration(new RequestSaveTimeScheduledConfigurationMessage 
                    {
                        TimeScheduledConfiguration = model.Entity
                    }
                ); 
            }

            // This is 0 even after a server save, so callers get no count of updated items from
            // this command.
            return 0;
        }
        #endregion
    }
}
