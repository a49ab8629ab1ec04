/*
 * Binds a Java per-download runner that extends Java.Lang.IRunnable, so its work is entered
 * through Run. It exposes its IDownload and a settable IFileDownloaderDelegate for callbacks. Of
 * its three boolean flags, Interrupted and Terminated are writable and CompletedDownload is
 * read-only.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;

namespace Com.Ralbevex.Fetch2.Downloader
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/downloader/FileDownloader", "", "Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker")]
    public partial interface IFileDownloader : IRunnable
    {
        /// <summary>
        /// The Java getter is getCompletedDownload rather than an is-prefixed name, and the C# name
        /// drops the get.
        /// </summary>
        bool CompletedDownload { [Register ("getCompletedDownload", "()Z", "GetGetCompletedDownloadHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] get; }

        /// <summary>
        /// Settable, so the callback target can be replaced from C#; both descriptors use the
        /// nested FileDownloader$Delegate type.
        /// </summary>
        global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate Delegate { [Register ("getDelegate", "()Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;", "GetGetDelegateHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] get; [Register ("setDelegate", "(Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;)V", "GetSetDelegate_Lcom_ralbevex_fetch2_downloader_FileDownloader_Delegate_Handler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] set; }

        /// <summary>
        /// Read-only from C#, bound to getDownload.
        /// </summary>
        global::Com.Ralbevex.Fetch2.IDownload Download { [Register ("getDownload", "()Lcom/ralbevex/fetch2/Download;", "GetGetDownloadHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] get; }

        /// <summary>
        /// Both getter and setter are bound with Z descriptors, so C# code can write this flag as
        /// well as read it.
        /// </summary>
        bool Interrupted { [Register ("getInterrupted", "()Z", "GetGetInterruptedHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] get; [Register ("setInterrupted", "(Z)V", "GetSetInterrupted_ZHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] set; }

        /// <summary>
        /// Bound like Interrupted, with a getter and a setter, unlike the read-only
        /// CompletedDownload.
        /// </summary>
        bool Terminated { [Register ("getTerminated", "()Z", "GetGetTerminatedHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] get; [Register ("setTerminated", "(Z)V", "GetSetTerminated_ZHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderInvoker, Fetch2Bindings.Droid")] set; }
    }
}
