/*
 * Binds the Java interface com.ralbevex.fetch2.FetchGroupObserver to .NET and wraps Java objects
 * that implement it. Calls go two ways: the public OnChanged methods look up a JNI method ID on
 * the wrapped object's class and call into Java, while the static n_ handlers take raw handles
 * from Java, wrap them as managed peers and pass them to the managed OnChanged. The constructor
 * takes a global class reference, Dispose releases it, and method IDs and handler delegates are
 * cached on first use.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='FetchGroupObserver']"
	public partial interface IFetchGroupObserver : IJavaObject, Com.Ralbevex.Fetch2core.IFetchObserver {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='FetchGroupObserver']/method[@name='onChanged' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;'] and parameter[2][@type='com.ralbevex.fetch2.Download'] and parameter[3][@type='com.ralbevex.fetch2core.Reason']]"
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated for this class, so it can only
	/// wrap Java instances that already exist.
	/// </summary>
	[Register ("com/ralbevex/fetch2/FetchGroupObserver", DoNotGenerateAcw=true)]
	internal class IFetchGroupObserverInvoker : global::Java.Lang.Object, IFetchGroupObserver {

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped instance. It is set in the
		/// constructor and zeroed in Dispose, and both method ID lookups in this class are made
		/// against it.
		/// </summary>
		private nint class_ref;

		/// <summary>
		/// Class of the interface itself, taken from _members. Validate checks against it, whereas
		/// class_ref holds the concrete class of the instance.
		/// </summary>
		private static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return class_ref;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The new modifier hides the base GetObject so that callers receive the result typed as
		/// IFetchGroupObserver.
		/// </summary>
		static public new Com.Ralbevex.Fetch2.IFetchGroupObserver? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupObserver> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle whose object is not an instance of the
		/// interface throws InvalidCastException, and the message names the object's actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				        string.Format (
				            "Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle),
				            "com.ralbevex.fetch2.FetchGroupObserver"
				        )
				    );
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose call skips DeleteGlobalRef instead
			// of releasing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFetchGroupObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so it lasts for the object's life, and
			// the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	
		static Delegate? cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the static handler on the first call and returns the cached one
		/// on later calls.
		/// </summary>
		static Delegate GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_Handler ()
		{
			if (cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ == null)
				cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_);
			return cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_;
		}

		static void n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_triggerDownload, IntPtr native_reason)
		{
			// DoNotTransfer leaves ownership of every incoming handle with the caller, so wrapping
			// them neither takes nor deletes the Java references.
			Com.Ralbevex.Fetch2.IFetchGroupObserver __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> data = global::Android.Runtime.JavaList<Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer)!;
			Com.Ralbevex.Fetch2.IDownload? triggerDownload = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IDownload> (native_triggerDownload, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2core.Reason? reason = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.Reason> (native_reason, JniHandleOwnership.DoNotTransfer);
			// reason may still be null here, and the null-forgiving operator passes it on to the
			// non-nullable parameter unchanged.
			__this.OnChanged (data, triggerDownload, reason!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnChanged call, which looks up the ID once and stores it for this
		/// instance.
		/// </summary>
		IntPtr id_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_;
		public unsafe void OnChanged (global::System.Collections.Generic.IList<Com.Ralbevex.Fetch2.IDownload> data, Com.Ralbevex.Fetch2.IDownload? triggerDownload, Com.Ralbevex.Fetch2core.Reason reason)
		{
			if (id_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ == IntPtr.Zero)
				id_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ = JNIEnv.GetMethodID (class_ref, "onChanged", "(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V");
			// Creates a new local reference for the managed list. It is freed only after
			// CallVoidMethod returns.
			IntPtr native_data = global::Android.Runtime.JavaList<Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle (data);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_data);
			// A null managed argument becomes IntPtr.Zero, which Java receives as null.
			__args [1] = new JValue (triggerDownload == null ? IntPtr.Zero : ((global::Java.Lang.Object) triggerDownload).Handle);
			__args [2] = new JValue (reason == null ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_, __args);
			// Without this delete, every call would leave a local reference behind until control
			// returns to Java.
			JNIEnv.DeleteLocalRef (native_data);
		}

		static Delegate? cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_;
#pragma warning disable 0169
		static Delegate GetOnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_Handler ()
		{
			if (cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ == null)
				cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_);
			return cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_;
		}

		/// <summary>
		/// Receives the two-argument onChanged that comes from IFetchObserver. data is wrapped only
		/// as a plain Java.Lang.Object, and the call goes through the base interface.
		/// </summary>
		static void n_OnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_reason)
		{
			Com.Ralbevex.Fetch2.IFetchGroupObserver __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetchGroupObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? data = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_data, JniHandleOwnership.DoNotTransfer);
			Com.Ralbevex.Fetch2core.Reason? reason = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.Reason> (native_reason, JniHandleOwnership.DoNotTransfer);
			((Com.Ralbevex.Fetch2core.IFetchObserver) __this).OnChanged (data!, reason!);
		}
#pragma warning restore 0169

		IntPtr id_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_;
		/// <summary>
		/// Managed-to-Java call for the inherited overload. Both arguments are existing handles, so
		/// no local references are created and none are deleted.
		/// </summary>
		public unsafe void OnChanged (global::Java.Lang.Object data, Com.Ralbevex.Fetch2core.Reason reason)
		{
			if (id_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ == IntPtr.Zero)
				id_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ = JNIEnv.GetMethodID (class_ref, "onChanged", "(Ljava/lang/Object;Lcom/ralbevex/fetch2core/Reason;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			__args [1] = new JValue (reason == null ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_, __args);
		}

		/// <summary>
		/// Peer member table keyed by the Java class name. JniPeerMembers, ThresholdType and
		/// java_class_ref all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchGroupObserver", typeof (IFetchGroupObserverInvoker));
	}
}
