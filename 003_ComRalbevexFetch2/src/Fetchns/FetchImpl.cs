/*
 * Exposes the Java class com/ralbevex/fetch2/fetchns/FetchImpl to .NET as a managed peer that
 * implements IFetch, and carries calls across JNI in both directions. Going from .NET to Java,
 * each public member packs its arguments into a stack-allocated JniArgumentValue array and invokes
 * the Java method by a "name.signature" id through _members. Going from Java to .NET, the Register
 * attribute on a member names a Get…Handler method. That handler creates a delegate over the
 * matching static n_ method on first use and caches it in a static cb_ field. The n_ method looks
 * up the managed peer from the raw JNI handle, converts the arguments, calls the virtual member,
 * and returns the result as a new local JNI reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchImpl", DoNotGenerateAcw=true)]
	public partial class FetchImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {
		/// <summary>
		/// These static fields cache one callback delegate each. A field stays null until its
		/// Get…Handler runs for the first time, and the same delegate is reused after that. The
		/// part of the name after the Java method name repeats the JNI parameter signature. For
		/// example, cb_cancel_I and cb_cancel_Ljava_util_List_ belong to cancel(int) and
		/// cancel(List). Without the suffix, Java overloads that share a name would collide on a
		/// single field.
		/// </summary>
		static Delegate cb_isClosed;
		static Delegate cb_getListenerSet;
		static Delegate cb_getNamespace;
		/// <summary>
		/// Example of how the suffix is read: "Z" is a boolean parameter and
		/// "Lcom_ralbevex_fetch2core_FetchObserver_" is an object parameter of that class. Together
		/// they match addActiveDownloadsObserver(boolean, FetchObserver).
		/// </summary>
		static Delegate cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_;
		static Delegate cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_addListener_Lcom_ralbevex_fetch2_FetchListener_;
		static Delegate cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z;
		static Delegate cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ;
		static Delegate cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		static Delegate cb_awaitFinish;
		static Delegate cb_awaitFinishOrTimeout_J;
		static Delegate cb_cancel_I;
		static Delegate cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_cancel_Ljava_util_List_;
		static Delegate cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_cancelAll;
		static Delegate cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_cancelGroup_I;
		static Delegate cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_close;
		static Delegate cb_delete_I;
		static Delegate cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_freeze;
		static Delegate cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownload_ILcom_ralbevex_fetch2core_Func2_;
		static Delegate cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloads_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_;
		static Delegate cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_;
		static Delegate cb_pause_I;
		static Delegate cb_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_pause_Ljava_util_List_;
		static Delegate cb_pause_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_pauseAll;
		static Delegate cb_pauseGroup_I;
		static Delegate cb_pauseGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_remove_I;
		static Delegate cb_remove_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_remove_Ljava_util_List_;
		static Delegate cb_remove_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_removeActiveDownloadsObserver_Lcom_ralbevex_fetch2core_FetchObserver_;
		static Delegate cb_removeAll;
		static Delegate cb_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_removeAllInGroupWithStatus_ILjava_util_List_;
		static Delegate cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_;
		static Delegate cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		static Delegate cb_removeGroup_I;
		static Delegate cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_;
		static Delegate cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_resume_I;
		static Delegate cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_resume_Ljava_util_List_;
		static Delegate cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_resumeAll;
		static Delegate cb_resumeGroup_I;
		static Delegate cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_retry_I;
		static Delegate cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_retry_Ljava_util_List_;
		static Delegate cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_setDownloadConcurrentLimit_I;
		static Delegate cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_;
		static Delegate cb_unfreeze;
		static Delegate cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		static Delegate cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;

#pragma warning disable 1591
		/// <summary>
		/// Returns the JNI jclass handle of the Java class described by _members. The new modifier
		/// hides the member of the same name inherited from Java.Lang.Object, so code inside this
		/// class resolves class_ref to FetchImpl's Java class rather than java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this Java class. Lookups the base
		/// class makes through JniPeerMembers therefore target
		/// com/ralbevex/fetch2/fetchns/FetchImpl.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the runtime the Java class handle that this binding level corresponds to. It comes
		/// from the same _members peer type as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed Type paired with ThresholdClass, taken from _members.ManagedPeerType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. With TransferLocalRef the
		/// wrapper takes over the local reference it is given; with DoNotTransfer the caller keeps
		/// ownership.
		/// </summary>
		protected FetchImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Its Register attribute gives an empty connector string, so no handler is registered for
		/// this getter and Java cannot route getFetchConfiguration back into a managed override.
		/// </summary>
		public unsafe FetchConfiguration FetchConfiguration {
			[global::Android.Runtime.Register ("getFetchConfiguration", "()Lcom/ralbevex/fetch2/FetchConfiguration;", "")]
			get {
				const string __id = "getFetchConfiguration.()Lcom/ralbevex/fetch2/FetchConfiguration;";
				// This is a nonvirtual invocation, so the FetchImpl Java implementation runs even
				// if the object is an instance of a Java subclass that overrides
				// getFetchConfiguration. The null argument means the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef passes the returned local reference to the wrapper. The
				// trailing "!" only silences nullable warnings and checks nothing at run time.
				return global::Java.Lang.Object.GetObject<FetchConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Called through the name "GetIsClosedHandler" in the Register attribute on IsClosed. The
		/// null check and assignment are not locked, so concurrent first calls may each build a
		/// delegate, and the last assignment is the one kept.
		/// </summary>
		static Delegate GetIsClosedHandler ()
		{
			// _JniMarshal_PP_Z names the native shape: two pointer parameters (JNIEnv and this)
			// and a boolean result. It must match n_IsClosed exactly for the cast to compile.
			if (cb_isClosed == null)
				cb_isClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsClosed);
			return cb_isClosed;
		}

		/// <summary>
		/// Java enters here when isClosed() is called on an object whose managed type overrides
		/// IsClosed.
		/// </summary>
		static bool n_IsClosed (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame, and
			// the wrapper must not release it.
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property dispatches to the most-derived managed override. The
			// bool is then returned to Java as a jboolean.
			return __this.IsClosed;
		}

		public virtual unsafe bool IsClosed {
			[global::Android.Runtime.Register ("isClosed", "()Z", "GetIsClosedHandler")]
			get {
				const string __id = "isClosed.()Z";
				// A virtual call on the Java side, so an override in a Java subclass of FetchImpl
				// is honoured. "()Z" means the method has no parameters and returns a boolean.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached the same way as the other handlers, here for getListenerSet; _JniMarshal_PP_L
		/// returns an object reference instead of a boolean.
		/// </summary>
		static Delegate GetGetListenerSetHandler ()
		{
			if (cb_getListenerSet == null)
				cb_getListenerSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListenerSet);
			return cb_getListenerSet;
		}

		/// <summary>
		/// Converts the managed ListenerSet result into a java.util.Set local reference. Java
		/// receives that reference as the return value of getListenerSet().
		/// </summary>
		static IntPtr n_GetListenerSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2.IFetchListener>.ToLocalJniHandle (__this.ListenerSet);
		}

		/// <summary>
		/// Typed as ICollection because JavaSet&lt;T&gt; presents a java.util.Set through the .NET
		/// collection interfaces.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2.IFetchListener> ListenerSet {
			[global::Android.Runtime.Register ("getListenerSet", "()Ljava/util/Set;", "GetGetListenerSetHandler")]
			get {
				const string __id = "getListenerSet.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Set handle, and TransferLocalRef lets the
				// wrapper dispose of the local reference Java returned.
				return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2.IFetchListener>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Handler for getNamespace, cached in cb_getNamespace and built over n_GetNamespace.
		/// </summary>
		static Delegate GetGetNamespaceHandler ()
		{
			if (cb_getNamespace == null)
				cb_getNamespace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNamespace);
			return cb_getNamespace;
		}

		/// <summary>
		/// Java calls this for getNamespace() when the managed type overrides Namespace.
		/// </summary>
		static IntPtr n_GetNamespace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString creates a java.lang.String local reference from the managed string,
			// and Java receives it as the return value.
			return JNIEnv.NewString (__this.Namespace);
		}

		public virtual unsafe string Namespace {
			[global::Android.Runtime.Register ("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler")]
			get {
				const string __id = "getNamespace.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string. TransferLocalRef makes
				// it release the returned local reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Handler for the Java overload addActiveDownloadsObserver(boolean, FetchObserver). In the
		/// delegate type _JniMarshal_PPZL_L, the letters after PP list a boolean then an object
		/// parameter, and the final L is the object result.
		/// </summary>
		static Delegate GetAddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_Handler ()
		{
			if (cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ == null)
				cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_AddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_);
			return cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_;
		}

		/// <summary>
		/// Parameter order mirrors the JNI signature: environment, this, then the boolean and the
		/// observer handle.
		/// </summary>
		static IntPtr n_AddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, bool includeAddedDownloads, IntPtr native_fetchObserver)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The observer handle is borrowed from the Java caller, hence DoNotTransfer. A null
			// handle becomes a null wrapper, which is passed on to the managed method.
			global::Com.Ralbevex.Fetch2core.IFetchObserver? fetchObserver = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFetchObserver> (native_fetchObserver, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the returned IFetch wrapper into a fresh local reference,
			// because the Java caller expects to own the reference it receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddActiveDownloadsObserver (includeAddedDownloads, fetchObserver));
			return __ret;
		}

		[global::Android.Runtime.Register ("addActiveDownloadsObserver", "(ZLcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetAddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch? AddActiveDownloadsObserver (bool includeAddedDownloads, global::Com.Ralbevex.Fetch2core.IFetchObserver? fetchObserver)
		{
			// The id pairs the Java method name with its exact JNI descriptor. Changing either
			// part makes the lookup resolve a different Java method or none at all.
			const string __id = "addActiveDownloadsObserver.(ZLcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				// The array has one slot per Java parameter, filled in signature order: index 0
				// for Z, index 1 for the observer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (includeAddedDownloads);
				// A null observer is sent as IntPtr.Zero, which Java receives as null. Otherwise
				// the cast to Java.Lang.Object exposes the underlying JNI handle.
				__args [1] = new JniArgumentValue ((fetchObserver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchObserver).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned IFetch is wrapped from a local reference the wrapper now owns. A
				// null Java result yields null, which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive in finally keeps the observer wrapper reachable until the Java call
				// has returned. Without it, the wrapper could be collected while Java is still
				// using its handle.
				global::System.GC.KeepAlive (fetchObserver);
			}
		}

		/// <summary>
		/// Handler for addCompletedDownload. _JniMarshal_PPLZLL_L matches n_AddCompletedDownload:
		/// two pointers, then object, boolean, object and object parameters, returning an object.
		/// </summary>
		static Delegate GetAddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_AddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java calls this when the managed type overrides AddCompletedDownload. func and func2 are
		/// the two Func callback objects from the Java signature, in that order.
		/// </summary>
		static IntPtr n_AddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completedDownload, bool alertListeners, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.CompletedDownload? completedDownload = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.CompletedDownload> (native_completedDownload, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// Every incoming argument is converted with DoNotTransfer before the virtual call, so
			// only the result creates a new reference for Java to own.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCompletedDownload (completedDownload, alertListeners, func, func2));
			return __ret;
		}

		/// <summary>
		/// func and func2 are passed straight through as Java Func objects. Their roles are decided
		/// by the Java method, not here.
		/// </summary>
		[global::Android.Runtime.Register ("addCompletedDownload", "(Lcom/ralbevex/fetch2/CompletedDownload;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetAddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch? AddCompletedDownload (global::Com.Ralbevex.Fetch2.CompletedDownload? completedDownload, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			const string __id = "addCompletedDownload.(Lcom/ralbevex/fetch2/CompletedDownload;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				// Four slots in descriptor order: CompletedDownload, boolean, Func, Func.
				// Reordering them would pass values into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((completedDownload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) completedDownload).Handle);
				__args [1] = new JniArgumentValue (alertListeners);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// Virtual Java call; its result is a Fetch reference that is wrapped as IFetch on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three reference arguments are kept alive until after the Java call, for the
				// same reason as in AddActiveDownloadsObserver.
				global::System.GC.KeepAlive (completedDownload);
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

		/// <summary>
		/// Handler for the list overload addCompletedDownloads. It reuses the _JniMarshal_PPLZLL_L
		/// shape, because a java.util.List is also an object parameter.
		/// </summary>
		static Delegate GetAddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_AddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java entry for addCompletedDownloads on managed overrides, taking the list handle in
		/// place of a single download.
		/// </summary>
		static IntPtr n_AddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completedDownloads, bool alertListeners, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<T>.FromJniHandle presents the incoming java.util.List as an
			// IList<CompletedDownload>. DoNotTransfer leaves the list reference with the Java
			// caller.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload>? completedDownloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.CompletedDownload>.FromJniHandle (native_completedDownloads, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCompletedDownloads (completedDownloads, alertListeners, func, func2));
			return __ret;
		}

		/// <summary>
		/// Unlike the single-item overload, this one must build a Java list from the managed IList
		/// before the call can be made.
		/// </summary>
		[global::Android.Runtime.Register ("addCompletedDownloads", "(Ljava/util/List;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetAddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch? AddCompletedDownloads (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload>? completedDownloads, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			const string __id = "addCompletedDownloads.(Ljava/util/List;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			// Created before the try block, so if conversion throws there is no local reference
			// for the finally block to delete.
			IntPtr native_completedDownloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.CompletedDownload>.ToLocalJniHandle (completedDownloads);
			// Every call made after the list is converted is inside this try, so the local
			// reference is released on both success and failure.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_completedDownloads);
				__args [1] = new JniArgumentValue (alertListeners);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary Java list reference. JNI local-reference tables are
				// limited in size, and repeated calls from a long-running native frame would
				// otherwise keep filling them.
				JNIEnv.DeleteLocalRef (native_completedDownloads);
				// The managed list is kept alive alongside the callbacks until the Java call
				// completes.
				global::System.GC.KeepAlive (completedDownloads);
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

		/// <summary>
		/// Handler for the one-argument addListener overload. _JniMarshal_PPL_L takes one object
		/// parameter and returns an object.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_Handler ()
		{
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_;
		}

		/// <summary>
		/// Java calls this for addListener(FetchListener) when the managed type overrides
		/// AddListener(IFetchListener).
		/// </summary>
		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchListener? listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddListener (listener));
			return __ret;
		}

		/// <summary>
		/// Java-side overload taking only a listener. Its two-argument sibling below has its own
		/// id, handler and cached delegate.
		/// </summary>
		[global::Android.Runtime.Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch? AddListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener)
		{
			const string __id = "addListener.(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Handler for addListener(FetchListener, boolean). It has its own cb_ field so the two
		/// addListener overloads never share a delegate.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZHandler ()
		{
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_Z);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z;
		}

		/// <summary>
		/// The notify flag arrives as a plain bool, so it needs no conversion.
		/// </summary>
		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool notify)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchListener? listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddListener (listener, notify));
			return __ret;
		}

		/// <summary>
		/// Overload that also passes a notify flag through to the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;Z)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZHandler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch? AddListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener, bool notify)
		{
			const string __id = "addListener.(Lcom/ralbevex/fetch2/FetchListener;Z)Lcom/ralbevex/fetch2/Fetch;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Slot 1 carries the flag as a JNI boolean, matching the "Z" after the listener in
				// the descriptor.
				__args [1] = new JniArgumentValue (notify);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

#pragma warning restore 1591
	}
}
