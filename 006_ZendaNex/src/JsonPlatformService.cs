/*
 * Supplies one shared IJsonPlatform implementation, looked up lazily in the Xamarin.Forms
 * DependencyService.
 */
namespace ZendaNex
{
    public static class JsonPlatformService
    {
        public static IJsonPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IJsonPlatform>();
                        }

                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// This field is volatile so that the lock-free null check outside the lock sees a fully
        /// published reference.
        /// </summary>
        private static volatile IJsonPlatform instance;
        private static object syncRoot = new object();
    }
}
