using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZendaNex
{
    /// <summary>
    /// In-place sorting of an ObservableCollection: items are moved, so bound lists keep their rows.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        public static void SortBy<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            collection.moveToOrder(collection.OrderBy(keySelector).ToList());
        }

        /// <summary>
        /// Sorts by the first key, then by each following key where the earlier keys are equal.
        /// </summary>
        public static void SortBy<T>(this ObservableCollection<T> collection, List<Func<T, object>> keySelectors)
        {
            if (keySelectors == null || keySelectors.Count == 0)
                return;

            var ordered = collection.OrderBy(keySelectors[0]);
            for (var i = 1; i < keySelectors.Count; i++)
                ordered = ordered.ThenBy(keySelectors[i]);

            collection.moveToOrder(ordered.ToList());
        }

        static void moveToOrder<T>(this ObservableCollection<T> collection, List<T> sortedItems)
        {
            for (var i = 0; i < sortedItems.Count; i++)
            {
                var oldIndex = i + collection.Skip(i).ToList().IndexOf(sortedItems[i]);
                if (oldIndex != i)
                    collection.Move(oldIndex, i);
            }
        }
    }
}
