using System.Collections.Generic;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Client-side list of one kind of domain entity; Loaded tells whether it was filled from the server.
    /// </summary>
    public interface IEntitySet<T> : IList<T>
    {
        bool Loaded { get; set; }

        IEntitySet<T> ReinitializeValues(IEnumerable<T> range);

        void AddRange(IEnumerable<T> range);
    }
}
