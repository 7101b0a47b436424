/*
 * Deletes one syslog message. With CallServer set, the server deletes it by Id; then a Deleted
 * event carrying model.Entity is sent. No local collection is changed here, and the result is
 * always 1.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SyslogDomain;

namespace RalreTra.Application.Controls.Business.Commands.SyslogMessages
{
    /// <summary>
    /// Command to be used when a syslog message is deleted
    /// </summary>
    internal class DeleteSyslogMessageCommand : DeleteEntityCommand<SyslogMessage>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteSyslogMessageCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteEntityCommandModel<SyslogMessage> model)
        {
            // Nothing below changes this, so callers see 1 whether or not the server was called.
            int count = 1;

            // Delete the message on the server
            if (model.CallServer)
            {
                // If this call throws, the event below is not sent.
                _discoveryService.DeleteSyslogMessage(model.Entity.Id);
            }

            // Send event to the world
            Messenger.Send<DomainChangedEvent<SyslogMessage>>(
                new DomainChangedEvent<SyslogMessage>(DeviceState.Deleted, model.Entity));

            return count;
        }
        #endregion
    }
}
