/*
 * Deletes a batch of switches. When CallServer is set, all their Ids go to the server in one call;
 * then each switch is deleted locally through the dispatcher and the per-switch results are
 * summed. Any exception is logged and turns the result into 0.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.Business.Events;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class DeleteSwitchesCommand : DomainCommandBase<DeleteSwitchesCommandModel, int>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteSwitchesCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteSwitchesCommandModel model)
        {
            int count = 0;

            try
            {
                // Make call to web service
                if (model.CallServer)
                {
                    // The server call comes first, so if it throws, no switch is deleted locally.
                    _discoveryService.DeleteSwitches(model.Entities.Select(s => s.Id).ToArray());
                }

                foreach (SwitchlistObject entityInDomain in model.Entities)
                {
                    // Example: three switches whose deletes return 1 each give a result of 3.
                    count += Dispatcher.DeleteEntity<SwitchlistObject>(entityInDomain, false);
                }

                // count holds the number of switches deleted locally.
                return count;
            }
            catch (Exception ex)
            {
                // The count reached before the exception is dropped, and callers see 0 even if
                // some switches were already deleted locally.
                Logger.Error(ex);
                return 0;
            }
        }
        #endregion
    }
}
