/*
 * Lets managed code call a Java object that implements the DownloadManager interface through JNI,
 * and lets Java call a managed implementation of that interface. The constructor checks that the
 * handle implements the interface and keeps a global reference to the object's concrete class in
 * class_ref. Each outgoing member looks up its Java method ID against class_ref on first use,
 * caches it in an instance field, then calls the method on Handle. Incoming calls go the other
 * way: a static n_ callback turns native__this into the managed IDownloadManager, and its handler
 * getter builds and caches the delegate that wraps that callback. Dispose releases the class
 * reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralbevex.Fetch2;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Downloader {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='DownloadManager']"
	[Register ("com/ralbevex/fetch2/downloader/DownloadManager", DoNotGenerateAcw=true)]
	internal class IDownloadManagerInvoker : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager {
		/// <summary>
		/// Peer members are keyed by the Java interface name, so the JniPeerType here is the
		/// interface class, not the concrete class of any wrapped object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/downloader/DownloadManager", typeof (IDownloadManagerInvoker));

		/// <summary>
		/// This is the static interface class used by Validate; the per-instance class_ref below
		/// holds the concrete runtime class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class reference captured in the constructor, which is zero
			// once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class; every cached method ID below is
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer says whether the caller's
		/// reference is taken over or left with the caller.
		/// </summary>
		public static global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface throws InvalidCastException before any wrapper state exists. The
		/// message names the actual Java class and the expected interface. On success the handle
		/// comes back unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2.downloader.DownloadManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose skip the delete, because the field is reset
			// right after.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference so it lasts as long as this wrapper, and the
			// local one is deleted at once so it does not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		
/// <summary>
/// Cached delegate for the Java-to-managed callback; it stays null until the handler getter first
/// runs.
/// </summary>
static Delegate? cb_getActiveDownloadCount;
#pragma warning disable 0169
/// <summary>
/// Builds the delegate on the first request and returns the cached one afterwards;
/// JNINativeWrapper.CreateDelegate wraps n_GetActiveDownloadCount with the marshal shape that takes
/// two pointers and returns an int.
/// </summary>
static Delegate GetGetActiveDownloadCountHandler ()
{
	if (cb_getActiveDownloadCount == null)
		cb_getActiveDownloadCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetActiveDownloadCount);
	return cb_getActiveDownloadCount;
}

/// <summary>
/// Resolves the managed object behind native__this with DoNotTransfer, so the JNI reference stays
/// owned by the caller, then returns the property value as a plain int.
/// </summary>
static int n_GetActiveDownloadCount (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	int __ret = __this.ActiveDownloadCount;
	return __ret;
}
#pragma warning restore 0169

IntPtr id_getActiveDownloadCount;
		/// <summary>
		/// The signature "()I" means no arguments and an int result; the ID is looked up once per
		/// instance and reused on every later read.
		/// </summary>
		public unsafe int ActiveDownloadCount {
			get {
				if (id_getActiveDownloadCount == IntPtr.Zero)
					id_getActiveDownloadCount = JNIEnv.GetMethodID (class_ref, "getActiveDownloadCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getActiveDownloadCount);
			}
		}

		
static Delegate? cb_getActiveDownloads;
#pragma warning disable 0169
static Delegate GetGetActiveDownloadsHandler ()
{
	if (cb_getActiveDownloads == null)
		cb_getActiveDownloads = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActiveDownloads);
	return cb_getActiveDownloads;
}

/// <summary>
/// Reads the managed list and hands Java a local reference to a Java list built from it.
/// </summary>
static IntPtr n_GetActiveDownloads (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	IList<global::Com.Ralbevex.Fetch2.IDownload>? __ret = __this.ActiveDownloads;
	return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle (__ret);
}
#pragma warning restore 0169

IntPtr id_getActiveDownloads;
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? ActiveDownloads {
			get {
				if (id_getActiveDownloads == IntPtr.Zero)
					id_getActiveDownloads = JNIEnv.GetMethodID (class_ref, "getActiveDownloads", "()Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// JavaList wrapper, so this getter does not delete it itself.
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getActiveDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		
static Delegate? cb_getActiveDownloadsIds;
#pragma warning disable 0169
static Delegate GetGetActiveDownloadsIdsHandler ()
{
	if (cb_getActiveDownloadsIds == null)
		cb_getActiveDownloadsIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActiveDownloadsIds);
	return cb_getActiveDownloadsIds;
}

static IntPtr n_GetActiveDownloadsIds (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	// Ids travel as Java.Lang.Integer because a Java List can only hold objects, not primitive
	// ints.
	IList<global::Java.Lang.Integer>? __ret = __this.ActiveDownloadsIds;
	return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__ret);
}
#pragma warning restore 0169

IntPtr id_getActiveDownloadsIds;
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ActiveDownloadsIds {
			get {
				if (id_getActiveDownloadsIds == IntPtr.Zero)
					id_getActiveDownloadsIds = JNIEnv.GetMethodID (class_ref, "getActiveDownloadsIds", "()Ljava/util/List;");
				// Same ownership pattern as ActiveDownloads: the list wrapper takes over the
				// returned local reference.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getActiveDownloadsIds), JniHandleOwnership.TransferLocalRef);
			}
		}

		
static Delegate? cb_getConcurrentLimit;
#pragma warning disable 0169
static Delegate GetGetConcurrentLimitHandler ()
{
	if (cb_getConcurrentLimit == null)
		cb_getConcurrentLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConcurrentLimit);
	return cb_getConcurrentLimit;
}

static int n_GetConcurrentLimit (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	// The getter callback reads ConcurrentLimit from the managed implementation and returns it
	// unchanged.
	int __ret = __this.ConcurrentLimit;
	return __ret;
}
#pragma warning restore 0169

static Delegate? cb_setConcurrentLimit_I;
#pragma warning disable 0169
static Delegate GetSetConcurrentLimit_IHandler ()
{
	if (cb_setConcurrentLimit_I == null)
		cb_setConcurrentLimit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConcurrentLimit_I);
	return cb_setConcurrentLimit_I;
}

/// <summary>
/// The setter callback receives the new limit as a plain int and assigns it to the managed property
/// as is.
/// </summary>
static void n_SetConcurrentLimit_I (IntPtr jnienv, IntPtr native__this, int value)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	__this.ConcurrentLimit = value;
}
#pragma warning restore 0169

/// <summary>
/// The getter and setter each keep their own method ID, so reading the limit never resolves the
/// setter's ID and the reverse.
/// </summary>
IntPtr id_getConcurrentLimit;
		IntPtr id_setConcurrentLimit_I;
		public unsafe int ConcurrentLimit {
			get {
				if (id_getConcurrentLimit == IntPtr.Zero)
					id_getConcurrentLimit = JNIEnv.GetMethodID (class_ref, "getConcurrentLimit", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getConcurrentLimit);
			}
			set {
				if (id_setConcurrentLimit_I == IntPtr.Zero)
					id_setConcurrentLimit_I = JNIEnv.GetMethodID (class_ref, "setConcurrentLimit", "(I)V");
				// One JValue slot on the stack holds the single argument for the length of the
				// call, which is why the member is unsafe; nothing is allocated on the heap.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setConcurrentLimit_I, __args);
			}
		}

		
static Delegate? cb_getFileDownloaderDelegate;
#pragma warning disable 0169
static Delegate GetGetFileDownloaderDelegateHandler ()
{
	if (cb_getFileDownloaderDelegate == null)
		cb_getFileDownloaderDelegate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileDownloaderDelegate);
	return cb_getFileDownloaderDelegate;
}

static IntPtr n_GetFileDownloaderDelegate (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate? __ret = __this.FileDownloaderDelegate;
	// Returns a local JNI reference to the delegate's Java peer so Java receives an object
	// reference.
	return JNIEnv.ToLocalJniHandle (__ret);
}
#pragma warning restore 0169

IntPtr id_getFileDownloaderDelegate;
		public unsafe global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate? FileDownloaderDelegate {
			get {
				if (id_getFileDownloaderDelegate == IntPtr.Zero)
					id_getFileDownloaderDelegate = JNIEnv.GetMethodID (class_ref, "getFileDownloaderDelegate", "()Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;");
				// The returned local reference is transferred to the managed wrapper that
				// GetObject yields.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (JNIEnv.CallObjectMethod (Handle, id_getFileDownloaderDelegate), JniHandleOwnership.TransferLocalRef);
			}
		}

		
static Delegate? cb_isClosed;
#pragma warning disable 0169
static Delegate GetIsClosedHandler ()
{
	if (cb_isClosed == null)
		cb_isClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsClosed);
	return cb_isClosed;
}

/// <summary>
/// Z in the marshal shape and in "()Z" is the JNI code for boolean.
/// </summary>
static bool n_IsClosed (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	bool __ret = __this.IsClosed;
	return __ret;
}
#pragma warning restore 0169

IntPtr id_isClosed;
		public unsafe bool IsClosed {
			get {
				if (id_isClosed == IntPtr.Zero)
					id_isClosed = JNIEnv.GetMethodID (class_ref, "isClosed", "()Z");
				// Each read asks Java again; the closed state is never cached here, only the
				// method ID is.
				return JNIEnv.CallBooleanMethod (Handle, id_isClosed);
			}
		}

		
static Delegate? cb_canAccommodateNewDownload;
#pragma warning disable 0169
static Delegate GetCanAccommodateNewDownloadHandler ()
{
	if (cb_canAccommodateNewDownload == null)
		cb_canAccommodateNewDownload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanAccommodateNewDownload);
	return cb_canAccommodateNewDownload;
}

static bool n_CanAccommodateNewDownload (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	// Java's answer to this check comes straight from the managed implementation, with no extra
	// logic in the callback.
	bool __ret = __this.CanAccommodateNewDownload ();
	return __ret;
}
#pragma warning restore 0169

IntPtr id_canAccommodateNewDownload;
		public unsafe bool CanAccommodateNewDownload ()
		{
			if (id_canAccommodateNewDownload == IntPtr.Zero)
				id_canAccommodateNewDownload = JNIEnv.GetMethodID (class_ref, "canAccommodateNewDownload", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_canAccommodateNewDownload);
		}

		
static Delegate? cb_cancel_I;
#pragma warning disable 0169
static Delegate GetCancel_IHandler ()
{
	if (cb_cancel_I == null)
		cb_cancel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Cancel_I);
	return cb_cancel_I;
}

/// <summary>
/// The download id arrives as a plain int, and the boolean from the managed Cancel goes back to
/// Java unchanged.
/// </summary>
static bool n_Cancel_I (IntPtr jnienv, IntPtr native__this, int downloadId)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	bool __ret = __this.Cancel (downloadId);
	return __ret;
}
#pragma warning restore 0169

IntPtr id_cancel_I;
		public unsafe bool Cancel (int downloadId)
		{
			if (id_cancel_I == IntPtr.Zero)
				id_cancel_I = JNIEnv.GetMethodID (class_ref, "cancel", "(I)Z");
			// The id is packed into a single stack JValue; the result is whatever boolean the Java
			// cancel method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (downloadId);
			return JNIEnv.CallBooleanMethod (Handle, id_cancel_I, __args);
		}

		
static Delegate? cb_cancelAll;
#pragma warning disable 0169
static Delegate GetCancelAllHandler ()
{
	if (cb_cancelAll == null)
		cb_cancelAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAll);
	return cb_cancelAll;
}

static void n_CancelAll (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	// No value is returned, so the callback shape is PP_V, which takes two pointers and returns
	// void.
	__this.CancelAll ();
}
#pragma warning restore 0169

IntPtr id_cancelAll;
		public unsafe void CancelAll ()
		{
			if (id_cancelAll == IntPtr.Zero)
				id_cancelAll = JNIEnv.GetMethodID (class_ref, "cancelAll", "()V");
			// Calls the Java cancelAll with no arguments and no result, so any outcome is only
			// visible through other members such as ActiveDownloadCount.
			JNIEnv.CallVoidMethod (Handle, id_cancelAll);
		}

		
static Delegate? cb_contains_I;
#pragma warning disable 0169
static Delegate GetContains_IHandler ()
{
	if (cb_contains_I == null)
		cb_contains_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Contains_I);
	return cb_contains_I;
}

static bool n_Contains_I (IntPtr jnienv, IntPtr native__this, int downloadId)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	bool __ret = __this.Contains (downloadId);
	return __ret;
}
#pragma warning restore 0169

IntPtr id_contains_I;
		public unsafe bool Contains (int downloadId)
		{
			if (id_contains_I == IntPtr.Zero)
				id_contains_I = JNIEnv.GetMethodID (class_ref, "contains", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (downloadId);
			// Passes the id and returns the Java boolean answer for it.
			return JNIEnv.CallBooleanMethod (Handle, id_contains_I, __args);
		}

		
static Delegate? cb_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
static Delegate GetGetDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_Handler ()
{
	if (cb_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_ == null)
		cb_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_);
	return cb_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_;
}

/// <summary>
/// The download handle is wrapped with DoNotTransfer because Java still owns that reference, and
/// the managed string result becomes a new local Java string through NewString.
/// </summary>
static IntPtr n_GetDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
	string? __ret = __this.GetDownloadFileTempDir (download);
	return JNIEnv.NewString (__ret);
}
#pragma warning restore 0169

IntPtr id_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_;
		public unsafe string? GetDownloadFileTempDir (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			if (id_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "getDownloadFileTempDir", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// A null download becomes a zero handle, which Java receives as null; otherwise the
			// Handle of the download's Java peer is passed.
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// GetString with TransferLocalRef converts the returned Java string to a managed
			// string and takes over the local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDownloadFileTempDir_Lcom_ralbevex_fetch2_Download_, __args), JniHandleOwnership.TransferLocalRef);
		}

		
static Delegate? cb_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
static Delegate GetGetNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_Handler ()
{
	if (cb_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_ == null)
		cb_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_);
	return cb_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_;
}

/// <summary>
/// Wraps the incoming download without taking ownership, asks the managed implementation for a file
/// downloader, and returns a local reference to its Java peer.
/// </summary>
static IntPtr n_GetNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
	global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader? __ret = __this.GetNewFileDownloaderForDownload (download);
	return JNIEnv.ToLocalJniHandle (__ret);
}
#pragma warning restore 0169

IntPtr id_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_;
		public unsafe global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader? GetNewFileDownloaderForDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			if (id_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "getNewFileDownloaderForDownload", "(Lcom/ralbevex/fetch2/Download;)Lcom/ralbevex/fetch2/downloader/FileDownloader;");
			JValue* __args = stackalloc JValue [1];
			// Same null handling as GetDownloadFileTempDir: a null download is sent as a zero
			// handle.
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// The returned local reference is given to GetObject with TransferLocalRef, which
			// yields the managed IFileDownloader wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader> (JNIEnv.CallObjectMethod  (Handle, id_getNewFileDownloaderForDownload_Lcom_ralbevex_fetch2_Download_, __args), JniHandleOwnership.TransferLocalRef);
		}

		
static Delegate? cb_start_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
static Delegate GetStart_Lcom_ralbevex_fetch2_Download_Handler ()
{
	if (cb_start_Lcom_ralbevex_fetch2_Download_ == null)
		cb_start_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Start_Lcom_ralbevex_fetch2_Download_);
	return cb_start_Lcom_ralbevex_fetch2_Download_;
}

/// <summary>
/// The boolean result of the managed Start is returned to Java as is.
/// </summary>
static bool n_Start_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
{
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
	bool __ret = __this.Start (download);
	return __ret;
}
#pragma warning restore 0169

IntPtr id_start_Lcom_ralbevex_fetch2_Download_;
		public unsafe bool Start (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			if (id_start_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_start_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/ralbevex/fetch2/Download;)Z");
			JValue* __args = stackalloc JValue [1];
			// The download's handle, or zero for null, is the only argument; the result is the
			// Java method's boolean.
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			return JNIEnv.CallBooleanMethod (Handle, id_start_Lcom_ralbevex_fetch2_Download_, __args);
		}

		
static Delegate? cb_close;
#pragma warning disable 0169
static Delegate GetCloseHandler ()
{
	if (cb_close == null)
		cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
	return cb_close;
}

static void n_Close (IntPtr jnienv, IntPtr native__this)
{
	// native__this is resolved to the managed object, and Close is called through the ICloseable
	// interface.
	global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	((global::Java.IO.ICloseable) __this).Close ();
}
#pragma warning restore 0169

IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// Calls Java close on the wrapped object; it does not dispose this wrapper or release
			// class_ref, which only Dispose does.
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

	}
}
