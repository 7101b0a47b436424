/*
 * Updates a category that already exists in the client domain. It can push the change to the
 * server first, then copies the editable fields onto the domain instance and sends an UPDATED
 * DomainChangedEvent. The result is 1 when found and 0 when not.
 */
using System.Linq;
using RalreTra.Application.Controls.Business.CommandModels;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class UpdateCategoryCommand : UpdateEntityCommand<Category>
    {
        readonly ICategoriesFacade _categoriesService;

        public UpdateCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ICategoriesFacade categoriesService) :
            base(commanInjectionBundle)
        {
            _categoriesService = categoriesService;
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<Category> model)
        {
            var inDomainEntity = Domain.Categories.FirstOrDefault(c => c.Id == model.Entity.Id);

            if (inDomainEntity != null)
            {
                // When the category is not in the local domain, the server is not called either.
                if (model.CallServer)
                {
                    _categoriesService.UpdateCategory(model.Entity);
                }

                // Only Name and PositionIndexInParent are copied. Other fields of model.Entity,
                // such as its parent or child list, stay as they are in the domain.
                inDomainEntity.Name = model.Entity.Name;
                inDomainEntity.PositionIndexInParent = model.Entity.PositionIndexInParent;
                Messenger.Send(new DomainChangedEvent<Category>(DeviceState.UPDATED, inDomainEntity));
                return 1;
            }
            return 0;

        }
    }
}
