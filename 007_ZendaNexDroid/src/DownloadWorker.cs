/*
 * Keeps a foreground notification alive in a background work item while one download, named by an
 * id in the work input, is still in the download session queue. The worker checks the queue every
 * two seconds and refreshes the notification at most every ten seconds. It finishes successfully
 * once the item leaves the queue or the work is stopped.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using AndroidX.Work;
using System;
using System.Diagnostics;
using System.Threading;

namespace ZendaNex.Droid
{
    internal class DownloadWorker : Worker
    {
        public const string KeyDownloadItemID = "DownloadItemID";

        private readonly string id;

        public DownloadWorker(Context context, WorkerParameters workerParams) : base(context, workerParams)
        {
            // The id is read once, at construction. A missing key leaves it null, and DoWork then
            // fails at once.
            id = workerParams.InputData.GetString(KeyDownloadItemID);
        }

        public override ListenableWorker.Result DoWork()
        {
            if (string.IsNullOrEmpty(id))
            {
                Logger.Log("WARNING: DownloadWorker.DoWork: Missing download id");

                return ListenableWorker.Result.InvokeFailure();
            }

            var stopwatch = new Stopwatch();

            // One notification id is taken per run and reused, so each refresh replaces the same
            // notification instead of adding another.
            int notificationId = LifeCycleManager.GetNextNotificationId();

            while (!IsStopped)
            {
                var downloadItem = DownloadSessionMetadata.GetDownloadItemById(id, false, DownloadSessionMetadata.DownloadQueueOpp.None);

                if (downloadItem == null)
                {
                    break;
                }

                // The stopwatch is not running on the first pass, so the notification is posted at
                // once. After that it is refreshed only when ten seconds have passed, roughly
                // every fifth two-second poll.
                if (!stopwatch.IsRunning || stopwatch.Elapsed >= UpdateInterval)
                {
                    using var foregroundInfo = createForegroundInfo(notificationId, downloadItem);

                    SetForegroundAsync(foregroundInfo);

                    stopwatch.Restart();
                }

                // The thread blocks between polls. A stop request is seen at the next loop test,
                // so it can take up to one poll interval.
                Thread.Sleep(PollInterval);
            }

            return ListenableWorker.Result.InvokeSuccess();
        }

        private ForegroundInfo createForegroundInfo(int notificationId, DownloadItem downloadItem)
        {
            using var builder = new NotificationCompat.Builder(AppLaunchHelper.AppContext, "comPlayonrecorderCloudappChannelDownloadWorkerID");

            var notification = builder
                .SetOngoing(true)
                .SetCategory(NotificationCompat.CategoryService)
                .SetSmallIcon(2131231325)
                .Build();

            return new ForegroundInfo(notificationId, notification);
        }

        private static readonly TimeSpan UpdateInterval = TimeSpan.FromSeconds(10);
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(2);
    }
}
