/*
 * Lets managed code drive a Java RemoteMediaPlayer object through JNI, and lets Java call into a
 * managed IRemoteMediaPlayer through static callback methods. Each outbound member looks up its
 * Java method ID against class_ref on first use and caches it in an instance field. It then packs
 * any arguments into a stack-allocated JValue array, calls CallObjectMethod on Handle, and turns
 * the returned local reference into either an IRemoteMediaPlayerAsyncFuture wrapper or a managed
 * string. Each inbound n_ method finds the managed peer for native__this, converts the Java
 * arguments, calls the matching interface member, and hands Java a fresh local reference. Validate
 * must pass before the base constructor runs, and Dispose releases the global class reference that
 * every method lookup depends on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Amazon.Whisperplay.Fling.Media.Service;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Controller
{
	/// <summary>
	/// Binds this managed type to the Java interface name. DoNotGenerateAcw = true means no
	/// Java-side wrapper class is produced for it, because the Java object it wraps already exists.
	/// </summary>
	[Register("com/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer", DoNotGenerateAcw = true)]
	internal class IRemoteMediaPlayerInvoker : Java.Lang.Object, IRemoteMediaPlayer
	{
		/// <summary>
		/// One shared instance per type. java_class_ref and ThresholdType are both read from it, so
		/// it must be initialised before any Validate call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer", typeof(IRemoteMediaPlayerInvoker));

		/// <summary>
		/// Holds a global reference to the runtime class of the wrapped object, which is the
		/// concrete implementation, not the interface. Every GetMethodID call below resolves
		/// against it, so IDs are looked up on the real class. It is set in the constructor and
		/// reset to IntPtr.Zero by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Each cb_ field is static and caches the delegate Java invokes for one method, built on
		/// first request by its Get…Handler. Each id_ field is per instance, starts at IntPtr.Zero,
		/// and zero means the JNI method ID has not been looked up yet.
		/// </summary>
		static Delegate cb_getDuration;
		IntPtr id_getDuration;
		static Delegate cb_getMediaInfo;
		IntPtr id_getMediaInfo;
		static Delegate cb_getName;
		IntPtr id_getName;
		static Delegate cb_getPosition;
		IntPtr id_getPosition;
		static Delegate cb_getStatus;
		IntPtr id_getStatus;
		static Delegate cb_getUniqueIdentifier;
		IntPtr id_getUniqueIdentifier;
		static Delegate cb_getVolume;
		IntPtr id_getVolume;
		static Delegate cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		IntPtr id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		static Delegate cb_isMimeTypeSupported_Ljava_lang_String_;
		IntPtr id_isMimeTypeSupported_Ljava_lang_String_;
		static Delegate cb_isMute;
		IntPtr id_isMute;
		static Delegate cb_pause;
		IntPtr id_pause;
		static Delegate cb_play;
		IntPtr id_play;
		static Delegate cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		IntPtr id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		static Delegate cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
		IntPtr id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
		static Delegate cb_sendCommand_Ljava_lang_String_;
		IntPtr id_sendCommand_Ljava_lang_String_;
		static Delegate cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
		IntPtr id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
		static Delegate cb_setMute_Z;
		IntPtr id_setMute_Z;
		static Delegate cb_setPlayerStyle_Ljava_lang_String_;
		IntPtr id_setPlayerStyle_Ljava_lang_String_;
		static Delegate cb_setPositionUpdateInterval_J;
		IntPtr id_setPositionUpdateInterval_J;
		static Delegate cb_setVolume_D;
		IntPtr id_setVolume_D;
		static Delegate cb_stop;
		IntPtr id_stop;

		/// <summary>
		/// Refers to the Java interface type registered in _members. Validate uses it, in contrast
		/// to class_ref, which is the concrete class of one instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			// Reports the managed peer type recorded in _members, not the runtime type of the Java
			// object.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns a managed IRemoteMediaPlayer for a raw handle. transfer decides whether the
		/// wrapper takes over the caller's reference or leaves it with the caller.
		/// </summary>
		public static IRemoteMediaPlayer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IRemoteMediaPlayer> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose Java object does not
		/// implement the interface is rejected before any peer is created. The exception message
		/// names the object's actual Java class to aid diagnosis.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.amazon.whisperplay.fling.media.controller.RemoteMediaPlayer'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose harmless: the first call deletes the global
			// reference and clears the field, so later calls skip the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			// Base disposal runs last, after the class reference is released, because that
			// reference belongs to this wrapper and not to the base object.
			base.Dispose (disposing);
		}

		public IRemoteMediaPlayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current
			// native frame. It is promoted to a global reference so later calls on other frames or
			// threads can still use it. The local is then deleted at once so it does not use up
			// the frame's local-reference capacity.
			IntPtr localRef = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localRef);
			JNIEnv.DeleteLocalRef (localRef);
		}

		/// <summary>
		/// Builds the JNI callback delegate for getDuration once and reuses it afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_GetDuration so managed exceptions are routed
		/// through the runtime rather than unwinding into Java.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDuration));
			return cb_getDuration;
		}

		/// <summary>
		/// Java calls this when a managed object implements the interface. DoNotTransfer leaves
		/// native__this owned by the Java caller. ToLocalJniHandle gives Java a new local reference
		/// to the returned future, and Java owns that reference as the return value.
		/// </summary>
		static IntPtr n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (player.Duration);
		}

		public IRemoteMediaPlayerAsyncFuture Duration {
			get {
				// Looked up only on first use. The signature names the nested type as
				// RemoteMediaPlayer$AsyncFuture, the JNI form of an inner class, so it must match
				// the Java declaration exactly or GetMethodID fails.
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// new wrapper, so it is not deleted separately here.
				return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_getDuration), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMediaInfoHandler ()
		{
			if (cb_getMediaInfo == null)
				cb_getMediaInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMediaInfo));
			return cb_getMediaInfo;
		}

		static IntPtr n_GetMediaInfo (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as n_GetDuration: resolve the managed player, read MediaInfo, and
			// return a new local handle to the future.
			return JNIEnv.ToLocalJniHandle (player.MediaInfo);
		}

		public IRemoteMediaPlayerAsyncFuture MediaInfo {
			get {
				if (id_getMediaInfo == IntPtr.Zero)
					id_getMediaInfo = JNIEnv.GetMethodID (class_ref, "getMediaInfo", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
				return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_getMediaInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings go back to Java as a newly created java.lang.String local reference, not
			// through ToLocalJniHandle, because the value is a managed string rather than a Java
			// peer.
			return JNIEnv.NewString (player.Name);
		}

		public string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// GetString converts the returned java.lang.String to a managed string. With
				// TransferLocalRef it also releases the local reference, so nothing is left to
				// clean up.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPosition));
			return cb_getPosition;
		}

		static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors the managed Position result back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (player.Position);
		}

		public IRemoteMediaPlayerAsyncFuture Position {
			get {
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
				// The position is not read here; the call returns the future produced by the Java
				// getPosition method.
				return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetStatus));
			return cb_getStatus;
		}

		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Status future into a local JNI handle owned by the Java caller.
			return JNIEnv.ToLocalJniHandle (player.Status);
		}

		public IRemoteMediaPlayerAsyncFuture Status {
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
				return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetUniqueIdentifierHandler ()
		{
			if (cb_getUniqueIdentifier == null)
				cb_getUniqueIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUniqueIdentifier));
			return cb_getUniqueIdentifier;
		}

		static IntPtr n_GetUniqueIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string path as n_GetName, but for UniqueIdentifier.
			return JNIEnv.NewString (player.UniqueIdentifier);
		}

		public string UniqueIdentifier {
			get {
				if (id_getUniqueIdentifier == IntPtr.Zero)
					id_getUniqueIdentifier = JNIEnv.GetMethodID (class_ref, "getUniqueIdentifier", "()Ljava/lang/String;");
				// Uses the same one-time lookup and string conversion as Name, with its own cached
				// method ID.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUniqueIdentifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetVolume));
			return cb_getVolume;
		}

		static IntPtr n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Volume future as a new local handle for Java.
			return JNIEnv.ToLocalJniHandle (player.Volume);
		}

		public IRemoteMediaPlayerAsyncFuture Volume {
			get {
				if (id_getVolume == IntPtr.Zero)
					id_getVolume = JNIEnv.GetMethodID (class_ref, "getVolume", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
				// Like the other getters, this returns the future from the Java getVolume call
				// rather than a numeric volume.
				return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_getVolume), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses the _JniMarshal_PPL_L shape, meaning env, this and one object argument, returning
		/// an object, to match the single listener parameter.
		/// </summary>
		static Delegate GetAddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler ()
		{
			if (cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == null)
				cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_));
			return cb_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		}

		static IntPtr n_AddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming listener handle without taking ownership, since Java still owns
			// that argument reference for the duration of the call.
			var listener = GetObject<ICustomMediaPlayerStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.AddStatusListener (listener));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture AddStatusListener (ICustomMediaPlayerStatusListener p0)
		{
			if (id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == IntPtr.Zero)
				id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNIEnv.GetMethodID (class_ref, "addStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			JValue* args = stackalloc JValue [1];
			// A null listener becomes IntPtr.Zero, which JNI passes to Java as null. A non-null
			// listener passes its own handle, which stays owned by the managed object.
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// Java receives the listener's existing handle, so no local reference is created here
			// and none needs deleting.
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_addStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_, args), JniHandleOwnership.TransferLocalRef);
			return result;
		}

		static Delegate GetIsMimeTypeSupported_Ljava_lang_String_Handler ()
		{
			if (cb_isMimeTypeSupported_Ljava_lang_String_ == null)
				cb_isMimeTypeSupported_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_IsMimeTypeSupported_Ljava_lang_String_));
			return cb_isMimeTypeSupported_Ljava_lang_String_;
		}

		static IntPtr n_IsMimeTypeSupported_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the Java string argument belongs to the caller. Only its
			// contents are copied into a managed string.
			string mimeType = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.IsMimeTypeSupported (mimeType));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture IsMimeTypeSupported (string p0)
		{
			if (id_isMimeTypeSupported_Ljava_lang_String_ == IntPtr.Zero)
				id_isMimeTypeSupported_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isMimeTypeSupported", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// NewString creates a local Java string that must live until the Java method returns.
			// It is deleted only after the result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (native_p0);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_isMimeTypeSupported_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
			// Releases the argument string created above. Leaving it out would keep one local
			// reference alive per call until the native frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		static Delegate GetIsMuteHandler ()
		{
			if (cb_isMute == null)
				cb_isMute = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_IsMute));
			return cb_isMute;
		}

		static IntPtr n_IsMute (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed IsMute method and returns its future as a local handle.
			return JNIEnv.ToLocalJniHandle (player.IsMute ());
		}

		public IRemoteMediaPlayerAsyncFuture IsMute ()
		{
			if (id_isMute == IntPtr.Zero)
				id_isMute = JNIEnv.GetMethodID (class_ref, "isMute", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// IsMute is a method here, unlike the property-style getters, and like them returns a
			// future rather than a bool.
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_isMute), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Pause));
			return cb_pause;
		}

		static IntPtr n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's pause call to the managed player and returns the future it produces.
			return JNIEnv.ToLocalJniHandle (player.Pause ());
		}

		public IRemoteMediaPlayerAsyncFuture Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Method ID cached on first call, then the Java pause result is wrapped as a future
			// that owns the returned local reference.
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_pause), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetPlayHandler ()
		{
			if (cb_play == null)
				cb_play = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Play));
			return cb_play;
		}

		static IntPtr n_Play (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's play call to the managed player, returning a new local handle to its
			// future.
			return JNIEnv.ToLocalJniHandle (player.Play ());
		}

		public IRemoteMediaPlayerAsyncFuture Play ()
		{
			if (id_play == IntPtr.Zero)
				id_play = JNIEnv.GetMethodID (class_ref, "play", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Same lookup-then-call sequence as Pause, using its own cached ID for play.
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_play), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler ()
		{
			if (cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == null)
				cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_RemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_));
			return cb_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_;
		}

		static IntPtr n_RemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the add path, wraps the listener argument without taking ownership before
			// calling the managed RemoveStatusListener.
			var listener = GetObject<ICustomMediaPlayerStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.RemoveStatusListener (listener));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture RemoveStatusListener (ICustomMediaPlayerStatusListener p0)
		{
			if (id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ == IntPtr.Zero)
				id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			JValue* args = stackalloc JValue [1];
			// Null maps to IntPtr.Zero as in AddStatusListener, so Java sees null.
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_removeStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_, args), JniHandleOwnership.TransferLocalRef);
			return result;
		}

		/// <summary>
		/// Uses _JniMarshal_PPLJ_L because seek takes an object (the seek mode) followed by a Java
		/// long.
		/// </summary>
		static Delegate GetSeek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_JHandler ()
		{
			if (cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J == null)
				cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLJ_L (n_Seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J));
			return cb_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J;
		}

		static IntPtr n_Seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The seek mode arrives as a Java object reference and is wrapped as a
			// CustomMediaPlayerPlayerSeekMode peer, borrowing the caller's reference.
			var seekMode = GetObject<CustomMediaPlayerPlayerSeekMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.Seek (seekMode, p1));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture Seek (CustomMediaPlayerPlayerSeekMode p0, long p1)
		{
			if (id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J == IntPtr.Zero)
				id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J = JNIEnv.GetMethodID (class_ref, "seek", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;J)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Two slots, in signature order: (L…PlayerSeekMode;J) means args[0] is the seek-mode
			// object and args[1] is the long p1. Swapping them would pass a long where JNI expects
			// an object reference.
			JValue* args = stackalloc JValue [2];
			// A null seek mode becomes a Java null reference. Otherwise the peer's own handle is
			// passed and no reference is created.
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// Passed as a jlong, matching the J in the signature.
			args [1] = new JValue (p1);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_seek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_J, args), JniHandleOwnership.TransferLocalRef);
			return result;
		}

		static Delegate GetSendCommand_Ljava_lang_String_Handler ()
		{
			if (cb_sendCommand_Ljava_lang_String_ == null)
				cb_sendCommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SendCommand_Ljava_lang_String_));
			return cb_sendCommand_Ljava_lang_String_;
		}

		static IntPtr n_SendCommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the command text out of the caller-owned Java string before calling the
			// managed SendCommand.
			string command = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.SendCommand (command));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SendCommand (string p0)
		{
			if (id_sendCommand_Ljava_lang_String_ == IntPtr.Zero)
				id_sendCommand_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendCommand", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// The command string is created as a local reference and released after the call, the
			// same lifetime rule as IsMimeTypeSupported.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (native_p0);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_sendCommand_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
			// Deleted after GetObject so the string stays valid for the whole Java call.
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		static Delegate GetSetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZHandler ()
		{
			if (cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ == null)
				cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLZZ_L (n_SetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ));
			return cb_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ;
		}

		static IntPtr n_SetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, bool p3)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied without taking ownership. The two booleans arrive as plain
			// values and need no conversion.
			string source = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string metadata = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.SetMediaSource (source, metadata, p2, p3));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SetMediaSource (string p0, string p1, bool p2, bool p3)
		{
			if (id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ == IntPtr.Zero)
				id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ = JNIEnv.GetMethodID (class_ref, "setMediaSource", "(Ljava/lang/String;Ljava/lang/String;ZZ)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Both strings are created before the call and both must be deleted afterwards. A null
			// managed string is passed through NewString and deleted the same way as a non-null
			// one.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Four slots in signature order: for (Ljava/lang/String;Ljava/lang/String;ZZ), args[0]
			// and args[1] are the two strings and args[2] and args[3] are p2 and p3 as jboolean.
			JValue* args = stackalloc JValue [4];
			args [0] = new JValue (native_p0);
			args [1] = new JValue (native_p1);
			args [2] = new JValue (p2);
			args [3] = new JValue (p3);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_setMediaSource_Ljava_lang_String_Ljava_lang_String_ZZ, args), JniHandleOwnership.TransferLocalRef);
			// Both argument strings are released only after the result is wrapped, since Java
			// needed them during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return result;
		}

		static Delegate GetSetMute_ZHandler ()
		{
			// _JniMarshal_PPZ_L matches a single boolean argument.
			if (cb_setMute_Z == null)
				cb_setMute_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetMute_Z));
			return cb_setMute_Z;
		}

		static IntPtr n_SetMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the boolean straight to the managed SetMute and returns its future.
			return JNIEnv.ToLocalJniHandle (player.SetMute (p0));
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SetMute (bool p0)
		{
			if (id_setMute_Z == IntPtr.Zero)
				id_setMute_Z = JNIEnv.GetMethodID (class_ref, "setMute", "(Z)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			JValue* args = stackalloc JValue [1];
			// Passed as a jboolean for the Z in (Z). No reference is created, so there is nothing
			// to delete afterwards.
			args [0] = new JValue (p0);
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_setMute_Z, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetPlayerStyle_Ljava_lang_String_Handler ()
		{
			if (cb_setPlayerStyle_Ljava_lang_String_ == null)
				cb_setPlayerStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetPlayerStyle_Ljava_lang_String_));
			return cb_setPlayerStyle_Ljava_lang_String_;
		}

		static IntPtr n_SetPlayerStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the style text from the caller-owned Java string.
			string style = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr result = JNIEnv.ToLocalJniHandle (player.SetPlayerStyle (style));
			return result;
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SetPlayerStyle (string p0)
		{
			if (id_setPlayerStyle_Ljava_lang_String_ == IntPtr.Zero)
				id_setPlayerStyle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPlayerStyle", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Same create, call, then delete sequence for the style string as the other
			// single-string methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (native_p0);
			var result = GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_setPlayerStyle_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return result;
		}

		static Delegate GetSetPositionUpdateInterval_JHandler ()
		{
			if (cb_setPositionUpdateInterval_J == null)
				cb_setPositionUpdateInterval_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_SetPositionUpdateInterval_J));
			return cb_setPositionUpdateInterval_J;
		}

		static IntPtr n_SetPositionUpdateInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The interval is forwarded unchanged. No range check is done on the managed side.
			return JNIEnv.ToLocalJniHandle (player.SetPositionUpdateInterval (p0));
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SetPositionUpdateInterval (long p0)
		{
			if (id_setPositionUpdateInterval_J == IntPtr.Zero)
				id_setPositionUpdateInterval_J = JNIEnv.GetMethodID (class_ref, "setPositionUpdateInterval", "(J)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			JValue* args = stackalloc JValue [1];
			// Sent as a jlong for the J in (J). Any long value, including zero or a negative one,
			// reaches Java as it is.
			args [0] = new JValue (p0);
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_setPositionUpdateInterval_J, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetVolume_DHandler ()
		{
			if (cb_setVolume_D == null)
				cb_setVolume_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_L (n_SetVolume_D));
			return cb_setVolume_D;
		}

		static IntPtr n_SetVolume_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double is forwarded unchanged to the managed SetVolume.
			return JNIEnv.ToLocalJniHandle (player.SetVolume (p0));
		}

		public unsafe IRemoteMediaPlayerAsyncFuture SetVolume (double p0)
		{
			if (id_setVolume_D == IntPtr.Zero)
				id_setVolume_D = JNIEnv.GetMethodID (class_ref, "setVolume", "(D)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			JValue* args = stackalloc JValue [1];
			// Sent as a jdouble for the D in (D). The value is not clamped here, so any range rule
			// is left to the Java implementation.
			args [0] = new JValue (p0);
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_setVolume_D, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Stop));
			return cb_stop;
		}

		static IntPtr n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			var player = GetObject<IRemoteMediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's stop call to the managed player and returns the future as a local
			// handle.
			return JNIEnv.ToLocalJniHandle (player.Stop ());
		}

		public IRemoteMediaPlayerAsyncFuture Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;");
			// Last of the zero-argument calls: the cached ID for stop is looked up on first use,
			// then the returned local reference is handed to the future wrapper.
			return GetObject<IRemoteMediaPlayerAsyncFuture> (JNIEnv.CallObjectMethod (Handle, id_stop), JniHandleOwnership.TransferLocalRef);
		}
	}
}
