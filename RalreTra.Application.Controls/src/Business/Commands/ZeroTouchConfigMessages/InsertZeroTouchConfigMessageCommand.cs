/*
 * Announces a newly created zero-touch config message by sending an Added event with model.Entity.
 * No server call is made, CallServer is not read and no local collection is changed. A null entity
 * gives 0 with no event; otherwise the result is 1.
 */
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Application.Controls.Business.Commands.ZeroTouchConfigMessages
{
    /// <summary>
    /// Command to be used when new messages are created
    /// </summary>
    internal class InsertZeroTouchConfigMessageCommand : InsertEntityCommand<ZeroTouchConfigMessage>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public InsertZeroTouchConfigMessageCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(InsertEntityCommandModel<ZeroTouchConfigMessage> model)
        {
            // Checked first, so no Added event is ever sent for a null entity.
            if(model.Entity == null)
                return 0;

            // Get the entity
            ZeroTouchConfigMessage messageInDomain = model.Entity;
 
            // Send event to the world
            Messenger.Send<DomainChangedEvent<ZeroTouchConfigMessage>>(
                new DomainChangedEvent<ZeroTouchConfigMessage>(DeviceState.Added, messageInDomain));

            // Returned once the event has been sent; the count is fixed at one entity.
            return 1;
        }
        #endregion
    }
}
