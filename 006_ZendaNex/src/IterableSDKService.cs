/*
 * Resolves the IIterableSDK implementation once through the Xamarin.Forms DependencyService and
 * shares it process-wide.
 */
namespace ZendaNex
{
    public static class IterableSDKService
    {
        public static IIterableSDK Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The double check keeps resolution to a single call. A null result is not
                        // cached, so later reads retry.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IIterableSDK>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IIterableSDK instance;
        private static object syncRoot = new object();
    }
}
