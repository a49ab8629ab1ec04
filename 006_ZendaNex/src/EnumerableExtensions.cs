using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendaNex
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Pairs the items of both sequences by key: every key of either side once, in the order
        /// first met (left side first). A side without the key gives default (null) to the
        /// projection. Items are looked up by their first occurrence on each side.
        /// </summary>
        public static IEnumerable<TResult> FullOuterJoin<TLeft, TRight, TKey, TResult>(this IEnumerable<TLeft> left, IEnumerable<TRight> right,
            Func<TLeft, TKey> leftKey, Func<TRight, TKey> rightKey, Func<TLeft, TRight, TResult> projection)
        {
            var leftItems = left.ToList();
            var rightItems = right.ToList();
            var leftByKey = new Dictionary<TKey, TLeft>();
            var rightByKey = new Dictionary<TKey, TRight>();
            var keys = new List<TKey>();

            foreach (var item in leftItems)
            {
                var key = leftKey(item);
                if (!leftByKey.ContainsKey(key))
                {
                    leftByKey[key] = item;
                    if (!rightByKey.ContainsKey(key))
                        keys.Add(key);
                }
            }

            foreach (var item in rightItems)
            {
                var key = rightKey(item);
                if (!rightByKey.ContainsKey(key))
                {
                    rightByKey[key] = item;
                    if (!leftByKey.ContainsKey(key))
                        keys.Add(key);
                }
            }

            foreach (var key in keys)
            {
                leftByKey.TryGetValue(key, out TLeft l);
                rightByKey.TryGetValue(key, out TRight r);
                yield return projection(l, r);
            }
        }

        /// <summary>
        /// The first item that matches, with the item before it and the item after it where they
        /// exist: three items in the middle of the sequence, two at either end, none without a match.
        /// </summary>
        public static IEnumerable<T> FindSandwichedItem<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            var items = source.ToList();
            var index = items.FindIndex(i => predicate(i));
            if (index < 0)
                return Enumerable.Empty<T>();

            var start = Math.Max(index - 1, 0);
            var end = Math.Min(index + 1, items.Count - 1);
            return items.GetRange(start, end - start + 1);
        }
    }
}
