/*
 * Lazily resolves and shares one ISearchAds implementation from the Xamarin.Forms
 * DependencyService.
 */
namespace ZendaNex
{
    public static class SearchAdsService
    {
        public static ISearchAds Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<ISearchAds>();
                        }

                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// This field is volatile so that the unlocked null check sees a fully published reference.
        /// </summary>
        private static volatile ISearchAds instance;
        private static object syncRoot = new object();
    }
}
