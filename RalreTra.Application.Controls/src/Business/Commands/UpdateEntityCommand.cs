/*
 * Base class for updating one entity of type TEntity, with an UpdateEntityCommandModel and an int
 * result, usually the number updated.
 */
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.CommandModels;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class UpdateEntityCommand<TEntity> : EntityCommandBase<UpdateEntityCommandModel<TEntity>, TEntity, int> where TEntity : class
    {
        public UpdateEntityCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }
}
