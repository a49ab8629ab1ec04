/*
 * Lets managed code drive a Java object that implements the CustomMediaPlayer interface, and lets
 * Java calls reach managed implementations of ICustomMediaPlayer. Calls going out to Java follow
 * one pattern: look up a JNI method ID on the object's runtime class the first time, cache it in a
 * per-instance field, pack arguments into a stack-allocated JValue array, then call through
 * JNIEnv. Calls coming in from Java go through static Get...Handler methods, which build and cache
 * a delegate over an n_ method. That n_ method resolves the managed peer from the raw handle,
 * converts the arguments and forwards to the matching interface member. The constructor must run
 * first: it validates the handle and keeps a global class reference that every method-ID lookup
 * depends on, and Dispose releases that reference.
 */
using System;
using Android.Runtime;

namespace Com.Amazon.Whisperplay.Fling.Media.Service
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/interface[@name='CustomMediaPlayer']"
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer", DoNotGenerateAcw=true)]
	internal class ICustomMediaPlayerInvoker : global::Java.Lang.Object, global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer {
		/// <summary>
		/// Shared by all instances; it carries the JNI name of the interface and the managed type
		/// this wrapper stands for, and supplies both the interface class reference and
		/// ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer", typeof (ICustomMediaPlayerInvoker));

		/// <summary>
		/// Class reference for the interface itself, not for the object's concrete class; in this
		/// class only Validate uses it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, set in the
		/// constructor and released in Dispose; all GetMethodID calls below resolve against it.
		/// </summary>
		private IntPtr class_ref;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, the counterpart of ThresholdClass
		/// above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle; transfer decides whether the returned wrapper
		/// takes ownership of that JNI reference or leaves it with the caller.
		/// </summary>
		public static ICustomMediaPlayer? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so the check happens before the base object
		/// takes the handle; a handle to an object that does not implement the interface never
		/// becomes a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the actual Java class of the rejected object, taken from
			// the instance itself.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.amazon.whisperplay.fling.media.service.CustomMediaPlayer'.");
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base dispose runs; after this, any member
		/// that still needs a method lookup has no class to resolve against.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check keeps DeleteGlobalRef from being called when no reference is held.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the deletion instead of freeing the
			// same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) is evaluated first, so an incompatible handle throws before any class
		/// lookup below runs.
		/// </summary>
		public ICustomMediaPlayerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the object's concrete class, such as an implementing class,
			// rather than the interface, so cached method IDs point at that class's own methods.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference lasts only for the current native frame, while method IDs are
			// looked up lazily on later calls, so the class is promoted to a global reference; the
			// local one is then deleted at once.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The cb_ delegate is static and shared by every instance, while id_getDuration is per
		/// instance because it is resolved against that instance's class_ref.
		/// </summary>
		static Delegate? cb_getDuration;
		IntPtr id_getDuration;
		/// <summary>
		/// Creates the delegate over n_GetDuration on first request and returns the cached one
		/// after that; its delegate type matches the JNI signature ()J, which takes no arguments
		/// and returns a long.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Entry point for Java calling getDuration on a managed implementation: it finds the
		/// managed object for native__this and returns its Duration.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame; the
			// peer must not take over or delete it. The trailing ! asserts a peer is found.
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Duration;
		}

		/// <summary>
		/// The method ID is looked up once, on the first read, while it is still zero; later reads
		/// reuse it and go straight to CallLongMethod.
		/// </summary>
		public unsafe long Duration {
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getDuration);
			}
		}

		/// <summary>
		/// Inbound path for getMediaInfo; its delegate type returns an object reference rather than
		/// a primitive.
		/// </summary>
		static Delegate? cb_getMediaInfo;
		IntPtr id_getMediaInfo;
		static Delegate GetGetMediaInfoHandler ()
		{
			if (cb_getMediaInfo == null)
				cb_getMediaInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaInfo);
			return cb_getMediaInfo;
		}

		/// <summary>
		/// Returns a JNI handle, not a managed object, because the Java caller expects an object
		/// reference.
		/// </summary>
		static IntPtr n_GetMediaInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed MediaPlayerInfo into a local JNI reference that
			// Java receives as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.MediaInfo);
		}

		public unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo? MediaInfo {
			get {
				if (id_getMediaInfo == IntPtr.Zero)
					id_getMediaInfo = JNIEnv.GetMethodID (class_ref, "getMediaInfo", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerInfo;");
				// CallObjectMethod returns a local reference, and TransferLocalRef gives it to the
				// resulting wrapper, so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo> (JNIEnv.CallObjectMethod (Handle, id_getMediaInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The handler for Java's isMute backs the Mute getter; the setter's handler follows with
		/// its own static cache.
		/// </summary>
		static Delegate? cb_isMute;
#pragma warning disable 0169
		static Delegate GetIsMuteHandler ()
		{
			if (cb_isMute == null)
				cb_isMute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMute);
			return cb_isMute;
		}

		/// <summary>
		/// Returns the managed Mute value directly as the Java boolean result.
		/// </summary>
		static bool n_IsMute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Mute;
		}
#pragma warning restore 0169

		static Delegate? cb_setMute_Z;
		/// <summary>
		/// The getter and setter are separate Java methods, isMute ()Z and setMute (Z)V, so each
		/// keeps its own cached method ID.
		/// </summary>
		IntPtr id_isMute;
#pragma warning disable 0169
		static Delegate GetSetMute_ZHandler ()
		{
			if (cb_setMute_Z == null)
				cb_setMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMute_Z);
			return cb_setMute_Z;
		}

		/// <summary>
		/// Inbound path for setMute; the Java boolean p0 is assigned straight to the managed Mute
		/// property.
		/// </summary>
		static void n_SetMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Mute = p0;
		}
