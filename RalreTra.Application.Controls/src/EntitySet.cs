/*
 * A list of entities whose Loaded flag is set by the two locked methods below.
 */
using RalreTra.Common.Interfaces;
using System.Collections.Generic;

namespace RalreTra.Application.Controls
{
    public class EntitySet<T> : List<T>, IEntitySet<T>
    {
        public bool Loaded { get; set; }

        public IEntitySet<T> ReinitializeValues(IEnumerable<T> range)
        {
            lock (this)
            {
                Clear();
                AddRange(range);
                Loaded = true;
            }
            return this;
        }

        void IEntitySet<T>.AddRange(IEnumerable<T> range)
        {
            lock (this)
            {
                // This call resolves to List<T>.AddRange, not back into this method. Calling
                // AddRange directly on EntitySet<T> bypasses the lock and leaves Loaded unchanged.
                AddRange(range);
                Loaded = true;
            }
        }
    }
}
