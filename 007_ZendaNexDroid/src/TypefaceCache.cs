/*
 * Holds one process-wide typeface cache, creating a DefaultTypefaceCache the first time it is
 * read.
 */
using FFImageLoading.Forms.Platform;

namespace ZendaNex.Droid
{
    public static class TypefaceCache
    {
        private static ITypefaceCache sharedCache;

        public static ITypefaceCache SharedCache
        {
            get
            {
                if (sharedCache == null)
                {
                    sharedCache = new DefaultTypefaceCache();
                }

                return sharedCache;
            }
            set
            {
                // Only a cache of exactly DefaultTypefaceCache is purged before replacement;
                // subclasses and other implementations are not.
                if (sharedCache != null && sharedCache.GetType() == typeof(DefaultTypefaceCache))
                {
                    (sharedCache as DefaultTypefaceCache).PurgeCache();
                }

                sharedCache = value;
            }
        }
    }
}