#pragma warning restore 0169

		IntPtr id_setMute_Z;
		public unsafe bool Mute {
			get {
				if (id_isMute == IntPtr.Zero)
					id_isMute = JNIEnv.GetMethodID (class_ref, "isMute", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isMute);
			}
			// The setter resolves setMute only on its first use, independently of whether the
			// getter has run.
			set {
				if (id_setMute_Z == IntPtr.Zero)
					id_setMute_Z = JNIEnv.GetMethodID (class_ref, "setMute", "(Z)V");
				// One JValue slot on the stack holds the boolean argument; it is freed when the
				// setter returns, so no heap allocation is made.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setMute_Z, __args);
			}
		}

		/// <summary>
		/// Inbound path for getPosition; like Duration it returns a Java long.
		/// </summary>
		static Delegate? cb_getPosition;
		IntPtr id_getPosition;
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetPosition);
			return cb_getPosition;
		}

		/// <summary>
		/// Looks up the managed peer and returns its Position without any conversion.
		/// </summary>
		static long n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Position;
		}

		/// <summary>
		/// Same lazy lookup as Duration, with the signature ()J for getPosition.
		/// </summary>
		public unsafe long Position {
			get {
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getPosition);
			}
		}

		/// <summary>
		/// Inbound path for getStatus; its delegate returns an object reference.
		/// </summary>
		static Delegate? cb_getStatus;
		IntPtr id_getStatus;
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// The managed MediaPlayerStatus is handed back to Java as a local JNI reference.
		/// </summary>
		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}

		/// <summary>
		/// As with MediaInfo, the local reference from CallObjectMethod is owned by the returned
		/// wrapper through TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus? Status {
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus;");
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (JNIEnv.CallObjectMethod (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Inbound path for getVolume; its delegate type matches ()D, a double result.
		/// </summary>
		static Delegate? cb_getVolume;
		IntPtr id_getVolume;
		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetVolume);
			return cb_getVolume;
		}

		/// <summary>
		/// Returns the managed Volume as the Java double result.
		/// </summary>
		static double n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Volume;
		}

		/// <summary>
		/// Static cache for the setVolume handler, which takes a double argument and returns
		/// nothing.
		/// </summary>
		static Delegate? cb_setVolume_D;
#pragma warning disable 0169
		static Delegate GetSetVolume_DHandler ()
		{
			if (cb_setVolume_D == null)
				cb_setVolume_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetVolume_D);
			return cb_setVolume_D;
		}

		/// <summary>
		/// Inbound path for setVolume; the double p0 is assigned to the managed Volume.
		/// </summary>
		static void n_SetVolume_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Volume = p0;
		}
#pragma warning restore 0169

		IntPtr id_setVolume_D;
		/// <summary>
		/// getVolume ()D and setVolume (D)V have separate cached method IDs, each resolved on first
		/// use of its accessor.
		/// </summary>
		public unsafe double Volume {
			get {
				if (id_getVolume == IntPtr.Zero)
					id_getVolume = JNIEnv.GetMethodID (class_ref, "getVolume", "()D");
				return JNIEnv.CallDoubleMethod (Handle, id_getVolume);
			}
			// A single stack JValue carries the double to setVolume.
			set {
				if (id_setVolume_D == IntPtr.Zero)
					id_setVolume_D = JNIEnv.GetMethodID (class_ref, "setVolume", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setVolume_D, __args);
			}
		}

		/// <summary>
		/// Static cache for the handler of addStatusListener, which takes one object argument.
		/// </summary>
		static Delegate? cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
