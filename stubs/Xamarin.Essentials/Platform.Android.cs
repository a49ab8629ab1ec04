// Stand-in for Xamarin.Essentials.Platform on Android: the application context and the current
// activity (from the activity lifecycle), and permission results.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        private static readonly LifecycleListener listener = new LifecycleListener();

        public static Context AppContext => Application.Context;

        public static Activity CurrentActivity => listener.Activity;

        public static void Init(Application application) => application.RegisterActivityLifecycleCallbacks(listener);

        public static void Init(Activity activity, Bundle bundle)
        {
            listener.Activity = activity;
            activity.Application?.RegisterActivityLifecycleCallbacks(listener);
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        private sealed class LifecycleListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            public Activity Activity { get; set; }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;
            public void OnActivityResumed(Activity activity) => Activity = activity;
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityPaused(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityDestroyed(Activity activity)
            {
                if (Activity == activity)
                {
                    Activity = null;
                }
            }
        }
    }
}
