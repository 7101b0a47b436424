/*
 * Deletes one device, optionally on the server first, then from the local domain model. Its
 * category links go through the dispatcher, and the device is taken out of its switch list, the
 * domain's device list and its parent switch's devices before a Deleted event announces it. The
 * result is 1 when the device was found in the domain and 0 when it was not. The server call
 * happens in either case when CallServer is set.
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
    internal class DeleteDeviceCommand : DeleteEntityCommand<Device>
        {
        #region Constructors
        private readonly IDiscoveryFacade _discoveryService;

        public DeleteDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle,

            IDiscoveryFacade discoveryService )
            : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// The device is looked up by Id, so model.Entity may be a different instance from the one
        /// held in Domain.Devices. All later steps, and the event, use the domain instance.
        /// </summary>
        protected override int ExecuteInner(DeleteEntityCommandModel<Device> model)
        {

            // Make call to web service
            if (model.CallServer)
            {
                _discoveryService.DeleteDevice(model.Entity.Id);
            }

            Device inDomainDevice = Domain.Devices.FirstOrDefault(d => d.Id == model.Entity.Id);

            if (inDomainDevice != null)
            {
                if (inDomainDevice.AssignedToCategories != null)
                {
                    // Iterates a copy made by ToList, so the loop keeps working if each delete
                    // changes AssignedToCategories.
                    foreach (DeviceToCategory deviceToCat in inDomainDevice.AssignedToCategories.ToList())
                    {
                        Dispatcher.DeleteEntity<DeviceToCategory>(deviceToCat, false);
                    }
                }

                // Get the switchlist
                SwitchList switchList = Domain.SwitchLists.FirstOrDefault(l => l.Id == inDomainDevice.SwitchListId);

                // A device with no matching switch list, or a list whose AllDevices is null, skips
                // this step.
                if (switchList != null && switchList.AllDevices != null)
                {
                    // To be deleted from list and not Dispacher.Deleted avoids propertychanged event
                    Device deviceInSwitchList = switchList.AllDevices.Find(d => d.Id == inDomainDevice.Id);
                    switchList.AllDevices.Remove(deviceInSwitchList);
                }

                // Remove the device from the domain
                Domain.Devices.Remove(inDomainDevice);

                // Get parent switch
                SwitchlistObject inDomainSwitchlistObject = Domain.Switches.First(s => s.Id == inDomainDevice.SwitchId);

                // Remove the device
                Device deviceInSwitch = inDomainSwitchlistObject.Devices.FirstOrDefault(d => d.Id == inDomainDevice.Id);
                // The parent switch found above by First must be in Domain.Switches. Only the
                // device entry inside its Devices is optional.
                if (deviceInSwitch != null)
                {
                    inDomainSwitchlistObject.Devices.Remove(deviceInSwitch);
                }

                // Send event to the world
                Messenger.Send<DomainChangedEvent<Device>>(
                    new DomainChangedEvent<Device>(DeviceState.Deleted, inDomainDevice));
            }
            else
            {
                return 0;
            }

            return 1;
        }
        #endregion
    }
}
