// Stand-in for Fetch2's com.ralbevex.fetch2.Fetch: a download manager that takes requests,
// downloads them one at a time on a thread of its own through its configuration's downloader, and
// calls its listeners and the callers' callbacks on the main thread, as Fetch does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using IDownloadBlock = Com.Ralbevex.Fetch2core.IDownloadBlock;
using IFetchListener = Com.Ralbevex.Fetch2.IFetchListener;
using IFunc = Com.Ralbevex.Fetch2core.IFunc;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Fetch")]
    public sealed class Fetch
    {
        private readonly FetchConfiguration configuration;
        private readonly object gate = new object();
        private readonly List<IFetchListener> listeners = new List<IFetchListener>();
        private readonly List<Download> downloads = new List<Download>();
        private readonly Handler mainThread = new Handler(Looper.MainLooper);

        public Fetch(FetchConfiguration configuration)
        {
            this.configuration = configuration;
            new Thread(run) { IsBackground = true, Name = "Fetch" }.Start();
        }

        public static FetchImpl Impl { get; } = new FetchImpl();

        public Fetch AddListener(IFetchListener listener)
        {
            lock (gate)
            {
                listeners.Add(listener);
            }
            return this;
        }

        /// <summary>
        /// Queues the request (func gets it back), or calls func2 with the error when a download of
        /// the same id is queued or running; an ended one of that id gives way.
        /// </summary>
        public Fetch Enqueue(Request request, IFunc func, IFunc func2)
        {
            var download = new Download(request);
            lock (gate)
            {
                if (downloads.Any(d => d.Id == request.Id && active(d)))
                {
                    post(() => func2?.Call(peer<Com.Ralbevex.Fetch2.Error>(Error.RequestWithIdAlreadyExist)));
                    return this;
                }
                downloads.RemoveAll(d => d.Id == request.Id);
                downloads.Add(download);
                tell(l => l.OnAdded(peer(download)));
                tell(l => l.OnQueued(peer(download), false));
                post(() => func?.Call(peer<Com.Ralbevex.Fetch2.Request>(request)));
                Monitor.PulseAll(gate);
            }
            return this;
        }

        /// <summary>Stops the download of that id and deletes its file.</summary>
        public Fetch Delete(int id, IFunc func, IFunc func2)
        {
            Download download;
            lock (gate)
            {
                download = downloads.FirstOrDefault(d => d.Id == id);
                downloads.Remove(download);
            }
            if (download == null)
            {
                post(() => func2?.Call(peer<Com.Ralbevex.Fetch2.Error>(Error.DownloadNotFound)));
                return this;
            }
            Task.Run(() =>
            {
                download.Stop();
                File.Delete(download.File);
                download.Status = Status.Deleted;
                tell(l => l.OnDeleted(peer(download)));
                post(() => func?.Call(peer<Java.Lang.Object>(download)));
            });
            return this;
        }

        /// <summary>Stops and forgets every download, keeping their files.</summary>
        public Fetch RemoveAll(IFunc func, IFunc func2)
        {
            List<Download> removed;
            lock (gate)
            {
                removed = downloads.ToList();
                downloads.Clear();
            }
            Task.Run(() =>
            {
                foreach (var download in removed)
                {
                    download.Stop();
                    download.Status = Status.Removed;
                    tell(l => l.OnRemoved(peer(download)));
                }
                post(() => func?.Call(peer<Java.Lang.Object>(removed)));
            });
            return this;
        }

        /// <summary>Tells func (a Boolean) whether a download is queued or running.</summary>
        public Fetch HasActiveDownloads(bool includeAddedDownloads, IFunc func)
        {
            bool any;
            lock (gate)
            {
                any = downloads.Any(active);
            }
            post(() => func?.Call(new Java.Lang.Boolean(any)));
            return this;
        }

        private static bool active(Download download) => download.Status == Status.Queued || download.Status == Status.Downloading;

        private void run()
        {
            while (true)
            {
                Download download;
                lock (gate)
                {
                    while ((download = downloads.FirstOrDefault(d => d.Status == Status.Queued)) == null)
                    {
                        Monitor.Wait(gate);
                    }
                    download.Status = Status.Downloading;
                    download.Idle.Reset();
                }
                try
                {
                    tell(l => l.OnStarted(peer(download), new List<IDownloadBlock>(), 1));
                    configuration.Downloader.Execute(download, configuration, () => tell(l => l.OnProgress(peer(download), download.EtaInMilliSeconds, download.DownloadedBytesPerSecond)));
                    download.Status = Status.Completed;
                    tell(l => l.OnCompleted(peer(download)));
                }
                catch (Exception) when (download.Stopping.IsCancellationRequested)
                {
                }
                catch (Exception e)
                {
                    download.Status = Status.Failed;
                    download.Error = e is System.Net.Http.HttpRequestException { StatusCode: not null } ? Error.RequestNotSuccessful : Error.Unknown;
                    tell(l => l.OnError(peer(download), peer<Com.Ralbevex.Fetch2.Error>(download.Error), new Java.Lang.Throwable(e.Message)));
                }
                finally
                {
                    download.Idle.Set();
                }
            }
        }

        /// <summary>Calls each listener on the main thread.</summary>
        private void tell(Action<IFetchListener> call)
        {
            IFetchListener[] each;
            lock (gate)
            {
                each = listeners.ToArray();
            }
            post(() =>
            {
                foreach (var listener in each)
                {
                    call(listener);
                }
            });
        }

        private void post(Action action) => mainThread.Post(action);

        /// <summary>A download as the listeners take it: the binding's IDownload on its handle.</summary>
        private static Com.Ralbevex.Fetch2.IDownload peer(Download download) => peer<Com.Ralbevex.Fetch2.IDownload>(download);

        private static T peer<T>(object value) where T : class => Java.Lang.Object.GetObject<T>(JniObjects.ToHandle(value), JniHandleOwnership.DoNotTransfer);
    }
}
