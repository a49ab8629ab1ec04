/*
 * Gives managed code static access to a Java key-value property store. GetProperty, SetProperty
 * and ResetProperty each turn their string arguments into Java local references, call the matching
 * static Java method through the shared _members table, and free those references afterwards. The
 * class can also be created through its no-argument Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Utils {
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/utils/FlingProperty", DoNotGenerateAcw=true)]
	public class FlingProperty : global::Java.Lang.Object {
		/// <summary>
		/// Class handle shared by all instances, read from _members rather than held per object.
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

		protected FlingProperty (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperplay/fling/media/utils/FlingProperty", typeof (FlingProperty));

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FlingProperty () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.RegisterAttribute ("getProperty", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetProperty (string? key)
		{
			// The local reference made here is freed in finally, even if the Java call throws.
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getProperty.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString takes over the returned local reference and converts it to a managed
				// string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("resetProperty", "()V", "")]
		public static unsafe void ResetProperty ()
		{
			// Takes no arguments, so nothing is converted and nothing needs freeing.
			_members.StaticMethods.InvokeVoidMethod ("resetProperty.()V", null);
		}

		[global::Android.Runtime.RegisterAttribute ("setProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetProperty (string? key, string? value)
		{
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			// Both strings become Java local references before the call, and finally deletes both
			// of them, key first.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// Arguments are passed in the signature's order: key, then value.
				_members.StaticMethods.InvokeVoidMethod ("setProperty.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
