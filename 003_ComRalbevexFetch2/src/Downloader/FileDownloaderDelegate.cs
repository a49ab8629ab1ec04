/*
 * Lets managed code call a Java object that implements the FileDownloader.Delegate interface
 * through JNI, and carries calls made from Java into a managed implementation of the same
 * interface. For calls going out to Java, each member looks up its Java method ID on the first
 * call, packs its arguments into a JValue array allocated on the stack, and calls the method
 * through JNIEnv. For calls coming in from Java, the static Get…Handler methods build one delegate
 * per callback and cache it for reuse. The n_ methods wrap the raw handles as managed objects
 * without taking ownership of them, then forward the call. Every instance shares the static
 * _members table and the cached delegates, while class_ref and the method IDs belong to each
 * instance.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Ralbevex.Fetch2.Downloader
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/interface[@name='FileDownloader.Delegate']"
    [global::Android.Runtime.Register("com/ralbevex/fetch2/downloader/FileDownloader$Delegate", DoNotGenerateAcw = true)]
    internal class IFileDownloaderDelegateInvoker : global::Java.Lang.Object, IFileDownloaderDelegate
    {

        /// <summary>
        /// Peer member table tied to the Java interface name and to this managed type. It is
        /// static, so every wrapper instance shares it, and it supplies both java_class_ref and
        /// ThresholdType.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/ralbevex/fetch2/downloader/FileDownloader$Delegate", typeof (IFileDownloaderDelegateInvoker));

        /// <summary>
        /// Handle of the interface class itself, not of the wrapped object's concrete class.
        /// Validate uses it only for the instance-of check.
        /// </summary>
        static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

        /// <summary>
        /// Global reference to the concrete Java class of the wrapped object. The method IDs are
        /// resolved against it, so it must stay alive while they are in use, and Dispose releases
        /// it.
        /// </summary>
        IntPtr class_ref;
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reports class_ref, the per-instance concrete class, to the runtime as this peer's class,
        /// rather than the interface class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type here comes from the shared _members table, so it is this wrapper type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns a managed object for the raw handle. The transfer value says whether the
		/// caller's JNI reference is taken over or left with the caller.
		/// </summary>
		public static IFileDownloaderDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject <IFileDownloaderDelegate> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so the check happens before any wrapper state
		/// exists. An object whose class does not implement the interface fails here with both
		/// class names in the message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2.downloader.FileDownloader.Delegate"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, since zeroing it makes a repeated
		/// Dispose skip the delete, and does this before the base class releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global reference so it outlives that frame, then the local reference is
		/// deleted so it does not take up a local-table slot.
		/// </summary>
		public IFileDownloaderDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static cb_ fields hold delegates cached by the Get…Handler methods below, while each
		/// id_ field is a method ID cached per instance.
		/// </summary>
		static Delegate? cb_getInterrupted;
		IntPtr id_getInterrupted;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool Interrupted {
			get {
				// The lookup happens on first access only and is then reused. It is per instance
				// because two instances can wrap objects of different concrete classes.
				if (id_getInterrupted == IntPtr.Zero)
					id_getInterrupted = JNIEnv.GetMethodID (class_ref, "getInterrupted", "()Z");

				return JNIEnv.CallBooleanMethod (Handle, id_getInterrupted);
			}
		}

		static Delegate? cb_getNewDownloadInfoInstance;
		IntPtr id_getNewDownloadInfoInstance;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public global::Com.Ralbevex.Fetch2.Database.DownloadInfo? NewDownloadInfoInstance {
			get {
				if (id_getNewDownloadInfoInstance == IntPtr.Zero)
					id_getNewDownloadInfoInstance = JNIEnv.GetMethodID (class_ref, "getNewDownloadInfoInstance", "()Lcom/ralbevex/fetch2/database/DownloadInfo;");

				// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
				// returned wrapper, which then owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (JNIEnv.CallObjectMethod (Handle, id_getNewDownloadInfoInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_onComplete_Lcom_ralbevex_fetch2_Download_;
		IntPtr id_onComplete_Lcom_ralbevex_fetch2_Download_;
		public unsafe void OnComplete (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			if (id_onComplete_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onComplete_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/ralbevex/fetch2/Download;)V");
			// Holds one argument on the stack, so nothing is allocated on the heap. A null
			// download is passed as a zero handle, which Java receives as null. A non-null
			// download must be a Java.Lang.Object, or the cast throws InvalidCastException.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate? cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		IntPtr id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		public unsafe void OnDownloadBlockUpdated (global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock, int totalBlocks)
		{
			if (id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == IntPtr.Zero)
				id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNIEnv.GetMethodID (class_ref, "onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V");
			// Argument order must match the signature string: the download, then the block, then
			// the int totalBlocks. Either reference may be null on its own.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (downloadBlock == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
			__args [2] = new JValue (totalBlocks);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I, __args);
		}

		static Delegate? cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		IntPtr id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		public unsafe void OnError (global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.Error? error, global::Java.Lang.Throwable? throwable)
		{
			if (id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V");
			// Each of the three references is checked for null separately, so any of them may
			// reach Java as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			__args [2] = new JValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_, __args);
		}

		static Delegate? cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		IntPtr id_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		public unsafe void OnProgress (global::Com.Ralbevex.Fetch2.IDownload? download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			if (id_onProgress_Lcom_ralbevex_fetch2_Download_JJ == IntPtr.Zero)
				id_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNIEnv.GetMethodID (class_ref, "onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V");
			// The two long values fill the two J slots in signature order, eta first and then
			// bytes per second. Swapping them would still compile but would pass the values
			// transposed.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (etaInMilliSeconds);
			__args [2] = new JValue (downloadedBytesPerSecond);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onProgress_Lcom_ralbevex_fetch2_Download_JJ, __args);
		}

		static Delegate? cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		IntPtr id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		public unsafe void OnStarted (global::Com.Ralbevex.Fetch2.IDownload? download, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks, int totalBlocks)
		{
			if (id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == IntPtr.Zero)
				id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V");
			// Converts the managed list into a new Java list local reference that this method
			// owns. A null list is expected to become a zero handle.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (native_downloadBlocks);
			__args [2] = new JValue (totalBlocks);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I, __args);
			// Only the list reference is deleted, because this method created it. The download
			// handle belongs to its wrapper and is left alone.
			JNIEnv.DeleteLocalRef (native_downloadBlocks);
		}

		static Delegate? cb_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_;
		IntPtr id_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_;
		public unsafe void SaveDownloadProgress (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			if (id_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "saveDownloadProgress", "(Lcom/ralbevex/fetch2/Download;)V");
			// Same single-argument packing as OnComplete, with a null download sent as a zero
			// handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Builds the callback delegate on the first request and returns the cached one afterwards.
		/// Keeping it in a static field also stops it from being collected while Java can still
		/// call it.
		/// </summary>
		static Delegate GetGetInterruptedHandler ()
		{
			if (cb_getInterrupted == null)
				cb_getInterrupted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetInterrupted));
			return cb_getInterrupted;
		}

		/// <summary>
		/// Entry point for Java calling getInterrupted on a managed implementation. DoNotTransfer
		/// leaves native__this owned by the caller's JNI frame, and the null-forgiving operator
		/// assumes a managed peer already exists for it.
		/// </summary>
		static bool n_GetInterrupted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Interrupted;
		}

		static Delegate GetGetNewDownloadInfoInstanceHandler ()
		{
			if (cb_getNewDownloadInfoInstance == null)
				cb_getNewDownloadInfoInstance = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNewDownloadInfoInstance));
			return cb_getNewDownloadInfoInstance;
		}

		static IntPtr n_GetNewDownloadInfoInstance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed result into a local reference that Java receives as the method's
			// return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NewDownloadInfoInstance);
		}

		static Delegate GetOnComplete_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onComplete_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onComplete_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnComplete_Lcom_ralbevex_fetch2_Download_));
			return cb_onComplete_Lcom_ralbevex_fetch2_Download_;
		}

		static void n_OnComplete_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped without taking ownership, because Java still owns the handle
			// for the length of this call.
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnComplete (download);
		}

		static Delegate GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler ()
		{
			if (cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == null)
				cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I));
			return cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		}

		static void n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// The block handle, like the download handle, stays owned by the Java caller.
			global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDownloadBlockUpdated (download, downloadBlock, totalBlocks);
		}

		static Delegate GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == null)
				cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_));
			return cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		}

		static void n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_error, IntPtr native_throwable)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Error? error = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer)!;
			// Each of the three handles is wrapped on its own and stays owned by Java. The
			// null-forgiving operators only silence the compiler, so a null handle from Java is
			// not rejected here.
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (download, error, throwable);
		}

		static Delegate GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler ()
		{
			if (cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ == null)
				cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLJJ_V (n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ));
			return cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		}

		static void n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the eta and the speed in the same order they arrived from Java.
			__this.OnProgress (download, etaInMilliSeconds, downloadedBytesPerSecond);
		}

		static Delegate GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler ()
		{
			if (cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == null)
				cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I));
			return cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		}

		static void n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java list as an IList without taking ownership, so the Java caller
			// keeps its reference.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStarted (download, downloadBlocks, totalBlocks);
		}

		static Delegate GetSaveDownloadProgress_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_ == null)
				cb_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SaveDownloadProgress_Lcom_ralbevex_fetch2_Download_));
			return cb_saveDownloadProgress_Lcom_ralbevex_fetch2_Download_;
		}

		static void n_SaveDownloadProgress_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed SaveDownloadProgress with the wrapped download, which may be null
			// if Java passed null.
			__this.SaveDownloadProgress (download);
		}
	}
}
