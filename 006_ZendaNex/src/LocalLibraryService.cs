/*
 * Exposes one lazily resolved ILocalLibrary from the Xamarin.Forms DependencyService, plus a
 * shared folder title string.
 */
namespace ZendaNex
{
    public static class LocalLibraryService
    {
        /// <summary>
        /// This is a mutable public static field rather than a constant, so any caller can reassign
        /// it at runtime.
        /// </summary>
        public static string LinksFolderTitle = "links";

        public static ILocalLibrary Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The re-check inside the lock prevents a second resolution by a racing
                        // thread.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<ILocalLibrary>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile ILocalLibrary instance;
        private static object syncRoot = new object();
    }
}
