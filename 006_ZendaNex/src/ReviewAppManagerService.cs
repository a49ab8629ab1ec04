/*
 * Provides one shared IReviewAppManager, which the Xamarin.Forms DependencyService resolves on the
 * first read.
 */
namespace ZendaNex
{
    public static class ReviewAppManagerService
    {
        public static IReviewAppManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checking under the lock means racing threads resolve only once. A
                        // null result is not stored.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IReviewAppManager>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IReviewAppManager instance;
        private static object syncRoot = new object();
    }
}
