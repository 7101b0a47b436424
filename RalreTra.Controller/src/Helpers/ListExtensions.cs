using System;
using System.Collections.Generic;
using System.Linq;

namespace RalreTra.Controller.Helpers
{
    /// <summary>
    /// Helper class for Lists of any type
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Turns a list into a list of lists, breaking at chunkSize.
        /// </summary>
        public static List<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
        {
            // Items are grouped by index divided by chunkSize, so 7 items with chunkSize 3 give
            // chunks of 3, 3 and 1. A chunkSize of zero throws DivideByZeroException on
            // enumeration, and an empty list gives an empty result.
            return source
                .Select((x, i) => new {Index = i, Value = x})
                .GroupBy(x => x.Index/chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    }
}
