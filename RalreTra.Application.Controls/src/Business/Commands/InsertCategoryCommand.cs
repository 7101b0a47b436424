/*
 * Adds a category to the client-side Domain and, when CallServer is set, creates it on the server
 * first. The server returns a new category, whose values are copied onto the caller's entity. That
 * server object is then linked into its switch list and parent, passed to UpdateCategory, and
 * announced with an Add DomainChangedEvent. Without CallServer, the given entity is linked and
 * announced as is, with no server call.
 */
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Domain.Enums;
using NLog.LayoutRenderers;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal class InsertCategoryCommand : InsertEntityCommand<Category>
    {
        private readonly ICategoriesFacade _categoriesService;

        public InsertCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ICategoriesFacade categoriesService) : base(commanInjectionBundle)
        {
            _categoriesService = categoriesService;
        }

        protected override int ExecuteInner(InsertEntityCommandModel<Category> model)
        {
            Category newCategory;

            if (model.CallServer)
            {
                var category = model.Entity;

                // A null, zero or negative ParentId means a root category, which needs
                // SwitchListId to have a value or .Value throws.
                if (category.ParentId == null || category.ParentId <= 0)
                {
                    newCategory = _categoriesService.AddRootCategory(category.SwitchListId.Value, category.Name);
                }
                else
                {
                    newCategory = _categoriesService.AddSubCategory(category.ParentId.Value, category.Name);
                }

                // Copies the server result onto the caller's entity so the caller sees the server
                // values; Domain receives newCategory, not model.Entity.
                AutoMapper.Mapper.Map(newCategory, model.Entity);
            }
            else
            {
                newCategory = model.Entity;
            }

            // Duplicate ids are skipped entirely, with no linking, server update or event, yet the
            // method still returns 1.
            if (Domain.Categories.All(c => c.Id != newCategory.Id))
            {
                Domain.Categories.Add(newCategory);

                var switchList = Domain.SwitchLists.FirstOrDefault(sl => sl.Id == newCategory.SwitchListId);

                if (switchList != null)
                {
                    switchList.Categories.Add(newCategory);
                    newCategory.SwitchList = switchList;
                    newCategory.PositionIndexInParent = switchList.Categories.Where(c => c.ParentId == null).ToList().Count - 1;
                }

                if (newCategory.ParentId != null)
                {
                    var parent = Domain.Categories.FirstOrDefault(c => c.Id == newCategory.ParentId.Value);

                    if (parent != null)
                    {
                        parent.Categories.Add(newCategory);
                        newCategory.Parent = parent;
                        newCategory.PositionIndexInParent = parent.Categories.Count - 1;
                    }
                }

                if (model.CallServer)
                {
                    // Runs only after the switch list, parent and position index are set, so the
                    // server receives the linked values.
                    _categoriesService.UpdateCategory(newCategory);
                }

                Messenger.Send(new DomainChangedEvent<Category>(EntityState.Add, newCategory));
            }

            return 1;
        }
    }
}
