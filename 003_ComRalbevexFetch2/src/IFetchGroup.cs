/*
 * Declares the managed view of the Java type com/ralbevex/fetch2/FetchGroup. It has read-only
 * properties that return lists of IDownload, an int progress, an int Id, a string namespace and a
 * set of observers, plus methods that add and remove IFetchGroupObserver instances. Each member
 * carries a Register attribute naming the Java method, its JNI signature and a connector that
 * points at a handler factory in IFetchGroupInvoker. IFetchGroupInvoker implements these members
 * for FetchGroup objects obtained from Java, and routes Java calls to managed classes that
 * implement this interface.
 */
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/FetchGroup", "", "Com.Ralbevex.Fetch2.IFetchGroupInvoker")]
    public partial interface IFetchGroup : global::Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Each list property maps one-to-one to a no-argument Java getter that returns
        /// java.util.List; the property name is the Java method name without its get prefix.
        /// </summary>
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> AddedDownloads
        {
            // The three Register arguments are the Java method name, its JNI signature (no
            // parameters, returns java.util.List) and the connector: a static handler factory in
            // IFetchGroupInvoker plus the assembly that holds it, which the runtime uses to route
            // Java calls to a managed implementation.
            [global::Android.Runtime.Register("getAddedDownloads", "()Ljava/util/List;", "GetGetAddedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> CancelledDownloads
        {
            [global::Android.Runtime.Register("getCancelledDownloads", "()Ljava/util/List;", "GetGetCancelledDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> CompletedDownloads
        {
            [global::Android.Runtime.Register("getCompletedDownloads", "()Ljava/util/List;", "GetGetCompletedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> DeletedDownloads
        {
            [global::Android.Runtime.Register("getDeletedDownloads", "()Ljava/util/List;", "GetGetDeletedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> DownloadingDownloads
        {
            [global::Android.Runtime.Register("getDownloadingDownloads", "()Ljava/util/List;", "GetGetDownloadingDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> Downloads
        {
            [global::Android.Runtime.Register("getDownloads", "()Ljava/util/List;", "GetGetDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> FailedDownloads
        {
            [global::Android.Runtime.Register("getFailedDownloads", "()Ljava/util/List;", "GetGetFailedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public int GroupDownloadProgress
        {
            [global::Android.Runtime.Register("getGroupDownloadProgress", "()I", "GetGetGroupDownloadProgressHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public int Id
        {
            [global::Android.Runtime.Register("getId", "()I", "GetGetIdHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// The Java getter returns java.lang.String; the invoker turns it into a managed string.
        /// </summary>
        public string Namespace
        {
            [global::Android.Runtime.Register("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// The Java method returns java.util.Set, so it surfaces as an ICollection rather than an
        /// IList, since a set has no index order.
        /// </summary>
        public System.Collections.Generic.ICollection<Com.Ralbevex.Fetch2core.IFetchObserver> Observers
        {
            [global::Android.Runtime.Register("getObservers", "()Ljava/util/Set;", "GetGetObserversHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> PausedDownloads
        {
            [global::Android.Runtime.Register("getPausedDownloads", "()Ljava/util/List;", "GetGetPausedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> QueuedDownloads
        {
            [global::Android.Runtime.Register("getQueuedDownloads", "()Ljava/util/List;", "GetGetQueuedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> RemovedDownloads
        {
            [global::Android.Runtime.Register("getRemovedDownloads", "()Ljava/util/List;", "GetGetRemovedDownloadsHandler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// The params array is marshalled as a Java array of FetchGroupObserver, so callers may
        /// pass any number of observers, including none, which gives an empty array.
        /// </summary>
        [global::Android.Runtime.Register("addFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", "GetAddFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_Handler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
        public void AddFetchGroupObservers(params IFetchGroupObserver[] fetchGroupObservers);
        /// <summary>
        /// Takes the same array signature as AddFetchGroupObservers; the invoker copies the Java
        /// array back into the managed array after the call.
        /// </summary>
        [global::Android.Runtime.Register("removeFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", "GetRemoveFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_Handler:Com.Ralbevex.Fetch2.IFetchGroupInvoker, Fetch2Bindings.Droid")]
        public void RemoveFetchGroupObservers(params IFetchGroupObserver[] fetchGroupObservers);
    }
}
