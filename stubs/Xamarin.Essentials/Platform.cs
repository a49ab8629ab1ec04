// Stand-in for Xamarin.Essentials.Platform (Android): the application context and the activity in front.
using System;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        private static WeakReference<Activity> currentActivity;

        /// <summary>
        /// The activity in front, as Platform.Init's lifecycle tracking records it; null when none is.
        /// </summary>
        public static Activity CurrentActivity
        {
            get => currentActivity != null && currentActivity.TryGetTarget(out var activity) ? activity : null;
            internal set => currentActivity = value == null ? null : new WeakReference<Activity>(value);
        }

        /// <summary>
        /// The application's context, as Platform.Init records it.
        /// </summary>
        public static Context AppContext { get; internal set; }
    }
}
