/*
 * Command model for inserting one entity; it adds no members to EntityCommandModel, so only its
 * type selects the insert handler that CommandDispatcher resolves.
 */
namespace RalreTra.Application.Controls.Business
{
    public class InsertEntityCommandModel<TEntity> : EntityCommandModel<TEntity> where TEntity : class
    {
        public InsertEntityCommandModel(TEntity entity)
            : base(entity)
        {
        }

        public InsertEntityCommandModel(TEntity entity, bool callServer)
            : base(entity, callServer)
        {
        }

        public InsertEntityCommandModel(object origin, TEntity entity, bool callServer)
            : base(origin, entity, callServer)
        {
        }
    }
}
