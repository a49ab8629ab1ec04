using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// What happens after the app has loaded: the platform calls Finish once the launch link
    /// (Branch session) has been handled, success or not, and Finished completes then, so the
    /// start can go on with the launch data in place.
    /// </summary>
    public static class PostLoad
    {
        static readonly TaskCompletionSource<bool> finished = new TaskCompletionSource<bool>();

        public static Task Finished => finished.Task;

        /// <summary>
        /// Further calls do nothing.
        /// </summary>
        public static void Finish()
        {
            finished.TrySetResult(true);
        }

        /// <summary>
        /// While true, pages popped from the navigation stack do not run their popped command
        /// (NavigationExtensions' flag, which the navigation pages check).
        /// </summary>
        public static bool IgnorePoppedEvents
        {
            get { return NavigationExtensions.IgnorePoppedEvents; }
            set { NavigationExtensions.IgnorePoppedEvents = value; }
        }
    }
}
