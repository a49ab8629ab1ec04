// Stand-in for FFImageLoading.Forms.Platform.DefaultTypefaceCache: the typeface cache kept in memory.
using System.Collections.Concurrent;

namespace FFImageLoading.Forms.Platform
{
    /// <summary>
    /// Typefaces by font name. Nothing draws text on this machine, so none is ever added here.
    /// </summary>
    public class DefaultTypefaceCache : ITypefaceCache
    {
        private readonly ConcurrentDictionary<string, object> typefaces = new ConcurrentDictionary<string, object>();

        public void PurgeCache() => typefaces.Clear();
    }
}
