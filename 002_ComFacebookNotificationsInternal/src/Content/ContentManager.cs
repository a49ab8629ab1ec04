using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Content {

	[Register ("com/facebook/notifications/internal/content/ContentManager", DoNotGenerateAcw = true)]
	public class ContentManager : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/content/ContentManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ContentManager); }
		}

		protected ContentManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
