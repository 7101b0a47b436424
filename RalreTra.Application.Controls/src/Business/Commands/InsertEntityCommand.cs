/*
 * Base class for inserting one entity of type TEntity, with an InsertEntityCommandModel and an int
 * result, usually the number inserted.
 */
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.CommandModels;

namespace RalreTra.Application.Controls.Business.Commands
{
    internal abstract class InsertEntityCommand<TEntity> : EntityCommandBase<InsertEntityCommandModel<TEntity>, TEntity, int> where TEntity : class
    {
        public InsertEntityCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }
    }
}
