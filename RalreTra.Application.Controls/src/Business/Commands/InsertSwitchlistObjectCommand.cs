/*
 * Adds one switch to Domain, optionally registering it on the server through AddSwitchToDb. The
 * server's NewSwitch values are copied onto the caller's entity, but the server object is what
 * Domain stores.
 */
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class InsertSwitchlistObjectCommand : InsertEntityCommand<SwitchlistObject>
    {
        private readonly IDiscoveryFacade _discoveryService;

        public InsertSwitchlistObjectCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService) : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(InsertEntityCommandModel<SwitchlistObject> model)
        {
            var newSwitch = model.Entity;

            if (model.CallServer)
            {
                var responseAddSwitchToDbMessage = _discoveryService.AddSwitchToDb(new RequestSwitchEntityMessage { Switch = newSwitch });

                newSwitch = responseAddSwitchToDbMessage.NewSwitch;

                AutoMapper.Mapper.Map(newSwitch, model.Entity);
            }
            else
            {
                newSwitch = model.Entity;
            }

            // A switch whose id is already in Domain is not flagged, added or announced, though
            // the method still returns 1.
            if (Domain.Switches.All(x => x.Id != newSwitch.Id))
            {
                // IsNew is set only on switches that actually enter Domain.
                newSwitch.IsNew = true;

                Domain.Switches.Add(newSwitch);

                Messenger.Send(new DomainChangedEvent<SwitchlistObject>(EntityState.Add, newSwitch));
            }

            return 1;
        }
    }
}