#pragma warning disable 0169
		static Delegate GetAddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler ()
		{
			if (cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == null)
				cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_);
			return cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		}

		/// <summary>
		/// Inbound path for addStatusListener: both the player and the listener arrive as raw
		/// handles and are turned into managed objects before forwarding.
		/// </summary>
		static void n_AddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is resolved with DoNotTransfer because its reference belongs to the
			// Java caller; its type is nullable, so p0 may be null.
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddStatusListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		/// <summary>
		/// Outbound call to addStatusListener; the method ID is resolved with the nested
		/// StatusListener interface in its signature.
		/// </summary>
		public unsafe void AddStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0)
		{
			if (id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == IntPtr.Zero)
				id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNIEnv.GetMethodID (class_ref, "addStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the listener's Java object reference as the single argument.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_, __args);
		}

		/// <summary>
		/// Static cache for the handler of isMimeTypeSupported, which takes a string and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_isMimeTypeSupported_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsMimeTypeSupported_Ljava_lang_String_Handler ()
		{
			if (cb_isMimeTypeSupported_Ljava_lang_String_ == null)
				cb_isMimeTypeSupported_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsMimeTypeSupported_Ljava_lang_String_);
			return cb_isMimeTypeSupported_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound path: converts the Java string argument, asks the managed player, and returns
		/// its answer to Java.
		/// </summary>
		static bool n_IsMimeTypeSupported_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// caller's reference alone.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsMimeTypeSupported (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isMimeTypeSupported_Ljava_lang_String_;
		/// <summary>
		/// Outbound call: the managed string is turned into a Java string for the call and released
		/// afterwards.
		/// </summary>
		public unsafe bool IsMimeTypeSupported (string? p0)
		{
			if (id_isMimeTypeSupported_Ljava_lang_String_ == IntPtr.Zero)
				id_isMimeTypeSupported_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isMimeTypeSupported", "(Ljava/lang/String;)Z");
			// NewString creates a local reference to a new Java string holding p0's text.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isMimeTypeSupported_Ljava_lang_String_, __args);
			// The string's local reference is deleted after the call so repeated calls from one
			// native frame do not pile up local references.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Static cache for the handler of pause, which has no arguments and no result.
		/// </summary>
		static Delegate? cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Inbound path for pause; it only resolves the peer and calls Pause.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Pause ();
		}
#pragma warning restore 0169

		IntPtr id_pause;
		/// <summary>
		/// Resolves pause ()V once and calls it with no argument array.
		/// </summary>
		public unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			JNIEnv.CallVoidMethod (Handle, id_pause);
		}

		/// <summary>
		/// Static cache for the handler of play, shaped like the one for pause.
		/// </summary>
		static Delegate? cb_play;
#pragma warning disable 0169
		static Delegate GetPlayHandler ()
		{
			if (cb_play == null)
				cb_play = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Play);
			return cb_play;
		}

		static void n_Play (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Play ();
		}
#pragma warning restore 0169

		IntPtr id_play;
		/// <summary>
		/// Resolves play ()V on first use and invokes it on the wrapped object.
		/// </summary>
		public unsafe void Play ()
		{
			if (id_play == IntPtr.Zero)
				id_play = JNIEnv.GetMethodID (class_ref, "play", "()V");
			JNIEnv.CallVoidMethod (Handle, id_play);
		}

		/// <summary>
		/// Static cache for the handler of removeStatusListener, the counterpart of
		/// addStatusListener.
		/// </summary>
		static Delegate? cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
#pragma warning disable 0169
		static Delegate GetRemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler ()
		{
			if (cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == null)
				cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_);
			return cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		}

		/// <summary>
		/// Inbound path: resolves the player and the listener, then forwards to the managed
		/// RemoveStatusListener.
		/// </summary>
		static void n_RemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveStatusListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		/// <summary>
		/// Outbound call: passes the listener's Java reference to removeStatusListener, using the
		/// same StatusListener signature as addStatusListener.
		/// </summary>
		public unsafe void RemoveStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0)
		{
			if (id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == IntPtr.Zero)
				id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_, __args);
		}

		/// <summary>
		/// Static cache for the seek handler, whose delegate takes an object reference and a long.
		/// </summary>
		static Delegate? cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
#pragma warning disable 0169
		static Delegate GetSeek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_JHandler ()
		{
			if (cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J == null)
				cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J);
			return cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
		}

		static void n_Seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The seek mode arrives as a Java object reference and is resolved to its managed
			// wrapper with DoNotTransfer.
			global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Seek (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
		/// <summary>
		/// Outbound call to seek with a mode object and a long value.
		/// </summary>
		public unsafe void Seek (global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode? p0, long p1)
		{
			if (id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J == IntPtr.Zero)
				id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J = JNIEnv.GetMethodID (class_ref, "seek", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;J)V");
			// Two slots in the order of the signature: seek mode first, then the long; for
			// Seek(mode, 5000) slot 0 holds the mode's reference and slot 1 holds 5000.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J, __args);
		}

		/// <summary>
		/// Static cache for the handler of sendCommand, which takes one string.
		/// </summary>
		static Delegate? cb_sendCommand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendCommand_Ljava_lang_String_Handler ()
		{
			if (cb_sendCommand_Ljava_lang_String_ == null)
				cb_sendCommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendCommand_Ljava_lang_String_);
			return cb_sendCommand_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound path: converts the command string to a managed string and forwards it.
		/// </summary>
		static void n_SendCommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendCommand (p0);
		}
