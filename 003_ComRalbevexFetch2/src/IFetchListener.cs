/*
 * Binds the Java listener through which download lifecycle events reach managed code, with one
 * method per event, each receiving the affected download. The type-level Register pairs the Java
 * interface with IFetchListenerInvoker, which wraps Java-side implementations. Each method
 * attribute names the handler getter used to dispatch a Java call to a managed implementer.
 * IFetchGroupListener extends this interface with overloads that add group context.
 */
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/FetchListener", "", "Com.Ralbevex.Fetch2.IFetchListenerInvoker")]
    public partial interface IFetchListener : global::Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.Register("onAdded", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnAdded(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("onCancelled", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnCancelled(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("onCompleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnCompleted(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("onDeleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnDeleted(Com.Ralbevex.Fetch2.IDownload download);
        /// <summary>
        /// "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V" reads as
        /// download, then block, then the int total block count, returning void.
        /// </summary>
        [global::Android.Runtime.Register("onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", "GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnDownloadBlockUpdated(Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks);
        /// <summary>
        /// Throwable is fully qualified because Java.Lang is not imported in this file. Error must
        /// resolve to the library's com/ralbevex/fetch2/Error binding, as the signature requires.
        /// </summary>
        [global::Android.Runtime.Register("onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", "GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnError(Com.Ralbevex.Fetch2.IDownload download, Error error, Java.Lang.Throwable throwable);
        [global::Android.Runtime.Register("onPaused", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnPaused(Com.Ralbevex.Fetch2.IDownload download);
        /// <summary>
        /// The two J entries are Java longs, in order: estimated time in milliseconds, then
        /// downloaded bytes per second.
        /// </summary>
        [global::Android.Runtime.Register("onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V", "GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnProgress(Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond);
        /// <summary>
        /// Z maps to bool. The name waitingOnNetwork differs from waitingNetwork in the grouped
        /// overload, which is harmless because JNI matches by position and type only.
        /// </summary>
        [global::Android.Runtime.Register("onQueued", "(Lcom/ralbevex/fetch2/Download;Z)V", "GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnQueued(Com.Ralbevex.Fetch2.IDownload download, bool waitingOnNetwork);
        [global::Android.Runtime.Register("onRemoved", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnRemoved(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("onResumed", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnResumed(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", "GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnStarted(Com.Ralbevex.Fetch2.IDownload download, System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks);
        [global::Android.Runtime.Register("onWaitingNetwork", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchListenerInvoker, Fetch2Bindings.Droid")]
        public void OnWaitingNetwork(Com.Ralbevex.Fetch2.IDownload download);
    }
}
