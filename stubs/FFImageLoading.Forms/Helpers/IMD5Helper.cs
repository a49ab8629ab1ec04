// Stand-in for FFImageLoading.Helpers.IMD5Helper: turns a URL or cache key into a cache file name.
namespace FFImageLoading.Helpers
{
    public interface IMD5Helper
    {
        string MD5(string input);
    }
}
