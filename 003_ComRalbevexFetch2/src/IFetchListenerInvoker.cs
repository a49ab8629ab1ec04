/*
 * Wraps a JNI handle to a Java object implementing com.ralbevex.fetch2.FetchListener, so that
 * managed code can call its thirteen callbacks through IFetchListener. The constructor checks the
 * handle against the interface's class, then keeps a global reference to the object's own runtime
 * class in class_ref. Each outbound method looks up its JNI method ID on that class once and
 * caches it per instance. It then packs its arguments into a stack-allocated JValue array and
 * calls CallVoidMethod on the wrapped handle. The static n_ methods go the other way: from raw JNI
 * pointers they resolve the managed listener and argument wrappers and forward the call, and each
 * Get...Handler builds one cached delegate around one of them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='FetchListener']"
	[Register ("com/ralbevex/fetch2/FetchListener", DoNotGenerateAcw=true)]
	internal class IFetchListenerInvoker : global::Java.Lang.Object, IFetchListener {

		/// <summary>
		/// Static table registered under the Java interface name and this managed type;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it, so every instance
		/// shares one table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchListener", typeof (IFetchListenerInvoker));

		/// <summary>
		/// Class handle of the FetchListener interface itself, not of any implementing class, which
		/// is why Validate accepts an instance of any class that implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared static table rather than building one per instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports class_ref, the wrapped object's own class captured in the constructor; after
		/// Dispose it is IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Comes from _members, which was built with typeof(IFetchListenerInvoker), so this reports
		/// the invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor, used by every
		/// GetMethodID lookup below, deleted in Dispose. A local reference would not do, because
		/// JNI local references stop being valid once the native frame that made them returns.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw handle to an IFetchListener through the runtime's object lookup; transfer
		/// decides whether the caller's reference passes to the result. The new modifier hides the
		/// base static method of the same name.
		/// </summary>
		public static new IFetchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFetchListener> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged when the check passes, so it can sit inline in the base
		/// constructor call. On failure the message names the instance's real Java class, read from
		/// the handle, beside the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2.FetchListener"));
			return handle;
		}

		/// <summary>
		/// Deletes class_ref only when it is set and then zeroes it, so a second Dispose does not
		/// delete the same global reference twice. The base Dispose runs last and handles the
		/// object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base constructor call. A handle whose Java object does not
		/// implement com.ralbevex.fetch2.FetchListener throws InvalidCastException before this
		/// wrapper takes ownership of it under the given transfer mode.
		/// </summary>
		public IFetchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already valid here because the base constructor has stored it.
			// GetObjectClass yields a local reference, which is promoted to a global one and freed
			// at once, so the constructor leaves no local reference behind.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache, shared by all instances; null until
		/// GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler first runs.
		/// </summary>
		static Delegate cb_onAdded_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// On first call, casts n_OnAdded_Lcom_ralbevex_fetch2_Download_ to _JniMarshal_PPL_V and
		/// passes it to JNINativeWrapper.CreateDelegate. It stores the result, so every later call
		/// returns that same delegate instance.
		/// </summary>
		static Delegate GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onAdded_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onAdded_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdded_Lcom_ralbevex_fetch2_Download_);
			return cb_onAdded_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Inbound path: finds the managed listener for native__this and wraps native_download as
		/// IDownload, then calls the managed OnAdded. Both lookups use DoNotTransfer, so the JNI
		/// references stay owned by the caller and are not released here.
		/// </summary>
		static void n_OnAdded_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnAdded (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance JNI method ID, IntPtr.Zero until the first OnAdded call resolves it on
		/// class_ref.
		/// </summary>
		IntPtr id_onAdded_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Resolves onAdded with signature (Lcom/ralbevex/fetch2/Download;)V on first use. Because
		/// the ID comes from the object's concrete class, the call below reaches that class's
		/// implementation. A non-null download must be a Java.Lang.Object, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public unsafe void OnAdded (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onAdded_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onAdded_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onAdded", "(Lcom/ralbevex/fetch2/Download;)V");
			// One JValue slot per Java parameter. stackalloc keeps the array on the stack for the
			// length of the call, which is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			// A null download becomes IntPtr.Zero, which arrives in Java as a null reference.
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAdded_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-once pattern as the onAdded handler, for
		/// n_OnCancelled_Lcom_ralbevex_fetch2_Download_.
		/// </summary>
		static Delegate GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCancelled_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Lcom_ralbevex_fetch2_Download_);
			return cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards onCancelled from Java to the managed listener with one download argument,
		/// borrowing both references.
		/// </summary>
		static void n_OnCancelled_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelled (download);
		}
#pragma warning restore 0169

		IntPtr id_onCancelled_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// First call caches the onCancelled method ID; later calls reuse it and only marshal the
		/// download handle.
		/// </summary>
		public unsafe void OnCancelled (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onCancelled_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onCancelled", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCancelled_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_OnCompleted_Lcom_ralbevex_fetch2_Download_ on first
		/// use.
		/// </summary>
		static Delegate GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCompleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Borrows native__this and native_download, and hands the resulting wrappers to the
		/// managed OnCompleted.
		/// </summary>
		static void n_OnCompleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (download);
		}
#pragma warning restore 0169

		IntPtr id_onCompleted_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Caches the onCompleted ID, then passes the download handle, or zero for null, in the
		/// single argument slot.
		/// </summary>
		public unsafe void OnCompleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onCompleted_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCompleted_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the onDeleted delegate and keeps it in the static field for all later
		/// calls.
		/// </summary>
		static Delegate GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onDeleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Maps the two JNI pointers to managed wrappers without taking ownership, then calls
		/// OnDeleted.
		/// </summary>
		static void n_OnDeleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnDeleted (download);
		}
#pragma warning restore 0169

		IntPtr id_onDeleted_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Single-argument call to onDeleted; the method ID is looked up against class_ref only
		/// while its field is still zero.
		/// </summary>
		public unsafe void OnDeleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onDeleted_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onDeleted", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDeleted_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLLI_V, because this callback carries two object references and an int
		/// after the environment and this pointers.
		/// </summary>
		static Delegate GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler ()
		{
			if (cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == null)
				cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I);
			return cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		}

		/// <summary>
		/// totalBlocks arrives as a plain int and is passed on as is. The block argument is wrapped
		/// as an IDownloadBlock from the Com.Ralbevex.Fetch2core namespace, not Fetch2.
		/// </summary>
		static void n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadBlockUpdated (download, downloadBlock, totalBlocks);
		}
#pragma warning restore 0169

		IntPtr id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		/// <summary>
		/// Signature (Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V. The
		/// three slots must follow that order: download handle, block handle, then the int.
		/// </summary>
		public unsafe void OnDownloadBlockUpdated (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks)
		{
			if (id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == IntPtr.Zero)
				id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNIEnv.GetMethodID (class_ref, "onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// Each object argument is null-checked on its own, so a null block with a non-null
			// download sends zero only in slot 1.
			__args [1] = new JValue (downloadBlock == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
			// A primitive int goes into the JValue directly; for example, totalBlocks 4 reaches
			// Java as the int 4 with no handle involved.
			__args [2] = new JValue (totalBlocks);
			JNIEnv.CallVoidMethod (Handle, id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I, __args);
		}

		static Delegate cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLLL_V, because onError passes three object references.
		/// </summary>
		static Delegate GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == null)
				cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_);
			return cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps three references: download as IDownload, error as the Error class rather than an
		/// interface, and throwable as Java.Lang.Throwable. Then it calls the managed OnError.
		/// </summary>
		static void n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_error, IntPtr native_throwable)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.Error error = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnError (download, error, throwable);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		/// <summary>
		/// Signature ends in Ljava/lang/Throwable;)V. Every object argument is mapped to
		/// IntPtr.Zero when null, so Java can receive a null error or throwable.
		/// </summary>
		public unsafe void OnError (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.Error error, global::Java.Lang.Throwable throwable)
		{
			if (id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			__args [2] = new JValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_, __args);
		}

		static Delegate cb_onPaused_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Build-once delegate for n_OnPaused_Lcom_ralbevex_fetch2_Download_, cached statically.
		/// </summary>
		static Delegate GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onPaused_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onPaused_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_ralbevex_fetch2_Download_);
			return cb_onPaused_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Borrows the this pointer and the download reference and forwards to the managed
		/// OnPaused.
		/// </summary>
		static void n_OnPaused_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnPaused (download);
		}
#pragma warning restore 0169

		IntPtr id_onPaused_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Resolves onPaused once per instance, then sends the download handle in the only slot.
		/// </summary>
		public unsafe void OnPaused (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onPaused_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onPaused_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onPaused", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onPaused_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLJJ_V, because onProgress takes one object reference followed by two
		/// longs.
		/// </summary>
		static Delegate GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler ()
		{
			if (cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ == null)
				cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ);
			return cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		}

		/// <summary>
		/// The two long values come straight from Java with no wrapping; only the download pointer
		/// is resolved to a managed object.
		/// </summary>
		static void n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (download, etaInMilliSeconds, downloadedBytesPerSecond);
		}
#pragma warning restore 0169

		IntPtr id_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		/// <summary>
		/// Signature (Lcom/ralbevex/fetch2/Download;JJ)V; J is the JNI code for a Java long,
		/// matching the two C# long parameters.
		/// </summary>
		public unsafe void OnProgress (global::Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			if (id_onProgress_Lcom_ralbevex_fetch2_Download_JJ == IntPtr.Zero)
				id_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNIEnv.GetMethodID (class_ref, "onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// Longs are stored as 64-bit JValues in the signature's order: for example an ETA of
			// 1500 ms goes in slot 1 and 2048 bytes per second in slot 2. Swapping them would pass
			// each value into the other parameter.
			__args [1] = new JValue (etaInMilliSeconds);
			__args [2] = new JValue (downloadedBytesPerSecond);
			JNIEnv.CallVoidMethod (Handle, id_onProgress_Lcom_ralbevex_fetch2_Download_JJ, __args);
		}

		static Delegate cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLZ_V, because onQueued takes one object reference and a boolean.
		/// </summary>
		static Delegate GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler ()
		{
			if (cb_onQueued_Lcom_ralbevex_fetch2_Download_Z == null)
				cb_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnQueued_Lcom_ralbevex_fetch2_Download_Z);
			return cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		}

		/// <summary>
		/// waitingOnNetwork reaches this method already as a C# bool and is passed on unchanged
		/// with the borrowed download wrapper.
		/// </summary>
		static void n_OnQueued_Lcom_ralbevex_fetch2_Download_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_download, bool waitingOnNetwork)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnQueued (download, waitingOnNetwork);
		}
#pragma warning restore 0169

		IntPtr id_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		/// <summary>
		/// Signature ends in Z)V, Java's boolean. Two slots: the download handle, then the flag.
		/// </summary>
		public unsafe void OnQueued (global::Com.Ralbevex.Fetch2.IDownload download, bool waitingOnNetwork)
		{
			if (id_onQueued_Lcom_ralbevex_fetch2_Download_Z == IntPtr.Zero)
				id_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNIEnv.GetMethodID (class_ref, "onQueued", "(Lcom/ralbevex/fetch2/Download;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (waitingOnNetwork);
			JNIEnv.CallVoidMethod (Handle, id_onQueued_Lcom_ralbevex_fetch2_Download_Z, __args);
		}

		static Delegate cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for n_OnRemoved_Lcom_ralbevex_fetch2_Download_ the first
		/// time it is asked for.
		/// </summary>
		static Delegate GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onRemoved_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoved_Lcom_ralbevex_fetch2_Download_);
			return cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Turns the JNI pointers into the listener and an IDownload without transfer and calls
		/// OnRemoved.
		/// </summary>
		static void n_OnRemoved_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoved (download);
		}
#pragma warning restore 0169

		IntPtr id_onRemoved_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Caches the onRemoved method ID on first call and passes the download, or zero for null.
		/// </summary>
		public unsafe void OnRemoved (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onRemoved_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onRemoved", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onRemoved_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onResumed_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy, cached delegate for n_OnResumed_Lcom_ralbevex_fetch2_Download_.
		/// </summary>
		static Delegate GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onResumed_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onResumed_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResumed_Lcom_ralbevex_fetch2_Download_);
			return cb_onResumed_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Borrows both references and forwards the resume callback to the managed listener.
		/// </summary>
		static void n_OnResumed_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnResumed (download);
		}
#pragma warning restore 0169

		IntPtr id_onResumed_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// One-slot call to onResumed, looked up against the wrapped object's class the first time
		/// only.
		/// </summary>
		public unsafe void OnResumed (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onResumed_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onResumed_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onResumed", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onResumed_Lcom_ralbevex_fetch2_Download_, __args);
		}

		static Delegate cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
#pragma warning disable 0169
		/// <summary>
		/// Also uses _JniMarshal_PPLLI_V: two object references, here a download and a
		/// java.util.List, then an int.
		/// </summary>
		static Delegate GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler ()
		{
			if (cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == null)
				cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I);
			return cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		}

		/// <summary>
		/// The list handle is turned into an IList&lt;IDownloadBlock&gt; by JavaList.FromJniHandle
		/// with DoNotTransfer, so the caller keeps ownership of the Java list reference.
		/// </summary>
		static void n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (download, downloadBlocks, totalBlocks);
		}
#pragma warning restore 0169

		IntPtr id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		/// <summary>
		/// Unlike the other callbacks, a managed list must first be turned into a Java object
		/// before it can go into a JValue, and that object's reference must be released afterwards.
		/// </summary>
		public unsafe void OnStarted (global::Com.Ralbevex.Fetch2.IDownload download, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks)
		{
			if (id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == IntPtr.Zero)
				id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V");
			// ToLocalJniHandle produces a local JNI reference to a Java list for downloadBlocks;
			// this method owns that reference until it is deleted below.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (native_downloadBlocks);
			__args [2] = new JValue (totalBlocks);
			// totalBlocks travels separately from the list, as its own int in slot 2.
			JNIEnv.CallVoidMethod (Handle, id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I, __args);
			// Runs only after CallVoidMethod returns, because Java may use the list throughout the
			// call. Dropping this line would leave one local reference behind per call.
			JNIEnv.DeleteLocalRef (native_downloadBlocks);
		}

		static Delegate cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_ after the
		/// first build.
		/// </summary>
		static Delegate GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_);
			return cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Last inbound callback: borrows the this and download references and calls the managed
		/// OnWaitingNetwork.
		/// </summary>
		static void n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnWaitingNetwork (download);
		}
#pragma warning restore 0169

		IntPtr id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Looks up onWaitingNetwork with signature (Lcom/ralbevex/fetch2/Download;)V once, then
		/// calls it with the download handle as its only argument.
		/// </summary>
		public unsafe void OnWaitingNetwork (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			if (id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onWaitingNetwork", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_, __args);
		}

	}
}
