// Stand-in for Xamarin.Essentials.Platform.Init on Android: records the application context and follows the activity lifecycle for the current activity; permission results.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        private static readonly LifecycleListener listener = new LifecycleListener();

        public static void Init(Application application)
        {
            AppContext = application;
            application.RegisterActivityLifecycleCallbacks(listener);
        }

        public static void Init(Activity activity, Bundle bundle)
        {
            AppContext ??= activity.ApplicationContext;
            CurrentActivity = activity;
            activity.Application?.RegisterActivityLifecycleCallbacks(listener);
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        private sealed class LifecycleListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => CurrentActivity = activity;
            public void OnActivityResumed(Activity activity) => CurrentActivity = activity;
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityPaused(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityDestroyed(Activity activity)
            {
                if (CurrentActivity == activity)
                {
                    CurrentActivity = null;
                }
            }
        }
    }
}
