/*
 * Base for command models that carry a single entity; the constructors chain down to the
 * three-argument form, e.g. new EntityCommandModel<Device>(d) gives Origin null, CallServer true
 * and Entity d.
 */
namespace RalreTra.Application.Controls.Business
{
    public class EntityCommandModel<T> : RemoteDomainCommandModel<T> where T : class
    {
        public T Entity { get; set; }

        public EntityCommandModel(T entity) : this(entity, true)
        {
        }

        public EntityCommandModel(T entity, bool callServer) : this(null, entity, callServer)
        {
        }

        public EntityCommandModel(object origin, T entity, bool callServer) : base(origin, callServer)
        {
            Entity = entity;
        }
    }
}
