/*
 * Invoke is required on any thread other than the main looper's, or when there is no main looper.
 */
using Android.OS;

namespace ZendaNex.Droid
{
    public class ThreadingHelper : IThreadingHelper
    {
        public bool InvokeRequired => Looper.MainLooper == null || !Looper.MainLooper.IsCurrentThread;
    }
}
