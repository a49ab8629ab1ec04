/*
 * Bulk edits for SilentObservableCollection that run with notifications suppressed and end in at
 * most one Reset. Each synchronous method must run on the main thread, which it checks through the
 * injected threading helper. Each Async twin only marshals the synchronous call there with
 * Device.InvokeOnMainThreadAsync. Failures, including the wrong-thread check, are logged and
 * swallowed. The returned flag also tells EnableNotifications whether to raise the Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class SilientObservableCollectionExtensions
    {
        /// <summary>
        /// Resolved from Host.Services once, when the class is first used, so the container must be
        /// built before any of these methods run.
        /// </summary>
        static readonly IThreadingHelper threadingHelperService = Host.Services.GetRequiredService<IThreadingHelper>();

        public static bool AddNewItems<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, IEqualityComparer<T> equalityComparer)
        {
            bool hasChanges = false;
            try
            {
                // Off the main thread this throws. The catch logs it, and false is returned
                // without touching the collection.
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    // Except is lazy and reads the collection, so its result is materialised
                    // before any Add changes the collection. Except also removes duplicates:
                    // collection {1,2} with items {2,3,3} adds 3 once.
                    var newItems = items.Except(collection, equalityComparer).ToList();
                    foreach (var item in newItems)
                    {
                        collection.Add(item);
                    }
                
                    // If an Add throws before this line, hasChanges stays false. A Reset still
                    // fires for the Adds already recorded, because each of them set the pending
                    // flag.
                    hasChanges = newItems.Any();
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.AddNewItems<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> AddNewItemsAsync<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, IEqualityComparer<T> equalityComparer)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.AddNewItems(items, equalityComparer));
        }

        public static bool RemoveExistingItems<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    foreach (var item in items)
                    {
                        // Remove uses T's default equality rather than a comparer and drops only
                        // the first match of each item; any successful removal counts as a change.
                        hasChanges |= collection.Remove(item);
                    }
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.RemoveExistingItems<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> RemoveExistingItemsAsync<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.RemoveExistingItems(items));
        }

        public static bool UpdateItems<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, IEqualityComparer<T> equalityComparer)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    // Removals run first and additions are appended, so surviving items keep their
                    // order and new ones go to the end. For example, {1,2,3} updated with {2,3,4}
                    // removes 1 and adds 4, giving {2,3,4}.
                    var deletedItems = collection.Except(items, equalityComparer).ToList();
                    foreach (var item in deletedItems)
                    {
                        collection.Remove(item);
                    }
                
                    var newItems = items.Except(collection, equalityComparer).ToList();
                    foreach (var item in newItems)
                    {
                        collection.Add(item);
                    }
                
                    hasChanges = deletedItems.Any() | newItems.Any();
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.UpdateItems<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> UpdateItemsAsync<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, IEqualityComparer<T> equalityComparer)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.UpdateItems(items, equalityComparer));
        }

        public static bool UpdateItems<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, Action<T, T> updater, IEqualityComparer<T> equalityComparer)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    var deletedItems = collection.Except(items, equalityComparer).ToList();
                    foreach (var item in deletedItems)
                    {
                        collection.Remove(item);
                    }
                
                    // Each incoming item is paired with every existing item the comparer treats as
                    // equal. updater receives (incoming, existing) so it can copy values into the
                    // instance already in the collection.
                    foreach (var t in items.Join(collection, 
                        a => a,
                        b => b,
                        (a, b) => Tuple.Create(a, b),
                        equalityComparer))
                    {
                        updater(t.Item1, t.Item2);
                    }

                    var newItems = items.Except(collection, equalityComparer).ToList();
                    foreach (var item in newItems)
                    {
                        collection.Add(item);
                    }
                
                    // Only removals and additions set hasChanges; updater calls alone do not, so a
                    // pass that only updates raises no Reset.
                    hasChanges = deletedItems.Any() | newItems.Any();
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.UpdateItems<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> UpdateItemsAsync<T>(this SilentObservableCollection<T> collection, IEnumerable<T> items, Action<T, T> updater, IEqualityComparer<T> equalityComparer)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.UpdateItems(items, updater, equalityComparer));
        }

        public static bool SortBy<T, TKey>(this SilentObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    // OrderBy is stable, so items with equal keys keep their relative order.
                    var sortedItems = collection.OrderBy(keySelector).ToList();
                    for (var i = 0; i < sortedItems.Count; i++)
                    {
                        // Positions before i already hold their final items, so the search starts
                        // at i. For example, [c,a,b] becomes [a,c,b] after Move(1,0), then [a,b,c]
                        // after Move(2,1), and c stays in place.
                        var oldIndex = IndexOfFrom(collection, sortedItems[i], i);
                        if (oldIndex != i)
                        {
                            collection.Move(oldIndex, i);
                            hasChanges = true;
                        }
                    }
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.SortBy<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> SortByAsync<T, TKey>(this SilentObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.SortBy(keySelector));
        }

        public static bool SortByDescending<T, TKey>(this SilentObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    var sortedItems = collection.OrderByDescending(keySelector).ToList();
                    for (var i = 0; i < sortedItems.Count; i++)
                    {
                        var oldIndex = IndexOfFrom(collection, sortedItems[i], i);
                        if (oldIndex != i)
                        {
                            collection.Move(oldIndex, i);
                            hasChanges = true;
                        }
                    }
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.SortByDescending<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static Task<bool> SortByDescendingAsync<T, TKey>(this SilentObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            return Device.InvokeOnMainThreadAsync(() => collection.SortByDescending(keySelector));
        }

        /// <summary>
        /// Linear search from startIndex using T's default equality; returns -1 when nothing
        /// matches.
        /// </summary>
        private static int IndexOfFrom<T>(SilentObservableCollection<T> collection, T item, int startIndex)
        {
            var comparer = EqualityComparer<T>.Default;
            for (var j = startIndex; j < collection.Count; j++)
            {
                if (comparer.Equals(collection[j], item))
                    return j;
            }
            return -1;
        }

        public static bool Batch<T>(this SilentObservableCollection<T> collection, Func<bool> batch)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    // The callback's result is ORed with any event recorded during the batch, so
                    // either one leads to a Reset.
                    hasChanges = batch();
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.Batch<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static async Task<bool> BatchAsync<T>(this SilentObservableCollection<T> collection, Func<Task<bool>> batch)
        {
            bool hasChanges = false;
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    // ConfigureAwait(true) resumes on the captured context, so EnableNotifications
                    // runs back on the main thread; notifications stay suppressed for the whole
                    // await.
                    hasChanges = await batch().ConfigureAwait(true);
                }
                finally
                {
                    collection.EnableNotifications(hasChanges);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.BatchAsync<" + typeof(T).Name + ">(): " + ex);
            }
            return hasChanges;
        }

        public static void Batch<T>(this SilentObservableCollection<T> collection, Action batch)
        {
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    batch();
                }
                finally
                {
                    // This overload passes no flag, so a Reset is raised only if a change inside
                    // the batch recorded an event.
                    collection.EnableNotifications();
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.Batch<" + typeof(T).Name + ">(): " + ex);
            }
        }

        public static async Task BatchAsync<T>(this SilentObservableCollection<T> collection, Func<Task> batch)
        {
            try
            {
                if (threadingHelperService.InvokeRequired)
                    throw new NotSupportedException();
                
                collection.DisableNotifications();
                try
                {
                    await batch()
                        .ConfigureAwait(true);
                }
                finally
                {
                    collection.EnableNotifications();
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SilientObservableCollectionExtensions.BatchAsync<" + typeof(T).Name + ">(): " + ex);
            }
        }
    }
}