#pragma warning restore 0169

		IntPtr id_sendCommand_Ljava_lang_String_;
		/// <summary>
		/// Outbound call: wraps the command in a Java string, calls sendCommand, then frees the
		/// string's local reference.
		/// </summary>
		public unsafe void SendCommand (string? p0)
		{
			if (id_sendCommand_Ljava_lang_String_ == IntPtr.Zero)
				id_sendCommand_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendCommand", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_sendCommand_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Static cache for the handler of setMediaSource, whose delegate takes two object
		/// references and two booleans.
		/// </summary>
		static Delegate? cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
#pragma warning disable 0169
		static Delegate GetSetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZHandler ()
		{
			if (cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ == null)
				cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZZ_V) n_SetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ);
			return cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
		}

		/// <summary>
		/// Inbound path: converts both Java strings to managed strings and passes all four
		/// arguments in their original order.
		/// </summary>
		static void n_SetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, bool p3)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetMediaSource (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
		/// <summary>
		/// Outbound call to setMediaSource; the argument order must match the signature (String,
		/// String, boolean, boolean).
		/// </summary>
		public unsafe void SetMediaSource (string? p0, string? p1, bool p2, bool p3)
		{
			if (id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ == IntPtr.Zero)
				id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ = JNIEnv.GetMethodID (class_ref, "setMediaSource", "(Ljava/lang/String;Ljava/lang/String;ZZ)V");
			// Two Java strings are created as local references; both must be deleted after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Four slots, in signature order: slots 0 and 1 hold the two string references, slots
			// 2 and 3 the two booleans.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ, __args);
			// Both local string references are released once the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Static cache for the handler of setPlayerStyle, which takes one string.
		/// </summary>
		static Delegate? cb_setPlayerStyle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPlayerStyle_Ljava_lang_String_Handler ()
		{
			if (cb_setPlayerStyle_Ljava_lang_String_ == null)
				cb_setPlayerStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlayerStyle_Ljava_lang_String_);
			return cb_setPlayerStyle_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound path: converts the style string and forwards it to the managed SetPlayerStyle.
		/// </summary>
		static void n_SetPlayerStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPlayerStyle (p0);
		}
#pragma warning restore 0169

		IntPtr id_setPlayerStyle_Ljava_lang_String_;
		/// <summary>
		/// Outbound call: creates a Java string from p0, passes it to setPlayerStyle, then deletes
		/// its local reference.
		/// </summary>
		public unsafe void SetPlayerStyle (string? p0)
		{
			if (id_setPlayerStyle_Ljava_lang_String_ == IntPtr.Zero)
				id_setPlayerStyle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPlayerStyle", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPlayerStyle_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Static cache for the handler of setPositionUpdateInterval, whose delegate takes a long.
		/// </summary>
		static Delegate? cb_setPositionUpdateInterval_J;
#pragma warning disable 0169
		static Delegate GetSetPositionUpdateInterval_JHandler ()
		{
			if (cb_setPositionUpdateInterval_J == null)
				cb_setPositionUpdateInterval_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetPositionUpdateInterval_J);
			return cb_setPositionUpdateInterval_J;
		}

		/// <summary>
		/// Inbound path: forwards the long interval unchanged to the managed implementation.
		/// </summary>
		static void n_SetPositionUpdateInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPositionUpdateInterval (p0);
		}
#pragma warning restore 0169

		IntPtr id_setPositionUpdateInterval_J;
		/// <summary>
		/// Resolves setPositionUpdateInterval (J)V once and passes the long in one stack slot.
		/// </summary>
		public unsafe void SetPositionUpdateInterval (long p0)
		{
			if (id_setPositionUpdateInterval_J == IntPtr.Zero)
				id_setPositionUpdateInterval_J = JNIEnv.GetMethodID (class_ref, "setPositionUpdateInterval", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPositionUpdateInterval_J, __args);
		}

		/// <summary>
		/// Static cache for the handler of stop, the last of the no-argument commands.
		/// </summary>
		static Delegate? cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Inbound path for stop; it resolves the peer and calls Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		/// <summary>
		/// Resolves stop ()V on first use and calls it on the wrapped object.
		/// </summary>
		public unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stop);
		}

	}
}
