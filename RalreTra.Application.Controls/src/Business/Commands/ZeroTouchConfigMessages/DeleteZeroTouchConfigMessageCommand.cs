/*
 * Deletes one zero-touch config message. With CallServer set, the server deletes it by Id; then a
 * Deleted event carrying model.Entity is sent. It changes no local collection, and the result is
 * always 1.
 */
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Application.Controls.Business.Commands.ZeroTouchConfigMessages
{
    /// <summary>
    /// Command to be used when a message is deleted
    /// </summary>
    internal class DeleteZeroTouchConfigMessageCommand : DeleteEntityCommand<ZeroTouchConfigMessage>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteZeroTouchConfigMessageCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// model.Entity must be non-null, as its Id and the instance itself feed the server call
        /// and the event.
        /// </summary>
        protected override int ExecuteInner(DeleteEntityCommandModel<ZeroTouchConfigMessage> model)
        {
            // Nothing below changes this, so callers get 1 whether or not the server was called.
            int count = 1;

            // Delete the message on the server
            if (model.CallServer)
            {
                // If this throws, no Deleted event is sent and the exception reaches the caller.
                _discoveryService.DeleteZeroTouchConfigMessage(model.Entity.Id);
            }

            // Send event to the world
            Messenger.Send<DomainChangedEvent<ZeroTouchConfigMessage>>(
                new DomainChangedEvent<ZeroTouchConfigMessage>(DeviceState.Deleted, model.Entity));

            return count;
        }
        #endregion
    }
}
