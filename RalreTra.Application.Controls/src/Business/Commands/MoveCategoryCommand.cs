/*
 * Moves a category to a new parent and position in the local domain tree, then optionally saves it
 * to the server and sends a Moved event. The parent is changed only when ParentCategoryId differs
 * from the current ParentId; the position index is set whenever the category is found. The result
 * is 1 when the category exists in the domain and 0 otherwise, with nothing changed or sent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.Business.Events;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class MoveCategoryCommand : DomainCommandBase<MoveCategoryCommandModel, int>
    {
        #region Constructors
        private readonly ICategoriesFacade _categoriesService;

        public MoveCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ICategoriesFacade categoriesService)
            : base(commanInjectionBundle)
        {
             _categoriesService = categoriesService;
        }
        #endregion

        #region Override Methods
        protected override int ExecuteInner(MoveCategoryCommandModel model)
        {
            Category inDomainEntity = Domain.Categories.FirstOrDefault(c => c.Id == model.CategoryId);

            if (inDomainEntity != null)
            {
                // Both parents are looked up before anything changes. Either can be null, for a
                // root category or for an Id not in the domain.
                Category oldParentCategory = Domain.Categories.FirstOrDefault(c => c.Id == inDomainEntity.ParentId);
                Category newParentCategory = Domain.Categories.FirstOrDefault(c => c.Id == model.ParentCategoryId);

                if (inDomainEntity.ParentId != model.ParentCategoryId)
                {
                    if (oldParentCategory != null)
                    {
                        inDomainEntity.Parent = null;
                        oldParentCategory.Categories.Remove(inDomainEntity);
                    }

                    // Example: moving category 5 from parent 2 to parent 7 removes it from 2's
                    // Categories and adds it to 7's, with Parent and ParentId then pointing at 7.
                    if (newParentCategory != null)
                    {
                        newParentCategory.Categories.Add(inDomainEntity);
                        inDomainEntity.Parent = newParentCategory;
                        inDomainEntity.ParentId = model.ParentCategoryId;
                    }
                    else
                    {
                        // A null ParentCategoryId, or one not found in the domain, makes the
                        // category a root. ParentId then ends null even if the model held an Id.
                        inDomainEntity.Parent = null;
                        inDomainEntity.ParentId = null;
                    }
                }

                // Set even when the parent stays the same, so a move within one parent only
                // reorders it.
                inDomainEntity.PositionIndexInParent = model.PositionIndexInParent;

                // Send to service
                if (model.CallServer)
                {
                    _categoriesService.UpdateCategory(inDomainEntity);
                }

                // Send event to the world
                Messenger.Send<DomainChangedEvent<Category>>(
                   new DomainChangedEvent<Category>(DeviceState.Moved, inDomainEntity));

                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
