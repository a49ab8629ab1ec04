using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Configuration {

	[Register ("com/facebook/notifications/internal/configuration/HeroConfiguration", DoNotGenerateAcw = true)]
	public class HeroConfiguration : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/configuration/HeroConfiguration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HeroConfiguration); }
		}

		protected HeroConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
