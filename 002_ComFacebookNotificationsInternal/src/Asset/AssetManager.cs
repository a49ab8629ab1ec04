using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Asset {

	[Register ("com/facebook/notifications/internal/asset/AssetManager", DoNotGenerateAcw = true)]
	public class AssetManager : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/asset/AssetManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AssetManager); }
		}

		protected AssetManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
