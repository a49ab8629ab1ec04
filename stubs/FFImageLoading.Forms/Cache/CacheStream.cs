// Stand-in for FFImageLoading.Cache.CacheStream: an image's bytes and whether they came from the disk cache.
using System.IO;

namespace FFImageLoading.Cache
{
    public class CacheStream
    {
        public CacheStream(Stream stream, bool retrievedFromDiskCache, string filePath)
        {
            ImageStream = stream;
            RetrievedFromDiskCache = retrievedFromDiskCache;
            FilePath = filePath;
        }

        public Stream ImageStream { get; }

        public bool RetrievedFromDiskCache { get; }

        public string FilePath { get; }
    }
}
