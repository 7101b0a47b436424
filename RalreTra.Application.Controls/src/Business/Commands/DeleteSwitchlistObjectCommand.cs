/*
 * Deletes one switch, optionally on the server first, then locally. Every domain device whose
 * SwitchId matches is deleted through the dispatcher, the switch leaves Domain.Switches and a
 * Deleted event carrying model.Entity is sent. The result is 1 even when the switch is not found
 * in the domain.
 */
using System.Collections.Generic;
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
    internal class DeleteSwitchlistObjectCommand : DeleteEntityCommand<SwitchlistObject>
    {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteSwitchlistObjectCommand(CommonCommandInjectionBundle commanInjectionBundle,
            IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
             _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(DeleteEntityCommandModel<SwitchlistObject> model)
        {
            // Make call to web service
            if (model.CallServer)
            {
                _discoveryService.DeleteSwitch(model.Entity.Id);
            }

            SwitchlistObject inDomain = Domain.Switches.FirstOrDefault(e => e.Id == model.Entity.Id);

            if (inDomain != null)
            {
                // ToList snapshots the matching devices, so Domain.Devices can shrink while the
                // loop runs.
                foreach (Device deviceToBeDeleted in Domain.Devices.Where(d => d.SwitchId == inDomain.Id).ToList())
                {
                    Dispatcher.DeleteEntity<Device>(deviceToBeDeleted, false);
                }

                // Devices are deleted while the switch is still in Domain.Switches. A device
                // delete that looks up its parent switch there, as DeleteDeviceCommand does with
                // First, would still find it.
                Domain.Switches.Remove(inDomain);

                // Send event to the world
                Messenger.Send<DomainChangedEvent<SwitchlistObject>>(
                    new DomainChangedEvent<SwitchlistObject>(DeviceState.Deleted, model.Entity));
            }

            return 1;
        }
        #endregion
    }
}
