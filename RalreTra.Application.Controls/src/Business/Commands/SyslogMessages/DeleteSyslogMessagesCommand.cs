/*
 * Deletes several syslog messages. With CallServer set, all their Ids go to the server in one
 * call; then each message is deleted locally through the dispatcher, and the per-message results
 * are summed into the return value.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Commands;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Application.Controls.Business.CommandModels.SyslogMessages;

namespace RalreTra.Application.Controls.Business.Commands.SyslogMessages
{
    /// <summary>
    /// Command to be used when several syslog messages are deleted
    /// </summary>
    internal class DeleteSyslogMessagesCommand : DomainCommandBase<DeleteSyslogMessagesCommandModel, int>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteSyslogMessagesCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteSyslogMessagesCommandModel model)
        {
            int count = 0;

            // Delete the messages on the server
            if (model.CallServer)
            {
                // There is no exception handling here, so a failing server call leaves every
                // message in place locally and reaches the caller.
                _discoveryService.DeleteSyslogMessages(model.Entities.Select(s => s.Id).ToArray());
            }

            // An empty Entities list gives 0. When CallServer is set, an empty Id array is still
            // sent.
            foreach (SyslogMessage entityInDomain in model.Entities)
            {
                // Delete message
                count += Dispatcher.DeleteEntity<SyslogMessage>(entityInDomain, false);
            }

            // Example: four messages whose deletes each return 1 give 4.
            return count;
        }
        #endregion
    }
}
