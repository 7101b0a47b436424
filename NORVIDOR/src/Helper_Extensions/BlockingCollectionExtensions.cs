using System.Collections.Concurrent;

namespace NORVIDOR.Helper_Extensions
{
    public static class BlockingCollectionExtensions
    {
        /// <summary>
        /// Takes every item out of the collection without blocking.
        /// </summary>
        public static void Clear<T>(this BlockingCollection<T> collection)
        {
            T item;
            while (collection.TryTake(out item))
            {
            }
        }
    }
}
