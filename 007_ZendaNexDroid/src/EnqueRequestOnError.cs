/*
 * Fetch callback run when enqueuing a download request fails. It reports the item as failed to the
 * downloader and removes it from the saved queue. It then works through the remaining queue until
 * one download starts successfully. Any exception in the callback is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2core;

namespace ZendaNex.Droid
{
    class EnqueRequestOnError : Java.Lang.Object, IFunc
    {
        public EnqueRequestOnError() : base()
        {
        }

        /// <summary>
        /// JNI constructor used by the Android runtime when it wraps an existing Java instance.
        /// </summary>
        public EnqueRequestOnError(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Must be assigned before Call runs; a null here ends in the empty catch.
        /// </summary>
        public DownloadItem Item { get; set; }

        /// <summary>
        /// async void because the IFunc callback cannot be awaited; nothing observes when it
        /// finishes.
        /// </summary>
        public async void Call(Java.Lang.Object result)
        {
            string resultMesg = "EnqueRequestOnError: Call. ";
            if(result != null)
            {
                resultMesg = resultMesg + result.ToString();
            }
            Logger.Log(resultMesg);
            try
            {
                // Title drops every ".mp4" from the file name, so "clip.mp4" becomes "clip".
                var progress = new Model.DownloadProgress()
                {
                    Status = Model.DownloadStatus.Failed,
                    Id = Item.Id,
                    Title = Item.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                    Url = Item.Url,
                    IsHome = Item.IsHome,
                };
                // The completion event is queued on the UI thread and not awaited, so the queue
                // handling below may run before listeners see the failure.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    (ItemDownloaderService.Instance as ItemDownloader).Fire_DownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(new Exception("Download has failed: " + result.ToString()), false, progress));
                });

                // The failed item is removed first so that GetNextDownloadItem does not hand it
                // back.
                DownloadSessionMetadata.SaveDownloadQueue(Item, DownloadSessionMetadata.DownloadQueueOpp.Remove);

                var nextItem = DownloadSessionMetadata.GetNextDownloadItem(DownloadSessionMetadata.DownloadQueueOpp.None);
                while (nextItem != null)
                {
                    Logger.Log("EnqueRequestOnError: Getting next download item for download: " + nextItem.FileName);
                    var getNextItemResult = await (ItemDownloaderService.Instance as ItemDownloader).DoItemDownload(nextItem).ConfigureAwait(false);
                    // Stops at the first item that starts; each failed item is removed before the
                    // next one is fetched, and the loop ends when no item is returned.
                    if (getNextItemResult.Item1 == DownloadResult.Success)
                    {
                        break;
                    }
                    else
                    {
                        //Getting next download item failed. Move on to next download
                        Logger.Log("EnqueRequestOnError: Getting next download item failed. Move on to next download");
                        DownloadSessionMetadata.SaveDownloadQueue(nextItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                        nextItem = DownloadSessionMetadata.GetNextDownloadItem(DownloadSessionMetadata.DownloadQueueOpp.None);
                    }
                }

            }
            catch
            {

            }
        }
    }
}
