/*
 * Handles removal of a user's switch-list entry on the client only, by announcing the referenced
 * switch list as deleted to Messenger subscribers.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;
using System;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Navigation;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business.Commands
{
    class DeleteUserSwitchListsCommand : DeleteEntityCommand<UserSwitchLists>
    {
        public DeleteUserSwitchListsCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }

        protected override int ExecuteInner(DeleteEntityCommandModel<UserSwitchLists> model)
        {
            if (model.CallServer)
            {
                throw new NotImplementedException();
            }

            // SingleOrDefault throws if more than one loaded list shares the id, and gives null
            // when none does, which returns 0.
            var switchList = Domain.SwitchLists.SingleOrDefault(sl => sl.Id == model.Entity.SwitchListId);

            if (switchList != null)
            {
                // The list stays in Domain.SwitchLists; only subscribers are told, so views can
                // drop it without the shared model changing.
                Messenger.Send(new DomainChangedEvent<SwitchList>(model.Origin, DeviceState.Deleted, switchList));

                return 1;
            }

            return 0;
        }
    }
}
