/*
 * Updates one switch in Domain from the caller's entity, first re-registering it on the server by
 * MAC when CallServer is set. The matching Domain switch keeps its device list, category, status
 * and creation fields, while everything else is overwritten; a Modified event is then sent. It
 * returns 1 when the switch was found and 0 otherwise.
 */
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class UpdateSwitchlistObjectCommand : UpdateEntityCommand<SwitchlistObject>
    {
        private readonly IDiscoveryFacade _discoveryService;

        public UpdateSwitchlistObjectCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService) : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<SwitchlistObject> model)
        {
            var switches = Domain.Switches;

            if (model.CallServer)
            {
                // The server's returned list is ignored; Domain is updated only from model.Entity.
                _discoveryService.AddSwitchListToDbByMAC(new System.Collections.Generic.List<SwitchlistObject> { model.Entity });
            }
            
            // The match is by Id, not by MAC, even though the server call used MAC.
            var switchlistObject = switches.FirstOrDefault(e => e.Id == model.Entity.Id);

            if (switchlistObject != null)
            {
                UpdateValues(model.Entity, switchlistObject);

                Messenger.Send(new DomainChangedEvent<SwitchlistObject>(EntityState.Modified, switchlistObject));

                return 1;
            }

            // An unknown id sends no event, though the server call above has already happened.
            return 0;
        }

        /// <summary>
        /// Maps every property from source onto destination, then restores the saved destination
        /// values, so only the remaining properties change.
        /// </summary>
        private static void UpdateValues(SwitchlistObject source, SwitchlistObject destination)
        {
            // Properties which are not changed by the source will be copied from destination ...
            var dupDestDevices = destination.Devices.ToList();
            var dupDestMaintenanceMode = destination.MaintenanceMode;
            var dupDestCategory = destination.Category;
            var dupDestLastSeen = destination.LastSeen;
            var dupDestCheck = destination.Check;
            var dupDestActionSuccess = destination.ActionSuccess;
            var dupDestFirmwareUpdateStatus = destination.FirmwareUpdateStatus;
            var dupDestFirmwareUpdateRunning = destination.FirmwareUpdateRunning;
            var dupDestDateCreated = destination.DateCreated;
            var dupDestCreatedBy = destination.CreatedBy;


            // AutoMapper overwrites the saved properties as well, so each one must be captured
            // before this line and put back after it.
            AutoMapper.Mapper.Map(source, destination);

            // Devices receives the list copied by ToList, a new List holding the same items, not
            // the original collection instance.
            destination.Devices = dupDestDevices;
            destination.MaintenanceMode = dupDestMaintenanceMode;
            destination.Category = dupDestCategory;
            destination.LastSeen = dupDestLastSeen;
            destination.Check = dupDestCheck;
            destination.ActionSuccess = dupDestActionSuccess;
            destination.FirmwareUpdateStatus = dupDestFirmwareUpdateStatus;
            destination.FirmwareUpdateRunning = dupDestFirmwareUpdateRunning;
            destination.DateCreated = dupDestDateCreated;
            destination.CreatedBy = dupDestCreatedBy;
        }
    }
}
