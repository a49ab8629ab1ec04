/*
 * Wraps the Java MediaPlayerInfo class, an object that carries three strings (source, metadata and
 * extra), for use from C#. Managed code creates the Java object through the three-string
 * constructor and reads the strings through virtual getters that call the Java methods. When Java
 * calls a getter on an object backed by a managed subclass, the call goes through an n_ callback.
 * That callback finds the managed peer and returns its property value as a new Java string. Each
 * Register attribute links a Java getter to its Get...Handler method, which supplies the cached
 * callback delegate.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerInfo']"
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/MediaPlayerInfo", DoNotGenerateAcw=true)]
	public class MediaPlayerInfo : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected MediaPlayerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerInfo", typeof (MediaPlayerInfo));

		/// <summary>
		/// Handle to the Java class object, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerInfo']/constructor[@name='MediaPlayerInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe MediaPlayerInfo (string? source, string? metadata, string? extra) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each call makes a JNI local reference to a new Java string; a null argument gives
			// IntPtr.Zero, which Java sees as null.
			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_metadata = JNIEnv.NewString (metadata);
			IntPtr native_extra = JNIEnv.NewString (extra);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_metadata);
				__args [2] = new JniArgumentValue (native_extra);
				// Passing GetType() lets a managed subclass allocate an instance of its own Java
				// class. The Java constructor runs only in FinishCreateInstance, after SetHandle
				// has bound the new object to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if creation throws, so the three temporary string references are
				// always deleted.
				JNIEnv.DeleteLocalRef (native_source);
				JNIEnv.DeleteLocalRef (native_metadata);
				JNIEnv.DeleteLocalRef (native_extra);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getExtra;
#pragma warning restore 0169

		static Delegate GetGetExtraHandler ()
		{
			// Builds the delegate on first request and reuses it after that; the static field
			// keeps it alive while Java holds the native callback.
			if (cb_getExtra == null)
				cb_getExtra = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtra);
			return cb_getExtra;
		}

		static IntPtr n_GetExtra (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so the lookup must neither
			// take it over nor free it.
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual Extra, so a managed override supplies the value; the new local
			// reference becomes the return value seen by Java.
			return JNIEnv.NewString (__this.Extra);
		}

#pragma warning disable 0169
		static Delegate? cb_getMetadata;
#pragma warning restore 0169

		static Delegate GetGetMetadataHandler ()
		{
			if (cb_getMetadata == null)
				cb_getMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMetadata);
			return cb_getMetadata;
		}

		static IntPtr n_GetMetadata (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Metadata);
		}
#pragma warning disable 0169
		static Delegate? cb_getSource;
#pragma warning restore 0169

		static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSource);
			return cb_getSource;
		}

		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Source);
		}

		public virtual unsafe string Extra {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerInfo']/method[@name='getExtra' and count(parameter)=0]"
			[Register ("getExtra", "()Ljava/lang/String;", "GetGetExtraHandler")]
			get {
					// Virtual dispatch through JNI means a Java subclass that overrides getExtra
					// is used; the returned local reference is released after the string is
					// copied.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtra.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Metadata {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerInfo']/method[@name='getMetadata' and count(parameter)=0]"
			[Register ("getMetadata", "()Ljava/lang/String;", "GetGetMetadataHandler")]
			get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMetadata.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Source {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerInfo']/method[@name='getSource' and count(parameter)=0]"
			[Register ("getSource", "()Ljava/lang/String;", "GetGetSourceHandler")]
			get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSource.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
