/*
 * Keeps one EntitySet per entity type in a dictionary keyed by type. A type must be registered
 * before it can be fetched or refilled.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RalreTra.Application.Controls
{
    internal class DomainBase
    {
        private readonly IDictionary<Type, IList> _entitySets;

        public DomainBase()
        {
            _entitySets = new ConcurrentDictionary<Type, IList>();
        }

        public EntitySet<T> GetEntitySet<T>()
        {
            // An unregistered type throws KeyNotFoundException from the indexer.
            return (EntitySet<T>)_entitySets[typeof (T)];
        }

        public EntitySet<T> RegisterType<T>()
        {
            var list = new EntitySet<T>();
            // Add rejects a second registration of the same type.
            _entitySets.Add(typeof (T), list);
            return list;
        }

        public void ReinitializeSet<T>(IEnumerable<T> range)
        {
            GetEntitySet<T>().ReinitializeValues(range);
        }
    }
}
