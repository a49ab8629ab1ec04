/*
 * Exposes a Java enum with the constants Absolute and Relative, and its valueOf and values
 * methods, to managed code through JNI. Every member goes through the single static _members
 * table, which names the Java class and resolves fields and methods by their JNI signature
 * strings. Each constant property reads the Java static field again on every access and passes the
 * returned local reference to GetObject, which maps it to a managed peer of this type. ValueOf and
 * Values call the Java static methods the same way and turn the results back into managed objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='CustomMediaPlayer.PlayerSeekMode']"
	[Register ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode", DoNotGenerateAcw=true)]
	public sealed class CustomMediaPlayerPlayerSeekMode : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='CustomMediaPlayer.PlayerSeekMode']/field[@name='Absolute']"
		[Register ("Absolute")]
		public static global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode Absolute {
			// Reads the static field through JNI on every get. TransferLocalRef gives GetObject
			// ownership of the local reference, so nothing is left to free here.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode> (_members.StaticFields.GetObjectValue ("Absolute.Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='CustomMediaPlayer.PlayerSeekMode']/field[@name='Relative']"
		[Register ("Relative")]
		public static global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode Relative {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode> (_members.StaticFields.GetObjectValue ("Relative.Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class object, read from the shared _members table. It is not a
		/// per-instance reference, and nothing in this class releases it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java enum instance. Because it is internal, other code gets instances
		/// only from the properties, ValueOf or Values.
		/// </summary>
		internal CustomMediaPlayerPlayerSeekMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type. The class path must match the Java binary name, including the $
		/// that separates the nested enum from its outer class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode", typeof (CustomMediaPlayerPlayerSeekMode));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='CustomMediaPlayer.PlayerSeekMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;", "")]
		public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode ValueOf (string? name)
		{
			// Turns the managed name into a Java string local reference. The finally block frees
			// it whether or not the call throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The lookup key is the method name and its JNI signature joined by a dot. A name
				// that matches no constant makes Java's enum valueOf throw, and that exception
				// surfaces from this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;", __args);
				// TransferLocalRef gives the returned reference to GetObject, so the result needs
				// no separate DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the string reference made above is never
				// left behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='CustomMediaPlayer.PlayerSeekMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;", "")]
		public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode[] Values ()
		{
			// Takes no arguments, so null is passed instead of an argument buffer.
			const string __id = "values.()[Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a managed array of this type and takes
			// over the array's local reference.
			return (global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode));
		}
	}
}
