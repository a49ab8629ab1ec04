// Stand-in for Android.App (Activity, Service, PendingIntent, NotificationManager) of Mono.Android:
// peers whose JNI calls answer their default.
using System;
using Android.Runtime;

namespace Android.App
{
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public abstract partial class Service : Android.Content.ContextWrapper
	{
		protected Service (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract Android.OS.IBinder? OnBind (Android.Content.Intent? intent);
	}

	public partial class PendingIntent : Java.Lang.Object
	{
		protected PendingIntent (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class NotificationManager : Java.Lang.Object
	{
		protected NotificationManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
