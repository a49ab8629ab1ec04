/*
 * Declares the managed form of a Java callback interface that reports download lifecycle events
 * for groups of downloads. Each method carries the group id first and the group object last,
 * around the download it concerns. It extends IFetchListener, so an implementer supplies both the
 * plain and the grouped overload of every event. The Register attributes map each member to a Java
 * method name and JNI signature, and name a handler getter on IFetchGroupListenerInvoker that the
 * Android runtime uses to route Java calls into a managed implementer.
 */
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/FetchGroupListener", "", "Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker")]
    public partial interface IFetchGroupListener : IFetchListener, global::Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The JNI signature "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V"
        /// reads as int, Download, FetchGroup, returning void. The C# parameters must follow that
        /// order. The third string is the handler getter plus the assembly, and it is looked up by
        /// its exact text, so renaming the invoker or its getter means editing every such string.
        /// </summary>
        [global::Android.Runtime.Register("onAdded", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnAdded(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onCancelled", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnCancelled(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onCompleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnCompleted(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onDeleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnDeleted(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        /// <summary>
        /// The signature places a fetch2core DownloadBlock and an int (I) block count between the
        /// download and the group. That is why the block type comes from the Fetch2core namespace
        /// imported at the top.
        /// </summary>
        [global::Android.Runtime.Register("onDownloadBlockUpdated", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;ILcom/ralbevex/fetch2/FetchGroup;)V", "GetOnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnDownloadBlockUpdated(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        /// <summary>
        /// The signature types the second argument as com/ralbevex/fetch2/Error rather than
        /// java.lang.Error. The unqualified Error here must therefore bind to the library's Error
        /// class even though Java.Lang is imported, while Throwable does come from Java.Lang.
        /// </summary>
        [global::Android.Runtime.Register("onError", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnError(int groupId, Com.Ralbevex.Fetch2.IDownload download, Error error, Throwable throwable, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onPaused", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnPaused(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        /// <summary>
        /// "JJ" marks two Java longs, surfaced as C# long: first the estimated remaining time in
        /// milliseconds, then the bytes-per-second rate. Swapping them would still compile, because
        /// both have the same type.
        /// </summary>
        [global::Android.Runtime.Register("onProgress", "(ILcom/ralbevex/fetch2/Download;JJLcom/ralbevex/fetch2/FetchGroup;)V", "GetOnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnProgress(int groupId, Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        /// <summary>
        /// Z is the JNI boolean and becomes bool waitingNetwork. Parameter names are not part of
        /// the JNI signature; only position and type are.
        /// </summary>
        [global::Android.Runtime.Register("onQueued", "(ILcom/ralbevex/fetch2/Download;ZLcom/ralbevex/fetch2/FetchGroup;)V", "GetOnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnQueued(int groupId, Com.Ralbevex.Fetch2.IDownload download, bool waitingNetwork, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onRemoved", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnRemoved(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onResumed", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnResumed(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onStarted", "(ILcom/ralbevex/fetch2/Download;Ljava/util/List;ILcom/ralbevex/fetch2/FetchGroup;)V", "GetOnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnStarted(int groupId, Com.Ralbevex.Fetch2.IDownload download, System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
        [global::Android.Runtime.Register("onWaitingNetwork", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler:Com.Ralbevex.Fetch2.IFetchGroupListenerInvoker, Fetch2Bindings.Droid")]
        public void OnWaitingNetwork(int groupId, Com.Ralbevex.Fetch2.IDownload download, Com.Ralbevex.Fetch2.IFetchGroup fetchGroup);
    }
}
