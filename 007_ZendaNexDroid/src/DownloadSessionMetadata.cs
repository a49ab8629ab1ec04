/*
 * Keeps a queue of DownloadItem objects in memory, shared across threads, and stores a copy of it
 * as JSON in Android shared preferences. Every read or change of the list happens under one lock
 * object. Lookups can also remove the item they find within the same locked step.
 * SaveDownloadQueue applies an add-or-replace or a remove and then writes out the whole list.
 * ReadDownloadQueue replaces the in-memory list with the stored copy and drops whatever it held
 * before.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Newtonsoft.Json;

namespace ZendaNex.Droid
{
    public static class DownloadSessionMetadata
    {
        /// <summary>
        /// None leaves the queue untouched: lookups only peek, and SaveDownloadQueue just rewrites
        /// the current list.
        /// </summary>
        public enum DownloadQueueOpp
        {
            None,
            Add,
            Remove
        }

        /// <summary>
        /// Returns the head of the queue, or null when it is empty; with Remove it also takes the
        /// item off inside the lock, so two threads cannot both dequeue the same item.
        /// </summary>
        public static DownloadItem GetNextDownloadItem(DownloadQueueOpp opp)
        {
            DownloadItem currentDownloadItem = null;

            lock (DownloadQueueLock)
            {
                currentDownloadItem = DownloadQueue.FirstOrDefault();
                if (currentDownloadItem != null && opp == DownloadQueueOpp.Remove)
                    DownloadQueue.Remove(currentDownloadItem);
            }

            return currentDownloadItem;
        }

        /// <summary>
        /// When isDownloadId is true, matches on DownloadID formatted with invariant culture,
        /// otherwise on Id; if several items match, the earliest in the queue is returned.
        /// </summary>
        public static DownloadItem GetDownloadItemById(string id, bool isDownloadId, DownloadQueueOpp opp)
        {
            DownloadItem currentDownloadItem = null;

            lock (DownloadQueueLock)
            {
                currentDownloadItem = isDownloadId
                    ? DownloadQueue.FirstOrDefault(
                        item => item.DownloadID.ToString(CultureInfo.InvariantCulture) == id)
                    : DownloadQueue.FirstOrDefault(item => item.Id == id);
                if (currentDownloadItem != null && opp == DownloadQueueOpp.Remove)
                    DownloadQueue.Remove(currentDownloadItem);
            }

            return currentDownloadItem;
        }

        /// <summary>
        /// True when the file's name without extension starts with any queued item's name without
        /// extension, ignoring case; e.g. "clip_part2.tmp" matches an item whose FileName is
        /// "Clip.mp4".
        /// </summary>
        public static bool ContainsDownloadIdByPathName(string file)
        {
            var exists = false;
            lock (DownloadQueueLock)
            {
                exists = DownloadQueue.FirstOrDefault(item =>
                {
                    var filename = Path.GetFileNameWithoutExtension(item.FileName);
                    return Path.GetFileNameWithoutExtension(file)
                        .StartsWith(filename, StringComparison.OrdinalIgnoreCase);
                }) != null;
            }

            return exists;
        }

        public static bool IsDownloadQueueEmpty
        {
            get
            {
                var empty = false;
                lock (DownloadQueueLock)
                {
                    empty = !DownloadQueue.Any();
                }

                return empty;
            }
        }

        public static int DownloadQueueLength
        {
            get
            {
                var length = 0;
                lock (DownloadQueueLock)
                {
                    length = DownloadQueue.Count;
                }

                return length;
            }
        }

        /// <summary>
        /// Code that reads this list directly must hold DownloadQueueLock, because
        /// ReadDownloadQueue can swap in a new list instance.
        /// </summary>
        public static List<DownloadItem> DownloadQueue { get; private set; } = new List<DownloadItem>();
        public static object DownloadQueueLock { get; private set; } = new object();

        public static bool SaveDownloadQueue(DownloadItem downloadtem, DownloadQueueOpp opp)
        {
            try
            {
                // The preferences editor is fetched before taking the lock, so the lock covers
                // only the list change and serialization.
                var editor = AppLaunchHelper.AppContext.GetSharedPreferences("MyPreferences", FileCreationMode.Private)
                    .Edit();
                var queue = string.Empty;
                lock (DownloadQueueLock)
                {
                    switch (opp)
                    {
                        case DownloadQueueOpp.Add:
                            // Add replaces an item with the same Id in place, keeping its
                            // position, or appends the item at the tail.
                            var index = DownloadQueue.FindIndex(item => item.Id == downloadtem.Id);
                            if (index != -1)
                                DownloadQueue[index] = downloadtem;
                            else
                                DownloadQueue.Add(downloadtem);
                            break;

                        case DownloadQueueOpp.Remove:
                            var itemToRemove = DownloadQueue.FirstOrDefault(item => item.Id == downloadtem.Id);
                            if (itemToRemove != null)
                                DownloadQueue.Remove(itemToRemove);
                            break;
                    }

                    // Serialized while still locked, so the stored JSON matches the list exactly
                    // as it was just edited.
                    queue = JsonConvert.SerializeObject(DownloadQueue);
                }

                editor.PutString("downloadQueue", queue);
                // Commit writes synchronously, but its result is not checked, so a true return
                // only means no exception was thrown.
                editor.Commit();
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: ItemDownloader.SaveDownloadItem: " + e);
                return false;
            }

            return true;
        }

        public static bool ReadDownloadQueue()
        {
            try
            {
                var queue = AppLaunchHelper.AppContext.GetSharedPreferences("MyPreferences", FileCreationMode.Private)
                    .GetString("downloadQueue", string.Empty);
                // A missing or empty stored value leaves the current queue untouched and returns
                // false.
                if (!string.IsNullOrEmpty(queue))
                {
                    lock (DownloadQueueLock)
                    {
                        // Replaces the list object instead of merging, so items added in memory
                        // before this call are lost.
                        DownloadQueue = JsonConvert.DeserializeObject<List<DownloadItem>>(queue);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: ItemDownloader.GetDownloadItem: " + e);
            }

            return false;
        }
    }
}
