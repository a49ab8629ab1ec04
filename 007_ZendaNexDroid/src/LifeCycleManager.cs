using System;
using System.Threading;
using Android.Content.Res;
using Android.OS;

namespace ZendaNex.Droid
{
    /// <summary>
    /// The main activity's life cycle as the rest of the app sees it: whether the app is in the
    /// background (it is until the activity first resumes, e.g. when a push or an alarm started
    /// the process), events for pause, resume, configuration and saved state, and the running
    /// numbers notifications and pending intents are posted under.
    /// </summary>
    public static class LifeCycleManager
    {
        static int notificationId;
        static int pendingIntentRequestCode;

        public static event EventHandler Paused;
        public static event EventHandler Resumed;
        public static event EventHandler<Configuration> ConfigurationChanged;
        public static event EventHandler<Bundle> SavedInstanceState;
        public static event EventHandler<Bundle> RestoredInstanceState;

        public static bool IsInBackground { get; private set; } = true;

        public static int GetNextNotificationId()
        {
            return Interlocked.Increment(ref notificationId);
        }

        public static int GetNextPendingIntentRequestCode()
        {
            return Interlocked.Increment(ref pendingIntentRequestCode);
        }

        public static void RaisePaused()
        {
            IsInBackground = true;
            Paused?.Invoke(null, EventArgs.Empty);
        }

        public static void RaiseResumed()
        {
            IsInBackground = false;
            Resumed?.Invoke(null, EventArgs.Empty);
        }

        public static void RaiseConfigurationChanged(Configuration newConfig)
        {
            ConfigurationChanged?.Invoke(null, newConfig);
        }

        public static void RaiseSavedInstanceState(Bundle outState)
        {
            SavedInstanceState?.Invoke(null, outState);
        }

        public static void RaiseRestoredInstanceState(Bundle savedInstanceState)
        {
            RestoredInstanceState?.Invoke(null, savedInstanceState);
        }
    }
}
