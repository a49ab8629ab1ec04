using System;
using System.Collections.Generic;

namespace ZendaNex
{
    /// <summary>
    /// ObjectCache
    /// </summary>
    public abstract class ObjectCache<TValue> : IObjectCache<TValue>
        where TValue : class, IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets the <see cref="TValue"/> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="TValue"/>.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns>Value at key</returns>
        public TValue this[string key]
        {
            get
            {
                // A null, empty or whitespace key never reaches the dictionary and yields null,
                // the same as a missing key.
                if (!string.IsNullOrWhiteSpace(key))
                {
                    lock (syncRoot)
                    {
                        TValue value;
                        if (cachedObjects.TryGetValue(key, out value))
                        {
                            // The stored clone itself is returned, so callers share it with the
                            // cache and it is disposed by Clear.
                            return value;
                        }
                    }
                }
                return null;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Adds a copy of the specified value to the cache if the key is not already present.
        /// </summary>
        /// <param name="key">Cache key</param>
        /// <param name="value">The value.</param>
        public void Add(string key, TValue value)
        {
            if(!string.IsNullOrWhiteSpace(key) && value != null)
            {
                lock (syncRoot)
                {
                    // Existing keys are never replaced; a repeated Add for the same key is ignored
                    // and its value is not cloned.
                    if (!cachedObjects.ContainsKey(key))
                    {
                        TValue clonedValue = null;
                        try
                        {
                            // Clone runs inside the lock, so other cache calls wait for it. If it
                            // throws, the exception is swallowed and the key stays absent, so a
                            // later Add can try again.
                            clonedValue = Clone(value);
                        }
                        catch
                        {
                        }
                        if (clonedValue != null)
                        {
                            cachedObjects.Add(key, clonedValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clones the passed value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>Copy.</returns>
        protected abstract TValue Clone(TValue value);

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public void Remove(string key)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                lock (syncRoot)
                {
                    // The removed value is not disposed here.
                    cachedObjects.Remove(key);
                }
            }
        }

        /// <summary>
        /// Disposes and clears the list of cached objects.
        /// </summary>
        public void Clear()
        {
            lock(syncRoot)
            {
                foreach (var key in cachedObjects.Keys)
                {
                    try
                    {
                        if (cachedObjects[key] != null)
                        {
                            // A failing Dispose is swallowed so that the remaining entries are
                            // still disposed and the dictionary is still cleared.
                            cachedObjects[key].Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                // The dictionary is emptied only after the loop, because changing it while
                // enumerating its keys would throw.
                cachedObjects.Clear();
            }
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// The keys use the default string comparer, which is ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, TValue> cachedObjects = new Dictionary<string, TValue>(4);
        private object syncRoot = new object();

        #endregion
    }
}
