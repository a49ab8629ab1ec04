/*
 * Wraps a Java object that implements the status-listener interface so that managed code can call
 * it. It also supplies the native callback used when Java calls onStatusChange on a managed
 * implementation. The constructor checks the handle's type and keeps a global reference to the
 * object's own class. OnStatusChange looks up the Java method ID on that class once and calls it
 * through JNI. Dispose releases the global class reference before the base cleanup runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/interface[@name='CustomMediaPlayer.StatusListener']"
	[Register ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener", DoNotGenerateAcw=true)]
	internal class ICustomMediaPlayerStatusListenerInvoker : global::Java.Lang.Object, global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener {

		/// <summary>
		/// Resolves a Java handle to the managed interface. The transfer argument decides who
		/// releases the incoming reference.
		/// </summary>
		public static new ICustomMediaPlayerStatusListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener> (handle, transfer);
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. This instance owns it and
		/// releases it in Dispose.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Cached method ID for this instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J;

		/// <summary>
		/// Shared by all instances; created on the first request and reused after that.
		/// </summary>
		static Delegate? cb_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J;

		/// <summary>
		/// Runs before the base constructor. A handle whose object does not implement the Java
		/// interface is rejected with an InvalidCastException naming both types, instead of being
		/// wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.amazon.whisperplay.fling.media.service.CustomMediaPlayer.StatusListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking for zero and then resetting to zero makes a second Dispose a no-op for the
			// global reference.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICustomMediaPlayerStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so that it outlives the
			// current JNI frame, and the local one is deleted straight away.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Builds the native-callable wrapper only once and hands back the same delegate after
		/// that.
		/// </summary>
		static Delegate GetOnStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_JHandler ()
		{
			if (cb_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J == null)
				cb_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_OnStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J);
			return cb_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J;
		}

		/// <summary>
		/// Entry point that Java calls with raw handles. Both handles are wrapped without taking
		/// ownership, because the references belong to the calling JNI frame, and the call is
		/// forwarded to the managed listener.
		/// </summary>
		static void n_OnStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStatusChange (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/interface[@name='CustomMediaPlayer.StatusListener']/method[@name='onStatusChange' and count(parameter)=2 and parameter[1][@type='com.amazon.whisperplay.fling.media.service.MediaPlayerStatus'] and parameter[2][@type='long']]"
		public unsafe void OnStatusChange (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus? p0, long p1)
		{
			// The method ID is looked up on the object's own class rather than on the interface
			// class, and only on the first call.
			if (id_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J == IntPtr.Zero)
				id_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J = JNIEnv.GetMethodID (class_ref, "onStatusChange", "(Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus;J)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Calls the method on the wrapped Java object, with the status and the long in the
			// order of the (L...MediaPlayerStatus;J)V signature.
			JNIEnv.CallVoidMethod (Handle, id_onStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_J, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener", typeof (ICustomMediaPlayerStatusListenerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class reference, unlike the bound classes that return the
			// static class handle from _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
