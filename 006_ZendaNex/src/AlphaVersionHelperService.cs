/*
 * Lazily resolves the platform's AbstractAlphaVersionHelper through Xamarin.Forms
 * DependencyService and shares that one instance.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public static class AlphaVersionHelperService
    {
        private static volatile AbstractAlphaVersionHelper instance;
        private static object syncRoot = new object();

        public static AbstractAlphaVersionHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null test inside the lock, together with the volatile field,
                        // keeps concurrent first callers from resolving twice. A null result
                        // leaves the field empty, so the next access tries again.
                        if (instance == null)
                        {
                            instance = DependencyService.Get<AbstractAlphaVersionHelper>();
                        }
                    }
                }

                return instance;
            }
        }
    }
}
