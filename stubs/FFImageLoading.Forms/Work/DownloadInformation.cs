// Stand-in for FFImageLoading.Work.DownloadInformation: what a download that starts is about.
using System;

namespace FFImageLoading.Work
{
    public class DownloadInformation
    {
        public DownloadInformation(string url, string customCacheKey, string fileName, bool allowDiskCaching, TimeSpan cacheValidity)
        {
            Url = url;
            CustomCacheKey = customCacheKey;
            FileName = fileName;
            AllowDiskCaching = allowDiskCaching;
            CacheValidity = cacheValidity;
        }

        public string Url { get; }

        public string CustomCacheKey { get; }

        public string FileName { get; }

        public bool AllowDiskCaching { get; }

        public TimeSpan CacheValidity { get; }
    }
}
