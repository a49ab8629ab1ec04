using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;

namespace Com.Ralbevex.Fetch2
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='Fetch']"
    [Register ("com/ralbevex/fetch2/Fetch", "", "Com.Ralbevex.Fetch2.IFetchInvoker")]
    public partial interface IFetch : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register ("addActiveDownloadsObserver", "(ZLcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetAddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch AddActiveDownloadsObserver (bool includeAddedDownloads, IFetchObserver? fetchObserver);
        [Register ("addCompletedDownload", "(Lcom/ralbevex/fetch2/CompletedDownload;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetAddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AddCompletedDownload (global::Com.Ralbevex.Fetch2.CompletedDownload completedDownload, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("addCompletedDownloads", "(Ljava/util/List;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetAddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AddCompletedDownloads (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload> completedDownloads, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener);
        [Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;Z)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener, bool notify);
        [Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;ZZ)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZZHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener, bool notify, bool autoStart);
        [Register ("attachFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetAttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch AttachFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers);
        [Register ("awaitFinish", "()V", "GetAwaitFinishHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        void AwaitFinish ();
        [Register ("awaitFinishOrTimeout", "(J)V", "GetAwaitFinishOrTimeout_JHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        void AwaitFinishOrTimeout (long allowTimeInMilliseconds);
        [Register ("cancel", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Cancel (int id);
        [Register ("cancel", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Cancel (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("cancel", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids);
        [Register ("cancel", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("cancelAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetCancelAllHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch CancelAll ();
        [Register ("cancelAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch CancelAll(global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("cancelGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetCancelGroup_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch CancelGroup(int id);
        [Register ("cancelGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch CancelGroup(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("close", "()V", "GetCloseHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        void Close();
        [Register ("delete", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch Delete(int id);
        [Register ("delete", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch Delete(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("delete", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids);
        [Register ("delete", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("deleteAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch DeleteAll();
        [Register ("deleteAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch DeleteAll(global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("deleteAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllInGroupWithStatus_ILjava_util_List_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses);
        [Register ("deleteAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch DeleteAllWithStatus (global::Com.Ralbevex.Fetch2.Status status, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch DeleteAllWithStatus(global::Com.Ralbevex.Fetch2.Status status);
        [Register ("deleteGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteGroup_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch DeleteGroup (int id);
        [Register ("deleteGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch DeleteGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("enableLogging", "(Z)Lcom/ralbevex/fetch2/Fetch;", "GetEnableLogging_ZHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch EnableLogging (bool enabled);
        [Register ("enqueue", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetEnqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Enqueue (global::Com.Ralbevex.Fetch2.Request request, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        global::Com.Ralbevex.Fetch2.FetchConfiguration FetchConfiguration {
            [Register ("getFetchConfiguration", "()Lcom/ralbevex/fetch2/FetchConfiguration;", "GetGetFetchConfigurationHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")] get;
        }
        [Register ("freeze", "()Lcom/ralbevex/fetch2/Fetch;", "GetFreezeHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Freeze ();
        [Register ("freeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetFreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Freeze (global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("getAllGroupIds", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetAllGroupIds_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetAllGroupIds (global::Com.Ralbevex.Fetch2core.IFunc func);
        [Register ("getContentLengthForRequest", "(Lcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetContentLengthForRequest (global::Com.Ralbevex.Fetch2.Request request, bool fromServer, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("getDownload", "(ILcom/ralbevex/fetch2core/Func2;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownload_ILcom_ralbevex_fetch2core_Func2_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetDownload (int id, global::Com.Ralbevex.Fetch2core.IFunc2 func2);
        [Register ("getDownloadBlocks", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetDownloadBlocks (int downloadId, global::Com.Ralbevex.Fetch2core.IFunc func);
        [Register ("getDownloads", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloads_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::Com.Ralbevex.Fetch2core.IFunc func);
        [Register ("getDownloads", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList, global::Com.Ralbevex.Fetch2core.IFunc func);
        [Register ("getDownloadsByRequestIdentifier", "(JLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsByRequestIdentifier (long identifier, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getDownloadsByTag", "(Ljava/lang/String;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsByTag (string? tag, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getDownloadsInGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsInGroup (int groupId, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getDownloadsInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getDownloadsWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsWithStatus (global::Com.Ralbevex.Fetch2.Status? status, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getDownloadsWithStatus", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsWithStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getFetchFileServerCatalog", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetFetchFileServerCatalog (global::Com.Ralbevex.Fetch2.Request? request, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("getFetchGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchGroup_ILcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetFetchGroup (int group, global::Com.Ralbevex.Fetch2core.IFunc? func);
        [Register ("getServerResponse", "(Ljava/lang/String;Ljava/util/Map;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? GetServerResponse (string? url, global::System.Collections.Generic.IDictionary<string?, string?>? headers, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("hasActiveDownloads", "(ZLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetHasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? HasActiveDownloads (bool includeAddedDownloads, global::Com.Ralbevex.Fetch2core.IFunc? func);
        bool IsClosed {
            [Register ("isClosed", "()Z", "GetIsClosedHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")] get;
        }
        global::System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2.IFetchListener> ListenerSet {
            [Register ("getListenerSet", "()Ljava/util/Set;", "GetGetListenerSetHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")] get;
        }
        string Namespace {
            [Register ("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")] get;
        }
        [Register ("pause", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetPause_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch? Pause (int id);
        [Register ("removeAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "")]
        IFetch RemoveAll (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("removeAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "")]
        IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses);
        [Register ("removeAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status status);
        [Register ("removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status status, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("removeFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers);
        [Register ("removeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveGroup_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveGroup (int id);
        [Register ("removeGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("removeListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveListener_Lcom_ralbevex_fetch2_FetchListener_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RemoveListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener);
        [Register ("renameCompletedDownloadFile", "(ILjava/lang/String;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch RenameCompletedDownloadFile (int id, string? newFileName, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("replaceExtras", "(ILcom/ralbevex/fetch2core/Extras;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        IFetch ReplaceExtras (int id, global::Com.Ralbevex.Fetch2core.Extras? extras, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("resetAutoRetryAttempts", "(IZLcom/ralbevex/fetch2core/Func2;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch ResetAutoRetryAttempts(int downloadId, bool retryDownload, global::Com.Ralbevex.Fetch2core.IFunc2 func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("resume", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetResume_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Resume(int id);
        [Register ("resume", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetResume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Resume(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("resume", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetResume_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Resume(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids);
        [Register ("resume", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetResume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Resume(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("resumeAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetResumeAllHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch ResumeAll();
        [Register ("resumeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetResumeGroup_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id);
        [Register ("resumeGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("retry", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Retry(int id);
        [Register ("retry", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Retry(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("retry", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Retry(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids);
        [Register ("retry", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Retry(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2);
        [Register ("setDownloadConcurrentLimit", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetSetDownloadConcurrentLimit_IHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch SetDownloadConcurrentLimit(int downloadConcurrentLimit);
        [Register ("setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)Lcom/ralbevex/fetch2/Fetch;", "GetSetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch SetGlobalNetworkType (global::Com.Ralbevex.Fetch2.NetworkType networkType);
        [Register ("unfreeze", "()Lcom/ralbevex/fetch2/Fetch;", "GetUnfreezeHandler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Unfreeze ();
        [Register ("unfreeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetUnfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch Unfreeze (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
        [Register ("updateRequest", "(ILcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetUpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler:Com.Ralbevex.Fetch2.IFetchInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.IFetch UpdateRequest (int requestId, global::Com.Ralbevex.Fetch2.Request? updatedRequest, bool notifyListeners, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2);
    }
}
