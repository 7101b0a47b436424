/*
 * Adds a switch list to Domain, optionally creating it on the server by name first and copying the
 * server's values onto the caller's entity. Domain receives the server object, and an Add event is
 * sent only when its id is new.
 */
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class InsertSwitchListCommand : InsertEntityCommand<SwitchList>
    {
        private readonly ISwitchListFacade _switchListService;

        public InsertSwitchListCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService) : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(InsertEntityCommandModel<SwitchList> model)
        {
            SwitchList newSwitchList;

            if (model.CallServer)
            {
                newSwitchList = _switchListService.AddSwitchlist(model.Entity.Name);

                AutoMapper.Mapper.Map(newSwitchList, model.Entity);
            }
            else
            {
                newSwitchList = model.Entity;
            }

            // Returns 1 when the list was added and 0 when a list with the same id already exists
            // in Domain; in that case no event is sent.
            if (Domain.SwitchLists.All(sl => sl.Id != newSwitchList.Id))
            {
                Domain.SwitchLists.Add(newSwitchList);

                Messenger.Send(new DomainChangedEvent<SwitchList>(EntityState.Add, newSwitchList));

                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
