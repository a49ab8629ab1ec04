// Stand-in for Plugin.CurrentActivity: tracks the activity last created or resumed through the
// application's lifecycle callbacks.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public partial interface ICurrentActivity
    {
        Activity Activity { get; set; }
        Android.Content.Context AppContext { get; }
        void Init(Application application);
    }

    public static partial class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        private sealed class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
        {
            public Activity Activity { get; set; }

            public Android.Content.Context AppContext => Application.Context;

            public void Init(Application application) => application.RegisterActivityLifecycleCallbacks(this);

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
