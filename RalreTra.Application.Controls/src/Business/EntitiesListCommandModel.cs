/*
 * Base for command models that carry many entities; the constructors copy the given sequence into
 * a new EntitySet<T> held in Entities, so the caller's collection is not shared with the model.
 */
using System.Collections.Generic;

namespace RalreTra.Application.Controls.Business
{
    public class EntitiesListCommandModel<T> : RemoteDomainCommandModel<T> where T : class
    {
        public List<T> Entities { get; set; }

        /// <summary>
        /// Full form; the other constructors end up here with a null origin, and the shortest also
        /// with CallServer true.
        /// </summary>
        public EntitiesListCommandModel(object origin, IEnumerable<T> entities, bool callServer)
            : base(origin, callServer)
        {
            Entities = new EntitySet<T>();
            Entities.AddRange(entities);
        }

        public EntitiesListCommandModel(IEnumerable<T> entities, bool callServer)
            : this(null, entities, callServer)
        {
            Entities = new EntitySet<T>();
            Entities.AddRange(entities);
        }

        /// <summary>
        /// Shortest form: Origin null, CallServer true.
        /// </summary>
        public EntitiesListCommandModel(IEnumerable<T> entities)
            : this(entities, true)
        {
        }
    }
}
