/*
 * Base class for deleting one entity of type TEntity, with a DeleteEntityCommandModel and an int
 * result, usually the number of entities removed.
 */
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.CommandModels;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class DeleteEntityCommand<TEntity> : EntityCommandBase<DeleteEntityCommandModel<TEntity>, TEntity, int> where TEntity : class
    {
        public DeleteEntityCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }
}
