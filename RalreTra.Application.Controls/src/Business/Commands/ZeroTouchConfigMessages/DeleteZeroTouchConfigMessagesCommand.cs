/*
 * Deletes several zero-touch config messages. With CallServer set, all their Ids go to the server
 * in one batch call; then each message is deleted locally through the dispatcher, and the
 * per-message results are summed.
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
using RalreTra.Domain.Domain.ZeroTouchConfig;
using RalreTra.Application.Controls.Business.CommandModels.ZeroTouchConfigMessages;

namespace RalreTra.Application.Controls.Business.Commands.ZeroTouchConfigMessages
{
    /// <summary>
    /// Command to be used when several messages are deleted
    /// </summary>
    internal class DeleteZeroTouchConfigMessagesCommand : DomainCommandBase<DeleteZeroTouchConfigMessagesCommandModel, int>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteZeroTouchConfigMessagesCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteZeroTouchConfigMessagesCommandModel model)
        {
            int count = 0;

            // Delete the messages on the server
            if (model.CallServer)
            {
                // Runs before any local delete and has no exception handling, so a failing call
                // leaves all messages in place locally.
                _discoveryService.DeleteZeroTouchConfigMessages(model.Entities.Select(s => s.Id).ToArray());
            }

            // Example: three messages whose deletes return 1, 1 and 0 give a result of 2.
            foreach (ZeroTouchConfigMessage entityInDomain in model.Entities)
            {
                // Delete message
                count += Dispatcher.DeleteEntity<ZeroTouchConfigMessage>(entityInDomain, false);
            }

            // With an empty Entities list, the result is 0.
            return count;
        }
        #endregion
    }
}
