/*
 * Adds a deep-copy helper for lists of ICloneable items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTia
{
    static class Extensions
    {
        /// <summary>
        /// Builds a new List in the same order by calling Clone on each item; a null item throws.
        /// </summary>
        public static IList<T> Clone<T>(this IList<T> listToClone) where T : ICloneable
        {
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }
    }
}
