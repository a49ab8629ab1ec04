/*
 * Gives the app one IPopupServiceController, which the Xamarin.Forms DependencyService resolves on
 * the first read.
 */
namespace ZendaNex
{
    public static class PopupServiceController
    {
        public static IPopupServiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Threads that waited on the lock find the field already set here and skip
                        // resolving again. A null result is not kept.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IPopupServiceController>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IPopupServiceController instance;
        private static object syncRoot = new object();
    }
}
