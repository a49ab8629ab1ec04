/*
 * An ObservableCollection that can hold back its CollectionChanged events. While suppressed,
 * changes are only recorded. When the last suppression ends, a single Reset is raised instead of
 * one event per change. Suppression nests through a counter, so each DisableNotifications call
 * must be paired with an EnableNotifications call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace ZendaNex
{
    public class SilentObservableCollection<T>: System.Collections.ObjectModel.ObservableCollection<T>
    {
        /// <summary>
        /// Nesting depth of DisableNotifications; events pass through only when it is zero.
        /// </summary>
        private int _suppressNotifications = 0;
        private bool _pendingNotifications = false;

        public SilentObservableCollection ()
            : base ()
        { }

        public SilentObservableCollection (IEnumerable<T> collection)
            : base (collection)
        { }

        public SilentObservableCollection (List<T> list)
            : base (list)
        { }

        protected override void OnCollectionChanged (NotifyCollectionChangedEventArgs e)
        {
            // Only CollectionChanged is held back; the base class still raises its Count and
            // indexer PropertyChanged events for every change.
            if (_suppressNotifications == 0)
                base.OnCollectionChanged (e);
            else
                _pendingNotifications = true;
        }

        public void DisableNotifications ()
        {
            _suppressNotifications++;
        }

        public void EnableNotifications ()
        {
            // For example, two Disable calls and three Adds: the first Enable does nothing, and
            // the second raises one Reset.
            if (--_suppressNotifications == 0 && _pendingNotifications) {
                _pendingNotifications = false;
                OnCollectionChanged (new NotifyCollectionChangedEventArgs (NotifyCollectionChangedAction.Reset));
            }
        }

        public void EnableNotifications (bool hasChanges)
        {
            // Lets the caller force a Reset even when no event was recorded.
            _pendingNotifications |= hasChanges;
            EnableNotifications ();
        }

        public void AddRange(IEnumerable<T> collection)
        {
            // The base-class check that rejects changes made from inside a CollectionChanged
            // handler.
            CheckReentrancy();

            if (collection is null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            // An empty sequence raises nothing. Otherwise all the Adds end in one Reset, and the
            // finally block ensures this even if an Add throws.
            if (collection.Any())
            {
                DisableNotifications();
                try
                {
                    foreach (T i in collection) Add(i);
                }
                finally
                {
                    EnableNotifications(true);
                }
            }
        }
    }
}
