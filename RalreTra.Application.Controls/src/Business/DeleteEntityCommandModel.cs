/*
 * Command model for deleting one entity; it adds no members to EntityCommandModel, so only its
 * type tells CommandDispatcher which handler to resolve.
 */
namespace RalreTra.Application.Controls.Business
{
    public class DeleteEntityCommandModel<TEntity> : EntityCommandModel<TEntity> where TEntity : class
    {
        public DeleteEntityCommandModel(TEntity entity)
            : base(entity)
        {
        }

        public DeleteEntityCommandModel(TEntity entity, bool callServer)
            : base(entity, callServer)
        {
        }

        public DeleteEntityCommandModel(object origin, TEntity entity, bool callServer)
            : base(origin, entity, callServer)
        {
        }
    }
}
