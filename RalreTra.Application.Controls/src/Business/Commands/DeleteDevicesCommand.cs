/*
 * Deletes a batch of saved devices. When CallServer is set, the server gets one call with all
 * device ids. Then each device is removed locally through the dispatcher, and the per-device
 * results are summed into the returned count.
 */
using System.Linq;
using RalreTra.Application.Controls.Business.CommandModels;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business.Commands
{
    /// <summary>
    /// Remove already saved devices (in the set db database) from the server db and clientdomain.
    /// </summary>
    internal class DeleteDevicesCommand : DomainCommandBase<DeleteDevicesCommandModel, int>
    {
        readonly IDiscoveryFacade _discoveryService;

        public DeleteDevicesCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService) : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(DeleteDevicesCommandModel model)
        {
            var rowsAffected = 0;

            // An empty batch skips the server call and returns 0.
            if (model.CallServer && model.Entities.Any())
            {
                var deviceIds = model.Entities.Select(d => d.Id).ToArray();
                _discoveryService.DeleteDevices(deviceIds);
            }
            foreach (var device in model.Entities)
            {
                // Each local delete passes false, so the server is not called a second time for
                // each device.
                rowsAffected += Dispatcher.DeleteEntity(device, false);
            }

	        return rowsAffected;
        }
	}
}
