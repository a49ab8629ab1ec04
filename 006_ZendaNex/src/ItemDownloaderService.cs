/*
 * Hands out one shared IItemDownloader from the Xamarin.Forms DependencyService, along with a
 * public long constant.
 */
namespace ZendaNex
{
    public static class ItemDownloaderService
    {
        /// <summary>
        /// The value is larger than Int32.MaxValue, so it has to be declared as long.
        /// </summary>
        public const long NoCheckWhenSpaceAvailable = 5000000000;

        public static IItemDownloader Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The re-check under the lock means only one thread stores the resolved
                        // implementation.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IItemDownloader>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IItemDownloader instance;
        private static object syncRoot = new object();
    }
}
