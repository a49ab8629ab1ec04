/*
 * Lets .NET code on Android act as a Java download-event listener and also call that listener's
 * Java methods. Each event has four parts: a static delegate cache, a handler getter named in the
 * Register attribute, a static n_ method that Java calls into, and a public virtual method. The n_
 * method turns the raw JNI handles into managed wrappers and calls the virtual method, which a
 * subclass may override. The virtual method itself packs its arguments into a JNI array and calls
 * the Java method through the shared _members table. That table, keyed by the Java class name, is
 * the only state the instance and static members share.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='AbstractFetchListener']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/AbstractFetchListener", DoNotGenerateAcw=true)]
	public abstract class AbstractFetchListener : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetchListener {
		/// <summary>
		/// Raw JNI class handle for the Java class, read from the same peer table that every method
		/// call in this class goes through.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the per-class member table, so lookups made for this type resolve
		/// against this Java class and not against Java.Lang.Object's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the runtime compares against when it decides whether a call should go to
		/// the Java implementation directly or dispatch virtually to a managed override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered for this Java class; when the runtime type of the instance is a
		/// subclass, this lets the base methods tell the two apart.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected AbstractFetchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java object through its no-argument constructor, descriptor "()V", and
		/// binds it to this managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractFetchListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a subclass constructor or the runtime has bound a Java
			// object first; creating another one here would replace that binding, so the
			// constructor stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than this class lets a managed subclass get an
			// instance of its own Java counterpart class, which routes Java callbacks back to its
			// overrides.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The local reference returned by StartCreateInstance is handed over with
			// TransferLocalRef, so this object now owns it. The handle is set before the
			// constructor runs so that any callback made during construction can find this
			// instance.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only once the handle is stored; reversing the two steps
			// would leave callbacks during construction without a managed peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate created on first request and then reused; holding it in a static field keeps it
		/// reachable for as long as native code may hold a pointer to it.
		/// </summary>
		static Delegate cb_onAdded_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnAdded names this method, and the runtime calls it when it
		/// registers natives for a managed subclass. It is reached by name, not through a direct
		/// call.
		/// </summary>
		static Delegate GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Lazy creation: the first request wraps n_OnAdded, and later requests return the
			// cached delegate. The cast picks the marshal shape: two pointers (env and this), one
			// object reference, and a void return.
			if (cb_onAdded_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onAdded_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdded_Lcom_ralbevex_fetch2_Download_);
			return cb_onAdded_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Entry point Java calls when onAdded runs on an object that has a managed peer. It gets
		/// raw handles and forwards them to the virtual OnAdded.
		/// </summary>
		static void n_OnAdded_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			// Looks up the managed peer bound to the Java object. DoNotTransfer leaves the
			// incoming reference with JNI, which frees it when the native call returns.
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument arrives as a zero handle and comes out here as a null download;
			// any other handle is wrapped without taking ownership.
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnAdded (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// The attribute ties this method to the Java method name and descriptor, and names the
		/// handler getter above so Java calls reach overrides in subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("onAdded", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnAdded (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				// One slot per Java parameter, allocated on the stack for the length of this call
				// only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent to Java as a zero handle, so Java receives null rather
				// than the call throwing on the managed side.
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// The key string joins the method name and JNI descriptor and is used to look up
				// and cache the method ID. When the instance is a managed subclass, this call
				// reaches the Java base implementation, so an override that calls base does not
				// loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdded.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				// Keeps the wrapper reachable until the JNI call has returned, so its finalizer
				// cannot release the handle that was passed in the argument slot.
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the onCancelled callback delegate, filled by the getter below in the same way
		/// as for onAdded.
		/// </summary>
		static Delegate cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCancelled_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Lcom_ralbevex_fetch2_Download_);
			return cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards a Java onCancelled call to the managed OnCancelled override, wrapping the
		/// download handle without taking ownership.
		/// </summary>
		static void n_OnCancelled_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelled (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-argument call sequence as OnAdded, aimed at onCancelled.
		/// </summary>
		[global::Android.Runtime.Register ("onCancelled", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnCancelled (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCancelled.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the onCompleted callback delegate, created once and then reused.
		/// </summary>
		static Delegate cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCompleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Turns the Java this and download handles into wrappers and calls the virtual
		/// OnCompleted.
		/// </summary>
		static void n_OnCompleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onCompleted with the download handle, or zero when download is null.
		/// </summary>
		[global::Android.Runtime.Register ("onCompleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnCompleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCompleted.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the onDeleted callback delegate.
		/// </summary>
		static Delegate cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onDeleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-to-managed entry point for onDeleted; the incoming references stay owned by JNI.
		/// </summary>
		static void n_OnDeleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnDeleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java onDeleted; the finally block keeps the argument alive even when the call
		/// throws.
		/// </summary>
		[global::Android.Runtime.Register ("onDeleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnDeleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDeleted.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the block-update callback, whose marshal shape adds an int after two object
		/// references.
		/// </summary>
		static Delegate cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
#pragma warning disable 0169
		static Delegate GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler ()
		{
			if (cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == null)
				cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I);
			return cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		}

		/// <summary>
		/// totalBlocks comes in as a plain int and is passed on unchanged. Only the two object
		/// handles need wrapping.
		/// </summary>
		static void n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// The block wrapper comes from a second namespace, but it is resolved the same way: a
			// zero handle gives null.
			global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadBlockUpdated (download, downloadBlock, totalBlocks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor order is download, block, int; the argument slots below must match that order
		/// exactly or the call gets mismatched values.
		/// </summary>
		[global::Android.Runtime.Register ("onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", "GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler")]
		public virtual unsafe void OnDownloadBlockUpdated (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks)
		{
			try {
				// Three slots: two object handles, then the int value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [1] = new JniArgumentValue ((downloadBlock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
				// The int is stored by value, so no KeepAlive is needed for it; only the two
				// reference arguments are kept alive below.
				__args [2] = new JniArgumentValue (totalBlocks);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDownloadBlockUpdated.(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
				global::System.GC.KeepAlive (downloadBlock);
			}
		}

		/// <summary>
		/// Cache for the error callback, which carries three object references: the download, the
		/// error value and a Java throwable.
		/// </summary>
		static Delegate cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == null)
				cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_);
			return cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Each of the three handles is wrapped on its own, so any of them may arrive as null
		/// without affecting the others.
		/// </summary>
		static void n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_error, IntPtr native_throwable)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.Error error = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnError (download, error, throwable);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the error details back to Java in descriptor order: download, error, throwable.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", "GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnError (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.Error error, global::Java.Lang.Throwable throwable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Error is treated as a Java object here, so its handle goes in the slot and not a
				// managed value.
				__args [1] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				// All three reference arguments are kept alive, since their handles are in the
				// slots until the call returns.
				global::System.GC.KeepAlive (download);
				global::System.GC.KeepAlive (error);
				global::System.GC.KeepAlive (throwable);
			}
		}

		/// <summary>
		/// Cache for the onPaused callback delegate.
		/// </summary>
		static Delegate cb_onPaused_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onPaused_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onPaused_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_ralbevex_fetch2_Download_);
			return cb_onPaused_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards a Java onPaused call to the managed override.
		/// </summary>
		static void n_OnPaused_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnPaused (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onPaused with the download's handle.
		/// </summary>
		[global::Android.Runtime.Register ("onPaused", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnPaused (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPaused.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the progress callback; the JJ in its shape stands for the two long arguments
		/// that follow the download.
		/// </summary>
		static Delegate cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
#pragma warning disable 0169
		static Delegate GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler ()
		{
			if (cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ == null)
				cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ);
			return cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		}

		/// <summary>
		/// Both long values come over as 64-bit numbers with no wrapping; only the download needs
		/// to be looked up.
		/// </summary>
		static void n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (download, etaInMilliSeconds, downloadedBytesPerSecond);
		}
#pragma warning restore 0169

		/// <summary>
		/// Example: OnProgress(d, 5000, 1024) fills slot 0 with d's handle, slot 1 with 5000 and
		/// slot 2 with 1024, matching the "JJ" in the descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V", "GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler")]
		public virtual unsafe void OnProgress (global::Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Values go in descriptor order: the eta first, then the bytes per second;
				// swapping them would pass each value into the other Java parameter.
				__args [1] = new JniArgumentValue (etaInMilliSeconds);
				__args [2] = new JniArgumentValue (downloadedBytesPerSecond);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProgress.(Lcom/ralbevex/fetch2/Download;JJ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the queued callback, whose shape ends in a boolean flag.
		/// </summary>
		static Delegate cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
#pragma warning disable 0169
		static Delegate GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler ()
		{
			if (cb_onQueued_Lcom_ralbevex_fetch2_Download_Z == null)
				cb_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnQueued_Lcom_ralbevex_fetch2_Download_Z);
			return cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		}

		/// <summary>
		/// waitingOnNetwork arrives already marshalled as a bool and is passed through unchanged.
		/// </summary>
		static void n_OnQueued_Lcom_ralbevex_fetch2_Download_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_download, bool waitingOnNetwork)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnQueued (download, waitingOnNetwork);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onQueued with the download and the boolean flag.
		/// </summary>
		[global::Android.Runtime.Register ("onQueued", "(Lcom/ralbevex/fetch2/Download;Z)V", "GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler")]
		public virtual unsafe void OnQueued (global::Com.Ralbevex.Fetch2.IDownload download, bool waitingOnNetwork)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// The bool goes in as a JNI boolean value, so it needs no handle and no KeepAlive.
				__args [1] = new JniArgumentValue (waitingOnNetwork);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onQueued.(Lcom/ralbevex/fetch2/Download;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the onRemoved callback delegate.
		/// </summary>
		static Delegate cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onRemoved_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoved_Lcom_ralbevex_fetch2_Download_);
			return cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-to-managed entry point for onRemoved.
		/// </summary>
		static void n_OnRemoved_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoved (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onRemoved with the download handle, or zero for null.
		/// </summary>
		[global::Android.Runtime.Register ("onRemoved", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnRemoved (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRemoved.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the onResumed callback delegate.
		/// </summary>
		static Delegate cb_onResumed_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onResumed_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onResumed_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResumed_Lcom_ralbevex_fetch2_Download_);
			return cb_onResumed_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-to-managed entry point for onResumed.
		/// </summary>
		static void n_OnResumed_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnResumed (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onResumed through the shared member table.
		/// </summary>
		[global::Android.Runtime.Register ("onResumed", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnResumed (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onResumed.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the started callback, whose second argument is a Java list of blocks rather
		/// than a single object.
		/// </summary>
		static Delegate cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler ()
		{
			if (cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == null)
				cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I);
			return cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		}

		/// <summary>
		/// The list handle becomes a managed IList view with DoNotTransfer, so JNI keeps ownership
		/// of the incoming reference.
		/// </summary>
		static void n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (download, downloadBlocks, totalBlocks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the other calls, this one has to build a Java-side list reference before it can
		/// invoke the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", "GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler")]
		public virtual unsafe void OnStarted (global::Com.Ralbevex.Fetch2.IDownload download, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks)
		{
			// Converts the managed list into a local JNI reference before the try, so that the
			// finally block always has a value to delete.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [1] = new JniArgumentValue (native_downloadBlocks);
				__args [2] = new JniArgumentValue (totalBlocks);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStarted.(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", this, __args);
			} finally {
				// Frees the local list reference made above; local references are limited per
				// native frame, and repeated calls without this step could use them up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadBlocks);
				global::System.GC.KeepAlive (download);
				// Keeps the managed list and download reachable until the Java call has finished
				// with their handles.
				global::System.GC.KeepAlive (downloadBlocks);
			}
		}

		/// <summary>
		/// Cache for the onWaitingNetwork callback delegate.
		/// </summary>
		static Delegate cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_);
			return cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-to-managed entry point for onWaitingNetwork.
		/// </summary>
		static void n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnWaitingNetwork (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onWaitingNetwork with the download handle.
		/// </summary>
		[global::Android.Runtime.Register ("onWaitingNetwork", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnWaitingNetwork (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWaitingNetwork.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Shared member table for this Java class; all the constructor and method calls above
		/// resolve their IDs through it, using the "name.descriptor" strings as keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/AbstractFetchListener", typeof (AbstractFetchListener));
	}
}
