/*
 * Provides one process-wide IHttpHandlerFactory, which the Xamarin.Forms DependencyService
 * resolves lazily the first time Instance is read.
 */
namespace ZendaNex
{
    public static class IHttpHandlerFactoryService
    {
        public static IHttpHandlerFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IHttpHandlerFactory>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IHttpHandlerFactory instance;
        /// <summary>
        /// This readonly lock object guards only the first assignment of the instance. Once that is
        /// set, reads take the lock-free path.
        /// </summary>
        private static readonly object syncRoot = new object();
    }
}
