/*
 * Shares one IVideoPlayer, which the Xamarin.Forms DependencyService resolves lazily under
 * double-checked locking.
 */
namespace ZendaNex
{
    public static class VideoPlayerService
    {
        public static IVideoPlayer Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This is the second check inside the lock. If the result is null, nothing
                        // is cached, so later reads retry.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IVideoPlayer>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IVideoPlayer instance;
        private static object syncRoot = new object();
    }
}
