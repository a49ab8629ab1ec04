using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    /// <summary>
    /// TaskQueue queues tasks and ensures that no more than
    /// a certain number of them are running at the same time.
    /// </summary>
    public sealed class TaskQueue : IDisposable
    {
        private const int defaultTasksCount = 1; // Only 1 task


        private readonly ILogger logger;
        private readonly int max;
        /// <summary>
        /// Guards active, queue and waiters; every change to them happens while this is held.
        /// </summary>
        private readonly SemaphoreSlim stateSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// One semaphore per task waiting for a slot, released in FIFO order; waiters holds one per
        /// WaitAllAsync caller.
        /// </summary>
        private readonly Queue<SemaphoreSlim> queue = new Queue<SemaphoreSlim>();
        private readonly Queue<SemaphoreSlim> waiters = new Queue<SemaphoreSlim>();
        /// <summary>
        /// Number of tasks holding a slot, kept between 0 and max.
        /// </summary>
        private volatile int active;

        /// <summary>
        /// Create a TaskQueue with the default number of tasks.
        /// </summary>
        /// <remarks>
        /// The default num of tasks is 1.
        /// </remarks>
        public TaskQueue() : this(defaultTasksCount)
        {
        }

        /// <summary>
        /// Create a TaskQueue.
        /// </summary>
        /// <param name="max">The maximum number of concurrent tasks.</param>
        public TaskQueue(int max)
        {
            // Needs Host.Services built first; GetRequiredService throws if ILogger<TaskQueue> is
            // not registered.
            logger = Host.Services.GetRequiredService<ILogger<TaskQueue>>();
            this.max = max;
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        public void Dispose()
        {
            // Per-task and waiter semaphores are disposed by the using blocks that created them.
            stateSemaphore.Dispose();
        }

        /// <summary>
        /// true if the TaskQueue is actively processing work items; otherwise, false.
        /// </summary>
        public bool Running => active != 0;

        /// <summary>
        /// Gets the maximum number of tasks to be processed concurrently.
        /// </summary>
        public int MaximumTasksCount => max;

        /// <summary>
        /// Queue a task to be processed by the queue.
        /// </summary>
        /// <param name="taskGenerator">The task to be queued.</param>
        /// <remarks>
        /// "async void" is generally frowned upon but is necessary here because the caller will not hold onto
        /// the returned task. This is a fire and forget method.
        /// </remarks>
        public async void Enqueue(Func<Task> taskGenerator)
        {
            // Exceptions are logged here rather than rethrown, because one escaping an async void
            // method is not observed by any caller.
            try
            {
                await EnqueueAndWaitAsync(taskGenerator).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.LogError(e, "Enqueue: exceptioned");
            }
        }

        private async Task<SemaphoreSlim> enqueueTaskAsync()
        {
            await stateSemaphore.WaitAsync().ConfigureAwait(true);
            try
            {
                // Below the limit the caller takes a slot at once; null tells it not to wait.
                if (active < max)
                {
                    active++;
                    return null;
                }
                // Starts at 0 with a maximum of 1, so the caller blocks until dequeueTaskAsync
                // releases it exactly once.
                var semaphore = new SemaphoreSlim(0, 1);
                try
                {
                    queue.Enqueue(semaphore);
                }
                catch
                {
                    semaphore.Dispose();
                    semaphore = null;
                    throw;
                }
                return semaphore;
            }
            finally
            {
                stateSemaphore.Release();
            }
        }
        private async Task dequeueTaskAsync()
        {
            // Assumes at least once task is active
            await stateSemaphore.WaitAsync().ConfigureAwait(true);
            try
            {
                if (queue.Count > 0)
                { // More tasks are queued up by the logic in Enqueue.
                    // The finishing task hands its slot straight to the oldest queued one, so
                    // active stays unchanged; with max 2 and three callers, active stays 2 until
                    // the third finishes.
                    queue.Dequeue().Release();
                }
                else if (--active == 0)
                { // We've become idle because the queue is empty.
                    while (waiters.Count > 0)
                        waiters.Dequeue().Release();
                }
            }
            finally
            {
                stateSemaphore.Release();
            }
        }
        public async Task EnqueueAndWaitAsync(Func<Task> taskGenerator)
        {
            try
            {
                // A null semaphore is allowed in using; it means a slot was taken without waiting.
                using (var semaphore = await enqueueTaskAsync().ConfigureAwait(true))
                {
                    if (semaphore != null)
                        await semaphore.WaitAsync().ConfigureAwait(true);

                    try
                    {
                        await taskGenerator().ConfigureAwait(true);
                    }
                    finally
                    {
                        try
                        {
                            // Runs in finally so the slot is released even if the task throws;
                            // otherwise queued tasks would wait forever. Errors here are logged,
                            // not rethrown, so the task's own exception is kept.
                            await dequeueTaskAsync().ConfigureAwait(true);
                        }
                        catch (Exception e)
                        {
                            logger.LogError(e, "EnqueueAndWaitAsync: dequeueTask exceptioned");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "EnqueueAndWaitAsync: exceptioned");
                // Rethrown so awaiting callers see the task's failure; Enqueue then logs it a
                // second time.
                throw;
            }
        }


        private async Task<SemaphoreSlim> enqueWaiterAsync()
        {
            await stateSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                // Returns null when idle so WaitAllAsync completes immediately.
                if (active == 0) // The queue is idle, no need to wait
                    return null;

                var semaphore = new SemaphoreSlim(0, 1);
                try
                {
                    waiters.Enqueue(semaphore);
                }
                catch
                {
                    semaphore.Dispose();
                    semaphore = null;
                    throw;
                }
                return semaphore;
            }
            finally
            {
                stateSemaphore.Release();
            }
        }

        /// <summary>
        /// Completes once active drops to 0; errors are logged and swallowed.
        /// </summary>
        public async Task WaitAllAsync()
        {
            try
            {
                using (var semaphore = await enqueWaiterAsync().ConfigureAwait(false))
                {
                    if (semaphore != null) // null if queue is idle
                        await semaphore.WaitAsync().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "WaitAllAsync: WaitAsync exceptioned");
            }
        }

        /// <summary>
        /// Holds the state lock until ThawAsync, blocking enqueue, dequeue and WaitAllAsync; a
        /// second FreezeAsync before ThawAsync waits.
        /// </summary>
        public async Task FreezeAsync()
        {
            try
            {
                await stateSemaphore.WaitAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                logger.LogError(e, "FreezeAsync: state semaphore WaitAsync exceptioned");
            }
        }

        public Task ThawAsync()
        {
            try
            {
                // Releasing without a matching freeze exceeds the count of 1 and throws
                // SemaphoreFullException, which is only logged.
                stateSemaphore.Release();
            }
            catch (Exception e)
            {
                logger.LogError(e, "ThawAsync: state semaphore Release exceptioned");
            }

            return Task.CompletedTask;
        }
    }
}
