/*
 * Declares the C# binding of a Java download-coordinating interface that is closeable through
 * Java.IO.ICloseable. Callers pass IDownload objects to Start, GetNewFileDownloaderForDownload and
 * GetDownloadFileTempDir, and refer to running downloads by int id through Cancel and Contains.
 * The active set is exposed three ways: as a count, as an IDownload list and as a boxed id list.
 * GetNewFileDownloaderForDownload yields an IFileDownloader. FileDownloaderDelegate returns the
 * same IFileDownloaderDelegate type that IFileDownloader.Delegate holds, which links this manager,
 * each per-download runner and the callbacks together.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;
using Java.IO;

namespace Com.Ralbevex.Fetch2.Downloader
{

    [global::Android.Runtime.Register("com/ralbevex/fetch2/downloader/DownloadManager", "", "Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker")]
    public partial interface IDownloadManager : ICloseable
    {

        /// <summary>
        /// Read-only count bound to getActiveDownloadCount with descriptor ()I. It is fetched by
        /// its own Java call, not derived from ActiveDownloads on the C# side.
        /// </summary>
        int ActiveDownloadCount {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getActiveDownloadCount' and count(parameter)=0]"
            [Register("getActiveDownloadCount", "()I", "GetGetActiveDownloadCountHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// The descriptor ()Ljava/util/List; carries no element type, so IDownload is fixed by this
        /// declaration. That is the same interface Start and GetDownloadFileTempDir accept, so an
        /// entry can be passed back to either.
        /// </summary>
        IList<IDownload> ActiveDownloads {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getActiveDownloads' and count(parameter)=0]"
            [Register("getActiveDownloads", "()Ljava/util/List;", "GetGetActiveDownloadsHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Ids come back as boxed Java.Lang.Integer objects because the Java list is erased. Unbox
        /// with IntValue() before passing one to Cancel or Contains, which take a primitive int.
        /// </summary>
        IList<Java.Lang.Integer> ActiveDownloadsIds {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getActiveDownloadsIds' and count(parameter)=0]"
            [Register("getActiveDownloadsIds", "()Ljava/util/List;", "GetGetActiveDownloadsIdsHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
        }

        int ConcurrentLimit {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getConcurrentLimit' and count(parameter)=0]"
            [Register("getConcurrentLimit", "()I", "GetGetConcurrentLimitHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='setConcurrentLimit' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("setConcurrentLimit", "(I)V", "GetSetConcurrentLimit_IHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] set;
        }

        /// <summary>
        /// The $ in FileDownloader$Delegate marks a Java nested interface, which the binding
        /// surfaces as the top-level C# IFileDownloaderDelegate, so that is the type to implement
        /// or cast to. It is read-only here, whereas IFileDownloader.Delegate also has a setter.
        /// </summary>
        IFileDownloaderDelegate FileDownloaderDelegate {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getFileDownloaderDelegate' and count(parameter)=0]"
            [Register("getFileDownloaderDelegate", "()Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;", "GetGetFileDownloaderDelegateHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Read-only, bound to isClosed ()Z. Closing is done through the Close method inherited
        /// from ICloseable, not through this property.
        /// </summary>
        bool IsClosed {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='isClosed' and count(parameter)=0]"
            [Register("isClosed", "()Z", "GetIsClosedHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='canAccommodateNewDownload' and count(parameter)=0]"
        [Register("canAccommodateNewDownload", "()Z", "GetCanAccommodateNewDownloadHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        bool CanAccommodateNewDownload();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("cancel", "(I)Z", "GetCancel_IHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        bool Cancel(int downloadId);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='cancelAll' and count(parameter)=0]"
        [Register("cancelAll", "()V", "GetCancelAllHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        void CancelAll();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("contains", "(I)Z", "GetContains_IHandler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        bool Contains(int downloadId);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getDownloadFileTempDir' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
        [Register("getDownloadFileTempDir", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;", "GetGetDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        string GetDownloadFileTempDir(global::Com.Ralbevex.Fetch2.IDownload download);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='getNewFileDownloaderForDownload' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
        [Register("getNewFileDownloaderForDownload", "(Lcom/ralbevex/fetch2/Download;)Lcom/ralbevex/fetch2/downloader/FileDownloader;", "GetGetNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader GetNewFileDownloaderForDownload(global::Com.Ralbevex.Fetch2.IDownload download);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
        [Register("start", "(Lcom/ralbevex/fetch2/Download;)Z", "GetStart_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.Downloader.IDownloadManagerInvoker, Fetch2Bindings.Droid")]
        bool Start(global::Com.Ralbevex.Fetch2.IDownload download);
    }
}
