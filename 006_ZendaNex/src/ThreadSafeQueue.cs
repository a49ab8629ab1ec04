using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace ZendaNex
{
    #region ThreadSafeQueue // with Dequeue(out T[]) and DequeueNow(out T[])
    /// <summary>
    /// Thread safe queueing and blocking dequeueing class
    /// </summary>
    public class ThreadSafeQueue<T>
    {
        #region Fields
        /// <summary>
        /// The queue
        /// </summary>
        private Queue<T> queue;

        /// <summary>
        /// Indicator - if true a thread is currently paused
        /// </summary>
        private volatile bool haveWaiters;

        /// <summary>
        /// Abort indicator - if true all threads are exiting and no new ones are allowed to block
        /// </summary>
        private volatile bool abort;

        /// <summary>
        /// If nonzero queue is frozen.
        /// This is a count, calls to Thaw reduce it and when zero signalling
        /// can occur again.
        /// </summary>
        private volatile int freeze;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ThreadSafeQueue()
        {
            // Starting true makes the first Enqueue pulse; a pulse with nobody waiting has no
            // effect.
            haveWaiters = true;
            queue = new Queue<T>();
        }

        #endregion

        public void Clear( )
        {
            // The queue object is both the lock and the monitor used by Wait and PulseAll; every
            // member locks it.
            lock (queue)
            {
                queue.Clear( );
                // Set so the next Enqueue pulses again.
                haveWaiters = true;
            }
        }

        public void Reset( )
        {
            lock (queue)
            {
                // Only clears the abort flag; queued items are kept.
                abort = false;
            }
        }

        // Abort indicator
        public bool Aborted
        {
            get { return abort; }
        }

        public void Abort()
        {
            lock(queue)
            {
                // Blocked Dequeue calls wake and return false; later ones return false at once
                // until Reset. DequeueNow ignores this flag.
                abort = true;
                if(haveWaiters)
                {
                    haveWaiters = false;
                    Monitor.PulseAll(queue);
                }
            }
        }

        #region ThreadSafeQueue Public Methods

        /// <summary>
        /// Queue (AKA Enqueue) a single item
        /// </summary>
        /// <param name="item"></param>
        public void Enqueue(T item)
        {
            lock( queue )
            {
                queue.Enqueue(item);
                // While frozen, items are added but nobody is woken; haveWaiters stays true so
                // Thaw signals later.
                if((freeze == 0) && haveWaiters)
                {
                    // Cleared so further enqueues skip the pulse until a consumer waits again.
                    haveWaiters = false;
                    Monitor.PulseAll(queue);  // wake up anyone waiting
                }
            }
        }
	
        /// <summary>
        /// Queue (AKA Enqueue) a collection of items
        /// </summary>
        /// <param name="items"></param>
        public void Enqueue(IEnumerable<T> items)
        {
            lock( queue )
            {
                // Items are enumerated inside the lock, and one pulse follows the whole batch.
                foreach(T item in items)
                    queue.Enqueue(item);

                if((freeze == 0) && haveWaiters)
                {
                    haveWaiters = false;
                    Monitor.PulseAll(queue);  // wake up anyone waiting
                }
            }
        }
		
        /// <summary>
        /// Dequeue (AKA Dequeue) single item, wait if necessary until one is available
        /// Return false and null result if aborted.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool Dequeue( out T result )
        {
            return Dequeue(out result,Timeout.Infinite);
        }

        /// <summary>
        /// Dequeue (AKA TryDequeue) single item, wait if necessary until one is available
        /// or a timeout occurs
        /// </summary>
        /// <returns>True if result is available, false if not available</returns>
        public bool Dequeue(out T result, int millisecondsTimeout)
        {
            lock( queue )
            {
                // Rechecks after each wake, since another consumer may have taken the item or the
                // queue may still be frozen.
                while(!abort)
                {
                    if((queue.Count > 0) && (freeze == 0))
                    {
                        result = queue.Dequeue();
                        return true;
                    }
                    // Set before waiting so the next Enqueue, Thaw or Abort pulses.
                    haveWaiters = true;
                    // False means the wait timed out. Each wake restarts the timeout, so the total
                    // wait can exceed millisecondsTimeout.
                    if( !Monitor.Wait(queue, millisecondsTimeout))
                        break;
                }
                result = default(T);
                return false;
            }
        }

        /// <summary>
        /// Dequeue (AKA Dequeue) all items
        /// wait if necessary until at least one is available
        /// return false and null result if aborted
        /// Return false and null result if aborted.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool Dequeue( out T[] result )
        {
            return Dequeue(out result,Timeout.Infinite);
        }

        /// <summary>
        /// Dequeue all items, wait if necessary until at least one is available
        /// or a timeout occurs
        /// </summary>
        /// <returns>True if result is available, false if not available</returns>
        public bool Dequeue(out T[] result, int millisecondsTimeout)
        {
            lock( queue )
            {
                while(!abort)
                {
                    if((queue.Count > 0) && (freeze == 0))
                    {
                        // Takes every item at once, in FIFO order, leaving the queue empty.
                        result = queue.ToArray();
                        queue.Clear();
                        return true;
                    }
                    haveWaiters = true;
                    if( !Monitor.Wait(queue, millisecondsTimeout))
                        break;
                }
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Dequeue (AKA TryDequeue) single item, do not wait if none available
        /// </summary>
        /// <returns>True if result is available, false if not available</returns>
        public bool DequeueNow(out T result)
        {
            lock( queue )
            {
                // Ignores freeze and abort, unlike Dequeue.
                if(queue.Count > 0)
                {
                    result = queue.Dequeue();
                    return true;
                }
                result = default(T);
                return false;
            }
        }
		
        /// <summary>
        /// Dequeue all items, do not wait if none available
        /// </summary>
        /// <returns>True if result is available, false if not available</returns>
        public bool DequeueNow(out T[] result)
        {
            lock( queue )
            {
                result = queue.ToArray();
                queue.Clear();
                // An empty array, not null, when nothing was queued.
                return result.Length > 0;
            }
        }
        #endregion
		
        /// <summary>
        /// Return the number of items in the queue.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Count
        {
            get
            {
    			lock( queue )
    			{
    				return queue.Count;
    			}
            }
        }

        /// <summary>
        ///   Temporarily prevent queue from signalling so changes can be made to queue
        ///   submitting or taking something from the queue, or clearing the queue
        /// </summary>
        public void Freeze()
        {
            lock( queue )
            {
                // Counted: each Freeze needs its own Thaw, and nested freezes are allowed.
                ++freeze;
            }
        }

        /// <summary>
        /// Releases a freeze and if there are waiters
        /// and the queue is not still frozen it signals the waiters.
        /// </summary>
        public void Thaw()
        {
            lock( queue )
            {
                --freeze; // multicount
                // Signals only when the last outstanding freeze is released.
                if(freeze == 0)
                    if( haveWaiters )
                    {
                        haveWaiters = false;
                        Monitor.PulseAll( queue );  // wake up anyone waiting
                    }
            }
        }
    }
    #endregion
}
