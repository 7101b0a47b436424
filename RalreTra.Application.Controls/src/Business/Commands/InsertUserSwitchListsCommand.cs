/*
 * Locally, announces an existing switch list as added so a user's view picks it up; Domain itself
 * is not modified and the result is 0.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Messaging.SwitchLists;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class InsertUserSwitchListsCommand : InsertEntityCommand<UserSwitchLists>
    {
        public InsertUserSwitchListsCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }

        protected override int ExecuteInner(InsertEntityCommandModel<UserSwitchLists> model)
        {
            if (model.CallServer)
            {
                throw new NotImplementedException();
            }
            else
            {
                // SingleOrDefault throws if more than one switch list in Domain has this id.
                var switchList = Domain.SwitchLists.SingleOrDefault(sl => sl.Id == model.Entity.SwitchListId);

                // The event fires only when the list exists and UserId is positive; it carries the
                // existing SwitchList object with EntityState.Add.
                if (switchList != null && model.Entity.UserId > 0)
                {
                    Messenger.Send(new DomainChangedEvent<SwitchList>(EntityState.Add, switchList));
                }

                return 0;
            }
        }
    }
}
