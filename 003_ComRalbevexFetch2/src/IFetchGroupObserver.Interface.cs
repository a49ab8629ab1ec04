/*
 * Binds a Java observer that is told when a set of downloads changes. OnChanged receives the
 * current download list, the download that triggered the change and a fetch2core Reason. It builds
 * on the IFetchObserver contract, and IFetchGroupObserverInvoker serves as the wrapper for
 * Java-side implementations.
 */
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/FetchGroupObserver", "", "Com.Ralbevex.Fetch2.IFetchGroupObserverInvoker")]
    public partial interface IFetchGroupObserver : Com.Ralbevex.Fetch2core.IFetchObserver, global::Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    { 
        [global::Android.Runtime.Register("onChanged", "(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_Handler:Com.Ralbevex.Fetch2.IFetchGroupObserverInvoker, Fetch2Bindings.Droid")]
        public void OnChanged(System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> data, Com.Ralbevex.Fetch2.IDownload triggerDownload, Com.Ralbevex.Fetch2core.Reason reason);
    }
}
