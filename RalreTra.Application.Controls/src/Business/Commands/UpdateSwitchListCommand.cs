/*
 * Renames a switch list, optionally on the server first, then copies the new name onto the
 * matching Domain list and sends a Modified event.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class UpdateSwitchListCommand : UpdateEntityCommand<SwitchList>
    {
        private readonly ISwitchListFacade _switchListService;

        public UpdateSwitchListCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService) : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<SwitchList> model)
        {
            if (model.CallServer)
            {
                // Only the id and the new name are sent to the server; other changed fields are
                // not.
                var message = new RequestRenameSwitchlistMessage()
                {
                    SwitchlistId = model.Entity.Id,
                    NewName =  model.Entity.Name
                };

                _switchListService.RenameSwitchlist(message);
            }
            // First throws if Domain lacks this id; by then the server rename has already been
            // sent.
            var switchList = Domain.SwitchLists.First(sl => sl.Id == model.Entity.Id);

            // When model.Entity is the Domain instance itself, or equal to it, nothing is copied;
            // otherwise only Name is.
            if (!Object.Equals(switchList, model.Entity))
            {
                switchList.Name = model.Entity.Name;
            }
            // The Modified event is sent even when nothing was copied.
            Messenger.Send(new DomainChangedEvent<SwitchList>(EntityState.Modified, switchList));

            return 1;
        }
    }
}
