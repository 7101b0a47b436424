/*
 * Deletes a category from the client domain and, when the model asks for it, from the server.
 * Child categories are deleted first through the dispatcher. The category is then unlinked from
 * its switch list, from its parent's child list and from its devices, and removed from
 * Domain.Categories. Last, a DELETED DomainChangedEvent is sent. The result is 1 when the category
 * was found and 0 otherwise; deleted children are not added to that count.
 */
using RalreTra.Application.Controls.Business.CommandModels;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using System.Linq;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class DeleteCategoryCommand : DeleteEntityCommand<Category>
    {
        ICategoriesFacade _categoryService;

        public DeleteCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ICategoriesFacade categoryService) : 
            base(commanInjectionBundle)
        {
            _categoryService = categoryService;
        }

        protected override int ExecuteInner(DeleteEntityCommandModel<Category> model)
        {
            // Only the Id of model.Entity is used; every later step works on the domain's own
            // instance.
            var inDomainEntity = Domain.Categories.FirstOrDefault(c => c.Id == model.Entity.Id);

            if (inDomainEntity != null)
            {
                if (model.CallServer)
                {
                    // The server delete runs before any local change, so if it throws, the local
                    // domain is left as it was.
                    _categoryService.DeleteCategory(model.Entity.Id);
                }

                if (inDomainEntity.Categories.Any())
                {
                    // The snapshot keeps the loop stable while the nested deletes change this
                    // child collection.
                    foreach (var cat in inDomainEntity.Categories.ToList())
                    {
                        Dispatcher.DeleteEntity(cat, false);
                    }
                }
                // Every category must belong to a switch list in the domain and appear in that
                // list's Categories; First throws otherwise.
                var inList = Domain.SwitchLists.First(sl => sl.Id == inDomainEntity.SwitchListId);
                var inListCategory = inList.Categories.First(c => c.Id == inDomainEntity.Id);
                inList.Categories.Remove(inListCategory);
                //Remove from parent category collection
                if (inListCategory.ParentId.HasValue)
                {
                    var inParentCategory = Domain.Categories.FirstOrDefault(c => c.Id == inListCategory.ParentId.Value);
                    var inParentListCategory = inParentCategory.Categories.First(c => c.Id == inDomainEntity.Id);
                    inParentCategory.Categories.Remove(inParentListCategory);
                }

                //Remove from device to category collections
                foreach (var deviceToCategory in inDomainEntity.DevicetoCategories)
                {
                    var device = Domain.Devices.FirstOrDefault(d => d.Id == deviceToCategory.DeviceId);
                    // This clears the device's whole AssignedToCategories collection, not only the
                    // entry for this category.
                    device?.AssignedToCategories.Clear();
                }

                Domain.Categories.Remove(inDomainEntity);
                // The event carries the instance that was just removed, so listeners can still
                // read its Id and links.
                Messenger.Send(new DomainChangedEvent<Category>(DeviceState.DELETED, inDomainEntity));
                return 1;
            }
            return 0;
        }
    }
}
