using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;
using Com.Ralbevex.Fetch2core;
using Java.IO;
using Java.Lang;

namespace Com.Ralbevex.Fetch2.Downloader
{

    [global::Android.Runtime.Register("com/ralbevex/fetch2/downloader/FileDownloader$Delegate", "", "Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker")]
    public partial interface IFileDownloaderDelegate : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The downloader reads this getter to check whether the delegate wants it to stop. The
        /// delegate has no setter here, so the value must come from the implementing object itself.
        /// </summary>
        bool Interrupted {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='getInterrupted' and count(parameter)=0]"
            [Register("getInterrupted", "()Z", "GetGetInterruptedHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// This property has the shape of a factory: a getter that returns a DownloadInfo. Each
        /// read is expected to hand out an instance, so it should not be treated as a cached field.
        /// </summary>
        Com.Ralbevex.Fetch2.Database.DownloadInfo NewDownloadInfoInstance {
            // The JNI signature returns com/ralbevex/fetch2/database/DownloadInfo, which is the
            // concrete bound class, not the IDownload interface the other callbacks take. Any C#
            // implementation must therefore return that class or a subclass of it.
            [Register ("getNewDownloadInfoInstance", "()Lcom/ralbevex/fetch2/database/DownloadInfo;", "GetGetNewDownloadInfoInstanceHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
            get;
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
        [Register("onComplete", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnComplete_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void OnComplete(global::Com.Ralbevex.Fetch2.IDownload download);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='onDownloadBlockUpdated' and count(parameter)=3 and parameter[1][@type='com.ralbevex.fetch2.Download'] and parameter[2][@type='com.ralbevex.fetch2core.DownloadBlock'] and parameter[3][@type='int']]"
        [Register("onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", "GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void OnDownloadBlockUpdated(global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='com.ralbevex.fetch2.Download'] and parameter[2][@type='com.ralbevex.fetch2.Error'] and parameter[3][@type='java.lang.Throwable']]"
        [Register("onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", "GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void OnError(global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.Error error, global::Java.Lang.Throwable throwable);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='onProgress' and count(parameter)=3 and parameter[1][@type='com.ralbevex.fetch2.Download'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
        [Register("onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V", "GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void OnProgress(global::Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='onStarted' and count(parameter)=3 and parameter[1][@type='com.ralbevex.fetch2.Download'] and parameter[2][@type='java.util.List&lt;com.ralbevex.fetch2core.DownloadBlock&gt;'] and parameter[3][@type='int']]"
        [Register ("onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", "GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void OnStarted (global::Com.Ralbevex.Fetch2.IDownload download, IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='FileDownloader']/interface[@name='Delegate']/method[@name='saveDownloadProgress' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
        [Register("saveDownloadProgress", "(Lcom/ralbevex/fetch2/Download;)V", "GetSaveDownloadProgress_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegateInvoker, Fetch2Bindings.Droid")]
        void SaveDownloadProgress(global::Com.Ralbevex.Fetch2.IDownload download);
    }
}
