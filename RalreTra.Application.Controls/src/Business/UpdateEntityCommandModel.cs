/*
 * Command model for updating one entity; it adds no members to EntityCommandModel, so only its
 * type selects the update handler that CommandDispatcher resolves.
 */
namespace RalreTra.Application.Controls.Business
{
    public class UpdateEntityCommandModel<TEntity> : EntityCommandModel<TEntity> where TEntity : class
    {
        public UpdateEntityCommandModel(TEntity entity)
            : base(entity)
        {
        }

        public UpdateEntityCommandModel(TEntity entity, bool callServer)
            : base(entity, callServer)
        {
        }

        public UpdateEntityCommandModel(object origin, TEntity entity, bool callServer)
            : base(origin, entity, callServer)
        {
        }
    }
}
