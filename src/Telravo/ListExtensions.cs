/*
 * Extension helpers for picking items out of lists of reference types.
 */
using System;
using System.Collections.Generic;

namespace Telravo
{
    public static class ListExtensions
    {
        public static T NextItem<T>(this IList<T> list, T item) where T : class
        {
            // Returns null when item is last; an absent item has index -1, so the first element is
            // returned.
            return list.IndexOf(item) + 1 >= list.Count ? (T)null : list[list.IndexOf(item) + 1];
        }

        public static T RandomItem<T>(this IList<T> list, Random random = null) where T : class
        {
            if (random == null)
                random = new Random(UnityEngine.Random.Range(int.MinValue, int.MaxValue));
            return list[random.Next(list.Count)];
        }
    }
}
