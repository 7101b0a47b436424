/*
 * Deletes a switch list, asking the server to remove it with its related categories when
 * CallServer is set, then drops the loaded list from Domain.SwitchLists and announces it.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using System.Linq;

namespace RalreTra.Application.Controls.Business.Commands
{
    class DeleteSwitchListCommand : DeleteEntityCommand<SwitchList>
    {
        readonly ISwitchListFacade _switchListService;

        public DeleteSwitchListCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService)
            : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(DeleteEntityCommandModel<SwitchList> model)
        {
            if (model.CallServer)
            {
                // The server deletion comes before the local lookup, so it runs even when the list
                // is not loaded, and 0 is returned in that case.
                _switchListService.DeleteSwitchListWithAllRelatedCategories(model.Entity.Id);
            }
            var switchList = Domain.SwitchLists.FirstOrDefault(sl => sl.Id == model.Entity.Id);

            if (switchList != null)
            {
                Domain.SwitchLists.Remove(switchList);
                // The event carries the removed in-domain instance rather than model.Entity, plus
                // the model's Origin so receivers can tell where the delete started.
                Messenger.Send(new DomainChangedEvent<SwitchList>(model.Origin, DeviceState.Deleted, switchList));

                return 1;
            }

            return 0;
        }
    }
}
