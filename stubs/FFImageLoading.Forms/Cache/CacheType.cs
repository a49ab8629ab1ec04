// Stand-in for FFImageLoading.Cache.CacheType: which caches an image may be kept in.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None
    }
}
