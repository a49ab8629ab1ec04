/*
 * Lets managed code call a Java object that implements com/ralbevex/fetch2/FetchGroupListener, and
 * routes Java calls on that interface back into a managed peer. For outgoing calls, each public
 * method looks up its JNI method ID once per instance against class_ref, the object's runtime
 * class. It then packs the arguments into a stack JValue array, sending null references as
 * IntPtr.Zero, and calls CallVoidMethod on Handle. For incoming calls, each static n_ method turns
 * raw JNI handles into managed wrappers without taking ownership and calls the matching interface
 * method. There are two overload families: one carries a group id and FetchGroup, the other only
 * the download.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Com.Ralbevex.Fetch2 {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is generated for this type. It only
	/// wraps Java objects that already implement com/ralbevex/fetch2/FetchGroupListener.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/FetchGroupListener", DoNotGenerateAcw=true)]
	internal class IFetchGroupListenerInvoker : global::Java.Lang.Object, IFetchGroupListener {
		/// <summary>
		/// Describes the Java type by its JNI name and ties it to this invoker type.
		/// JniPeerMembers, ThresholdType and java_class_ref all read this one static instance, so
		/// every invoker object shares it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchGroupListener", typeof (IFetchGroupListenerInvoker));

		/// <summary>
		/// Handle of the com/ralbevex/fetch2/FetchGroupListener interface class itself, taken from
		/// _members. Validate tests incoming objects against it, while method lookups use
		/// class_ref, the wrapped object's own runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// These three members are hidden from debugger views and editor completion. They serve the
		/// Java.Lang.Object base type rather than callers of the listener methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static descriptor, so instances never build their own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports class_ref, the wrapped object's runtime class captured in the constructor,
			// rather than the interface class. After Dispose it reads IntPtr.Zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type given to XAPeerMembers above, which is this invoker type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it once,
		/// every GetMethodID lookup below uses it, and Dispose releases and zeroes it. Because it
		/// belongs to the instance, so does every cached method ID that is resolved through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a raw JNI handle to a managed IFetchGroupListener through the runtime's peer
		/// lookup. transfer says whether the caller hands over ownership of the handle; pass
		/// DoNotTransfer when the caller must keep the handle valid.
		/// </summary>
		public static IFetchGroupListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFetchGroupListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so the type check happens before
		/// Java.Lang.Object takes the handle. An object whose class does not implement the listener
		/// interface is rejected with an InvalidCastException that names its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.ralbevex.fetch2.FetchGroupListener'.");
			// Returns the handle unchanged so it flows straight into base (handle, transfer).
			return handle;
		}

		/// <summary>
		/// Releases this wrapper's class reference, then defers to the base type for everything
		/// else.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The global reference is released whether disposing is true or false. The zero check
			// keeps a second Dispose from deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Runs after class_ref is cleared, so the base type disposes an object that no longer
			// holds its class reference.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base-constructor argument, then the base stores the
		/// handle under the given ownership. Handle is usable only after that, and the body needs
		/// it to fetch the object's class.
		/// </summary>
		public IFetchGroupListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only inside the current JNI
			// frame on the current thread.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference keeps the class usable for method lookups in later calls and on
			// other threads for as long as this wrapper lives.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is not needed once the global one exists. Deleting it keeps the
			// JNI local reference table from growing when many wrappers are created in one native
			// frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so all instances share it: the delegate wrapping n_OnAdded for the group
		/// overload, created on first request and reused afterwards.
		/// </summary>
		private static Delegate cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate for Java's group-form onAdded. The cast to
		/// _JniMarshal_PPILL_V fixes a parameter shape that matches n_OnAdded exactly: JNIEnv
		/// pointer, Java this, one int and two object handles, returning void.
		/// JNINativeWrapper.CreateDelegate wraps the method so that a managed exception thrown
		/// inside it is passed back to Java instead of crossing the native boundary unhandled.
		/// </summary>
		private static Delegate GetOnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// Null means the delegate has not been built yet. The first caller builds it, and
			// every later call returns that same instance.
			if (cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Entry point for a Java call to onAdded(int, Download, FetchGroup) on an object whose
		/// managed peer is an IFetchGroupListener. groupId arrives as a plain int, and the two
		/// objects arrive as handles the Java caller still owns.
		/// </summary>
		private static void n_OnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			// DoNotTransfer is used because the JVM owns these references for the length of the
			// call. The trailing ! asserts that the peer exists, since a JNI instance call always
			// has a non-null this.
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes null, the handle is zero and this yields null. That is why download
			// and fetchGroup are nullable and are passed on as they are.
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so the call reaches whatever managed
			// implementation the peer is.
			__this.OnAdded (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID, where IntPtr.Zero means it has not been looked
		/// up yet. It is resolved through class_ref, so instances do not share it.
		/// </summary>
		IntPtr id_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Calls the Java object's onAdded(int, Download, FetchGroup) in four steps: resolve the
		/// method ID, reserve the argument array, convert each argument, invoke. For example,
		/// OnAdded (3, d, g) sends __args[0] = 3 as a JNI int, __args[1] = the Handle of d and
		/// __args[2] = the Handle of g.
		/// </summary>
		public unsafe void OnAdded (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			if (id_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onAdded", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			// The argument storage lives only in this stack frame, so no heap allocation happens
			// per call. Its length and slot order must match the signature above.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			// A null managed argument becomes IntPtr.Zero, which Java sees as null. A non-null
			// argument must be a Java.Lang.Object, or the cast throws InvalidCastException before
			// any Java call is made.
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			// Invokes the method on Handle, the wrapped Java object, so Java's normal virtual
			// dispatch chooses the implementation.
			JNIEnv.CallVoidMethod  (Handle, id_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Shared delegate cache for the group form of onCancelled; it is built once, like the
		/// onAdded handler above.
		/// </summary>
		private static Delegate cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// onCancelled carries the same int and two object handles as onAdded, so it uses the same
		/// PPILL_V marshal shape.
		/// </summary>
		private static Delegate GetOnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// The lazy null check means the delegate is created only when first requested.
			if (cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Unpacks a Java onCancelled(int, Download, FetchGroup) call. The int passes through as it
		/// is, each handle becomes its managed wrapper or null, and the peer's OnCancelled receives
		/// them in the same order.
		/// </summary>
		private static void n_OnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			// The peer's OnCancelled gets groupId unchanged and the two converted references.
			__this.OnCancelled (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance-level method ID cache for the group onCancelled, filled on the first call.
		/// </summary>
		IntPtr id_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Forwards to Java onCancelled with groupId in slot 0 and the download and group handles
		/// in slots 1 and 2.
		/// </summary>
		public unsafe void OnCancelled (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// The signature string is the same as onAdded's, so only the method name separates the
			// two lookups.
			if (id_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onCancelled", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			// Three slots, one per Java parameter.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			// The same receiver and dispatch as the other events; only the cached ID differs.
			JNIEnv.CallVoidMethod  (Handle, id_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for Java's group onCompleted, built by the handler below on first use.
		/// </summary>
		private static Delegate cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Casts n_OnCompleted to the three-argument PPILL_V marshal shape before wrapping it.
		/// </summary>
		private static Delegate GetOnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Turns a Java onCompleted(int, Download, FetchGroup) call into a managed OnCompleted on
		/// the peer. A null download or group from Java arrives as null.
		/// </summary>
		private static void n_OnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnCompleted call on this instance resolves it.
		/// </summary>
		IntPtr id_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Sends a completion event for groupId to the Java listener, using three JValue slots in
		/// signature order: int, Download, FetchGroup.
		/// </summary>
		public unsafe void OnCompleted (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Once cached, the ID is reused for every later call on this instance, so the lookup
			// cost is paid once.
			if (id_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// A null fetchGroup reaches Java as null; the call still goes through.
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group form of onDeleted.
		/// </summary>
		private static Delegate cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same PPILL_V shape as the other three-argument group events.
		/// </summary>
		private static Delegate GetOnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Handles Java onDeleted(int, Download, FetchGroup) and hands the converted values to the
		/// peer's OnDeleted.
		/// </summary>
		private static void n_OnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnDeleted (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onDeleted, resolved lazily.
		/// </summary>
		IntPtr id_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Notifies the Java listener that a download in group groupId was deleted. Argument
		/// handling matches OnAdded.
		/// </summary>
		public unsafe void OnDeleted (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Looked up by name and full signature on the object's own class.
			if (id_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onDeleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onDownloadBlockUpdated. This event carries a second int, so
		/// its marshal shape differs from the three-argument events.
		/// </summary>
		private static Delegate cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPILLIL_V matches n_OnDownloadBlockUpdated: env, this, the groupId int, the
		/// download and block handles, the totalBlocks int and the group handle.
		/// </summary>
		private static Delegate GetOnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_V) n_OnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_);
			return cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Five JNI arguments arrive here. downloadBlock is a Fetch2core type, looked up like the
		/// others and null when Java passed null. totalBlocks, a primitive, passes through
		/// unchanged.
		/// </summary>
		private static void n_OnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// Block wrappers come from the fetch2core package, not fetch2.
			Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadBlockUpdated (groupId, download, downloadBlock, totalBlocks, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for the five-argument onDownloadBlockUpdated.
		/// </summary>
		IntPtr id_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Packs five slots: 0 groupId, 1 download, 2 downloadBlock, 3 totalBlocks, 4 fetchGroup.
		/// For example, OnDownloadBlockUpdated (2, d, b, 8, g) puts the int 8 in slot 3, between
		/// the block handle and the group handle, as the signature requires.
		/// </summary>
		public unsafe void OnDownloadBlockUpdated (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			if (id_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onDownloadBlockUpdated", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;ILcom/ralbevex/fetch2/FetchGroup;)V");
			// Five slots, matching the five parameters in the signature.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (downloadBlock == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
			// totalBlocks is a primitive int stored by value, so it needs no handle conversion.
			__args [3] = new JValue (totalBlocks);
			__args [4] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onError. Four references plus the int give it the PPILLLL_V
		/// shape.
		/// </summary>
		private static Delegate cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Built once and then returned from the static field on every request.
		/// </summary>
		private static Delegate GetOnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLL_V) n_OnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Receives five JNI arguments: groupId and handles for download, error, throwable and
		/// group. Error is mapped as a class, Com.Ralbevex.Fetch2.Error, and throwable as
		/// Java.Lang.Throwable; any of the four references may be null.
		/// </summary>
		private static void n_OnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_error, IntPtr native_throwable, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.Error? error = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			// The Java exception object is surfaced as a managed Throwable wrapper, not rethrown.
			Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnError (groupId, download, error, throwable, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the group onError.
		/// </summary>
		IntPtr id_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Reports an error event to Java: slot 0 groupId, 1 download, 2 error, 3 throwable, 4
		/// fetchGroup. Each reference slot gets IntPtr.Zero when its argument is null.
		/// </summary>
		public unsafe void OnError (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.Error error, global::Java.Lang.Throwable throwable, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Ljava/lang/Throwable; is the JNI form of java.lang.Throwable, and the Error
			// parameter names com/ralbevex/fetch2/Error.
			if (id_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onError", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			// The throwable is passed as a plain object reference; nothing is thrown on the Java
			// side by this call itself.
			__args [3] = new JValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
			__args [4] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onPaused.
		/// </summary>
		private static Delegate cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPILL_V shape: int plus two object handles.
		/// </summary>
		private static Delegate GetOnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Converts a Java onPaused(int, Download, FetchGroup) call and forwards it to the peer's
		/// OnPaused.
		/// </summary>
		private static void n_OnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnPaused (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onPaused.
		/// </summary>
		IntPtr id_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Tells the Java listener a download in group groupId was paused, with the same three-slot
		/// layout as OnAdded.
		/// </summary>
		public unsafe void OnPaused (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Resolved on the first call only.
			if (id_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onPaused", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onProgress. Its two long arguments give it the PPILJJL_V
		/// shape, J being JNI's letter for long.
		/// </summary>
		private static Delegate cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// The cast has to name the long-carrying shape, or the delegate would not match
		/// n_OnProgress.
		/// </summary>
		private static Delegate GetOnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILJJL_V) n_OnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_);
			return cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// etaInMilliSeconds and downloadedBytesPerSecond arrive as 64-bit integers and pass
		/// through untouched. Only the download and group handles need converting.
		/// </summary>
		private static void n_OnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (groupId, download, etaInMilliSeconds, downloadedBytesPerSecond, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the five-argument onProgress.
		/// </summary>
		IntPtr id_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Sends progress to Java. For example, OnProgress (7, d, 1500, 2048, g) fills slot 0 with
		/// the int 7, slot 1 with the Handle of d, slots 2 and 3 with the longs 1500 and 2048, and
		/// slot 4 with the Handle of g.
		/// </summary>
		public unsafe void OnProgress (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// JJ in the signature marks the two long parameters between Download and FetchGroup.
			if (id_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onProgress", "(ILcom/ralbevex/fetch2/Download;JJLcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// JValue(long) keeps all 64 bits, matching J in the signature.
			__args [2] = new JValue (etaInMilliSeconds);
			__args [3] = new JValue (downloadedBytesPerSecond);
			__args [4] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onQueued. The boolean adds Z to its marshal shape,
		/// PPILZL_V.
		/// </summary>
		private static Delegate cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Built on the first request and reused afterwards.
		/// </summary>
		private static Delegate GetOnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZL_V) n_OnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_);
			return cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// waitingNetwork comes in as a bool through the delegate shape and is passed on as it is.
		/// </summary>
		private static void n_OnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, bool waitingNetwork, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnQueued (groupId, download, waitingNetwork, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onQueued.
		/// </summary>
		IntPtr id_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Uses four slots rather than five: groupId, download, the flag and fetchGroup.
		/// </summary>
		public unsafe void OnQueued (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, bool waitingNetwork, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Z in the signature is the JNI boolean sitting between Download and FetchGroup.
			if (id_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onQueued", "(ILcom/ralbevex/fetch2/Download;ZLcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// JValue(bool) stores the flag as a JNI boolean for the Z slot.
			__args [2] = new JValue (waitingNetwork);
			__args [3] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onRemoved.
		/// </summary>
		private static Delegate cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the three-argument PPILL_V shape.
		/// </summary>
		private static Delegate GetOnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Handles Java onRemoved(int, Download, FetchGroup) and forwards the converted values to
		/// the peer.
		/// </summary>
		private static void n_OnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoved (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onRemoved.
		/// </summary>
		IntPtr id_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Tells the Java listener a download was removed from group groupId. Slots are int,
		/// download handle, group handle.
		/// </summary>
		public unsafe void OnRemoved (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// The name is all that separates this lookup from the other three-argument group
			// events.
			if (id_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onRemoved", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onResumed.
		/// </summary>
		private static Delegate cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPILL_V shape, like onPaused.
		/// </summary>
		private static Delegate GetOnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Converts a Java onResumed(int, Download, FetchGroup) call for the peer's OnResumed.
		/// </summary>
		private static void n_OnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnResumed (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onResumed.
		/// </summary>
		IntPtr id_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Sends a resume event for groupId to Java, with null references sent as IntPtr.Zero.
		/// </summary>
		public unsafe void OnResumed (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Looked up once per instance against class_ref.
			if (id_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onResumed", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// Delegate cache for the group onStarted. The list travels as one handle, so the shape is
		/// PPILLIL_V, the same as onDownloadBlockUpdated.
		/// </summary>
		private static Delegate cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Casts n_OnStarted to the int, object, object, int, object marshal shape.
		/// </summary>
		private static Delegate GetOnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_V) n_OnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_);
			return cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// native_downloadBlocks is a handle to a java.util.List. It is followed by totalBlocks and
		/// the group handle.
		/// </summary>
		private static void n_OnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list as a managed IList of IDownloadBlock without
			// taking ownership of the handle.
			IList<Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks = Android.Runtime.JavaList<Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (groupId, download, downloadBlocks, totalBlocks, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onStarted.
		/// </summary>
		IntPtr id_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Unlike the other outgoing calls, this one first creates a Java-side handle for a managed
		/// value, the block list, and frees it after the call.
		/// </summary>
		public unsafe void OnStarted (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Ljava/util/List; means Java receives the blocks as a java.util.List.
			if (id_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onStarted", "(ILcom/ralbevex/fetch2/Download;Ljava/util/List;ILcom/ralbevex/fetch2/FetchGroup;)V");
			// Turns the managed IList into a local JNI reference to a java.util.List, which this
			// method owns.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// Slot 2 holds the list handle created above, not the Handle of an existing peer.
			__args [2] = new JValue (native_downloadBlocks);
			__args [3] = new JValue (totalBlocks);
			__args [4] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_, __args);
			// Releases the local reference created for the list. The Java list object itself stays
			// alive if the Java listener kept it. Without this, every call would leave one more
			// local reference in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_downloadBlocks);
		}

		/// <summary>
		/// Delegate cache for the group onWaitingNetwork.
		/// </summary>
		private static Delegate cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the three-argument PPILL_V shape.
		/// </summary>
		private static Delegate GetOnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			if (cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Forwards a Java onWaitingNetwork(int, Download, FetchGroup) call to the peer.
		/// </summary>
		private static void n_OnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnWaitingNetwork (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the group onWaitingNetwork.
		/// </summary>
		IntPtr id_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		/// <summary>
		/// Tells the Java listener that a download in group groupId is waiting for the network,
		/// with the same three-slot layout as OnAdded.
		/// </summary>
		public unsafe void OnWaitingNetwork (int groupId, global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.IFetchGroup fetchGroup)
		{
			// Resolved on first use and reused afterwards.
			if (id_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == IntPtr.Zero)
				id_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNIEnv.GetMethodID (class_ref, "onWaitingNetwork", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [2] = new JValue (fetchGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_, __args);
		}

		/// <summary>
		/// The second overload family starts here: the same events without groupId or FetchGroup.
		/// Java onAdded exists in both forms, so each form keeps its own delegate cache and its own
		/// method ID.
		/// </summary>
		static Delegate cb_onAdded_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V means env, this and one object handle, with a void return.
		/// </summary>
		static Delegate GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onAdded_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onAdded_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdded_Lcom_ralbevex_fetch2_Download_);
			return cb_onAdded_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Handles Java onAdded(Download); only the download needs converting.
		/// </summary>
		static void n_OnAdded_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnAdded (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from the group onAdded ID because the two signatures resolve to different
		/// Java methods.
		/// </summary>
		IntPtr id_onAdded_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// One slot, holding the download's Handle or IntPtr.Zero.
		/// </summary>
		public unsafe void OnAdded (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// This one-parameter signature selects the single-argument overload. The group form
			// has a different signature and so a different method ID.
			if (id_onAdded_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onAdded_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onAdded", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdded_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onCancelled.
		/// </summary>
		static Delegate cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape: one object handle after env and this.
		/// </summary>
		static Delegate GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCancelled_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Lcom_ralbevex_fetch2_Download_);
			return cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Converts Java onCancelled(Download) for the peer's one-argument OnCancelled.
		/// </summary>
		static void n_OnCancelled_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelled (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the one-argument onCancelled, separate from the group version.
		/// </summary>
		IntPtr id_onCancelled_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a cancellation for a single download with no group context.
		/// </summary>
		public unsafe void OnCancelled (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Resolved once per instance.
			if (id_onCancelled_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onCancelled", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onCancelled_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onCompleted.
		/// </summary>
		static Delegate cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V marshal shape.
		/// </summary>
		static Delegate GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onCompleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onCompleted(Download) to the peer.
		/// </summary>
		static void n_OnCompleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onCompleted.
		/// </summary>
		IntPtr id_onCompleted_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a completion for one download, as a single handle slot.
		/// </summary>
		public unsafe void OnCompleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// The signature has no leading I, which marks the overload without a group.
			if (id_onCompleted_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onDeleted.
		/// </summary>
		static Delegate cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape.
		/// </summary>
		static Delegate GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onDeleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onDeleted(Download) to the peer.
		/// </summary>
		static void n_OnDeleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnDeleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onDeleted.
		/// </summary>
		IntPtr id_onDeleted_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a deletion event for one download.
		/// </summary>
		public unsafe void OnDeleted (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Looked up against the object's runtime class.
			if (id_onDeleted_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onDeleted", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onDeleted_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the three-argument onDownloadBlockUpdated, which has no group id or
		/// group.
		/// </summary>
		static Delegate cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLI_V is two object handles then an int, matching download, block,
		/// totalBlocks.
		/// </summary>
		static Delegate GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler ()
		{
			if (cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == null)
				cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I);
			return cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		}

		/// <summary>
		/// Converts the download and block handles, null when Java passed null, and passes
		/// totalBlocks through.
		/// </summary>
		static void n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer);
			__this.OnDownloadBlockUpdated (download, downloadBlock, totalBlocks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for this overload.
		/// </summary>
		IntPtr id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		/// <summary>
		/// Slots: 0 download, 1 downloadBlock, 2 totalBlocks. Without groupId, the slot indexes
		/// shift down by one compared with the group form.
		/// </summary>
		public unsafe void OnDownloadBlockUpdated (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks)
		{
			if (id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == IntPtr.Zero)
				id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNIEnv.GetMethodID (class_ref, "onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (downloadBlock == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
			__args [2] = new JValue (totalBlocks);
			JNIEnv.CallVoidMethod  (Handle, id_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I, __args);
		}

		/// <summary>
		/// Delegate cache for the three-argument onError.
		/// </summary>
		static Delegate cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V is three object handles: download, error, throwable.
		/// </summary>
		static Delegate GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == null)
				cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_);
			return cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Each of the three handles is converted to its wrapper, or null when Java passed null.
		/// </summary>
		static void n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_error, IntPtr native_throwable)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2.Error? error = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnError (download, error, throwable);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-download onError.
		/// </summary>
		IntPtr id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		/// <summary>
		/// Slots: 0 download, 1 error, 2 throwable. Any null argument is sent as IntPtr.Zero.
		/// </summary>
		public unsafe void OnError (global::Com.Ralbevex.Fetch2.IDownload download, global::Com.Ralbevex.Fetch2.Error error, global::Java.Lang.Throwable throwable)
		{
			// This overload has the same Error and Throwable types as the group form, minus the
			// int and FetchGroup.
			if (id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			__args [2] = new JValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onPaused.
		/// </summary>
		static Delegate cb_onPaused_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape.
		/// </summary>
		static Delegate GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onPaused_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onPaused_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_ralbevex_fetch2_Download_);
			return cb_onPaused_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onPaused(Download) to the peer.
		/// </summary>
		static void n_OnPaused_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnPaused (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onPaused.
		/// </summary>
		IntPtr id_onPaused_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a pause event for one download.
		/// </summary>
		public unsafe void OnPaused (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Resolved on the first call only.
			if (id_onPaused_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onPaused_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onPaused", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onPaused_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the onProgress overload without a group. PPLJJ_V is one handle and
		/// two longs.
		/// </summary>
		static Delegate cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
#pragma warning disable 0169
		/// <summary>
		/// Built once from n_OnProgress with the long-carrying shape.
		/// </summary>
		static Delegate GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler ()
		{
			if (cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ == null)
				cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ);
			return cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		}

		/// <summary>
		/// Both longs pass through unchanged; only the download handle is converted.
		/// </summary>
		static void n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (download, etaInMilliSeconds, downloadedBytesPerSecond);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for this onProgress overload.
		/// </summary>
		IntPtr id_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		/// <summary>
		/// For example, OnProgress (d, 1500, 2048) fills slot 0 with the Handle of d and slots 1
		/// and 2 with the longs 1500 and 2048.
		/// </summary>
		public unsafe void OnProgress (global::Com.Ralbevex.Fetch2.IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			// (Lcom/ralbevex/fetch2/Download;JJ)V means a Download, two longs and a void return.
			if (id_onProgress_Lcom_ralbevex_fetch2_Download_JJ == IntPtr.Zero)
				id_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNIEnv.GetMethodID (class_ref, "onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (etaInMilliSeconds);
			__args [2] = new JValue (downloadedBytesPerSecond);
			JNIEnv.CallVoidMethod  (Handle, id_onProgress_Lcom_ralbevex_fetch2_Download_JJ, __args);
		}

		/// <summary>
		/// Delegate cache for the onQueued overload without a group. PPLZ_V is one handle and a
		/// boolean.
		/// </summary>
		static Delegate cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
#pragma warning disable 0169
		/// <summary>
		/// Built on the first request.
		/// </summary>
		static Delegate GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler ()
		{
			if (cb_onQueued_Lcom_ralbevex_fetch2_Download_Z == null)
				cb_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnQueued_Lcom_ralbevex_fetch2_Download_Z);
			return cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		}

		/// <summary>
		/// The flag is named waitingOnNetwork here and waitingNetwork in the group form; both carry
		/// the same boolean.
		/// </summary>
		static void n_OnQueued_Lcom_ralbevex_fetch2_Download_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_download, bool waitingOnNetwork)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnQueued (download, waitingOnNetwork);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the two-argument onQueued.
		/// </summary>
		IntPtr id_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		/// <summary>
		/// Two slots: the download handle, then the flag as a JNI boolean.
		/// </summary>
		public unsafe void OnQueued (global::Com.Ralbevex.Fetch2.IDownload download, bool waitingOnNetwork)
		{
			// Z marks the boolean parameter after Download.
			if (id_onQueued_Lcom_ralbevex_fetch2_Download_Z == IntPtr.Zero)
				id_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNIEnv.GetMethodID (class_ref, "onQueued", "(Lcom/ralbevex/fetch2/Download;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			__args [1] = new JValue (waitingOnNetwork);
			JNIEnv.CallVoidMethod  (Handle, id_onQueued_Lcom_ralbevex_fetch2_Download_Z, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onRemoved.
		/// </summary>
		static Delegate cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape.
		/// </summary>
		static Delegate GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onRemoved_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoved_Lcom_ralbevex_fetch2_Download_);
			return cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onRemoved(Download) to the peer.
		/// </summary>
		static void n_OnRemoved_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoved (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onRemoved.
		/// </summary>
		IntPtr id_onRemoved_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a removal event for one download.
		/// </summary>
		public unsafe void OnRemoved (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Resolved once per instance.
			if (id_onRemoved_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onRemoved", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onRemoved_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the single-argument onResumed.
		/// </summary>
		static Delegate cb_onResumed_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape.
		/// </summary>
		static Delegate GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onResumed_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onResumed_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResumed_Lcom_ralbevex_fetch2_Download_);
			return cb_onResumed_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onResumed(Download) to the peer.
		/// </summary>
		static void n_OnResumed_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnResumed (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onResumed.
		/// </summary>
		IntPtr id_onResumed_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Sends a resume event for one download.
		/// </summary>
		public unsafe void OnResumed (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Looked up on first use.
			if (id_onResumed_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onResumed_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onResumed", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onResumed_Lcom_ralbevex_fetch2_Download_, __args);
		}

		/// <summary>
		/// Delegate cache for the onStarted overload without a group. PPLLI_V is the download
		/// handle, the list handle and the totalBlocks int.
		/// </summary>
		static Delegate cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
#pragma warning disable 0169
		/// <summary>
		/// Built once from n_OnStarted with the list-carrying shape.
		/// </summary>
		static Delegate GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler ()
		{
			if (cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == null)
				cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I);
			return cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		}

		/// <summary>
		/// Receives the list as a raw java.util.List handle and totalBlocks as an int.
		/// </summary>
		static void n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list as a managed IList without taking ownership, so the Java
			// caller's reference stays valid.
			IList<Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks = Android.Runtime.JavaList<Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (download, downloadBlocks, totalBlocks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the three-argument onStarted.
		/// </summary>
		IntPtr id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		/// <summary>
		/// Like the group form, it creates a local list reference before the call and deletes it
		/// after.
		/// </summary>
		public unsafe void OnStarted (global::Com.Ralbevex.Fetch2.IDownload download, global::System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks)
		{
			if (id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == IntPtr.Zero)
				id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V");
			// A local reference created here and owned by this method until it is deleted below.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			// Slot 1 carries the newly created list handle.
			__args [1] = new JValue (native_downloadBlocks);
			__args [2] = new JValue (totalBlocks);
			JNIEnv.CallVoidMethod  (Handle, id_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I, __args);
			// Frees the local list reference so repeated calls do not build up references in the
			// current JNI frame.
			JNIEnv.DeleteLocalRef (native_downloadBlocks);
		}

		/// <summary>
		/// Delegate cache for the single-argument onWaitingNetwork.
		/// </summary>
		static Delegate cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPL_V shape.
		/// </summary>
		static Delegate GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_);
			return cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Forwards Java onWaitingNetwork(Download) to the peer.
		/// </summary>
		static void n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			Com.Ralbevex.Fetch2.IFetchGroupListener __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			__this.OnWaitingNetwork (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for the one-argument onWaitingNetwork.
		/// </summary>
		IntPtr id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		/// <summary>
		/// Tells the Java listener a single download is waiting for the network.
		/// </summary>
		public unsafe void OnWaitingNetwork (global::Com.Ralbevex.Fetch2.IDownload download)
		{
			// Resolved on the first call and reused afterwards.
			if (id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
				id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "onWaitingNetwork", "(Lcom/ralbevex/fetch2/Download;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_, __args);
		}

	}
}
