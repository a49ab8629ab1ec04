/*
 * Refreshes a record-queue item with its full details from IQueueClient. The fetch runs off the UI
 * context, and the change to the item is marshalled onto the main thread.
 */
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZendaNex
{
    public sealed class QueueService : IQueueService
    {
        readonly ILogger logger;
        readonly IQueueClient queueClient;

        public QueueService(ILogger<QueueService> logger, IQueueClient queueClient)
{
            this.logger = logger;
            this.queueClient = queueClient;
        }

        /// <summary>
        /// For the given item, go to the cloud and retrieve any data that didn't come back in the list API
        /// </summary>
        public async Task LoadItemDetailsAsync(RecordQueueItem item)
        {
            try
            {
                // ConfigureAwait(false) lets the continuation run on any thread, which is why the
                // update below is dispatched explicitly.
                RecordQueueItem details = await queueClient.GetAsync(item.ID).ConfigureAwait(false);
                if (details != null)
                {
                    // Copies the details onto the caller's instance on the main thread. A null
                    // result leaves the item unchanged.
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        item.UpdateFromDetails(details);
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // All failures, including a null item, are logged and swallowed.
                logger.LogError("LoadItemDetailsAsync: ", ex);
            }
        }
    }
}
