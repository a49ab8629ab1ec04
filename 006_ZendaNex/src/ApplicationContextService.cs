/*
 * Gives the app one shared IApplicationContext, which the Xamarin.Forms DependencyService resolves
 * on the first read of Instance.
 */
namespace ZendaNex
{
    public static class ApplicationContextService
    {
        public static IApplicationContext Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IApplicationContext>();
                        }

                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Marked volatile so a thread reading outside the lock sees the reference only after it
        /// has been fully assigned under the lock.
        /// </summary>
        private static volatile IApplicationContext instance;
        private static object syncRoot = new object();
    }
}
