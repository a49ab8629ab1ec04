/*
 * Declares async image helpers for reading an image's size from bytes, looking up cached bytes by
 * key, preloading a URL and building a pillarbox image at a given width.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IImageTools
    {
        Task<ImageSize> GetImageSizeAsync(byte[] data);
        Task<byte[]> GetImageFromCacheAsync(string key);
        Task PreloadUrlAsync(string url);
        Task<byte[]> MakeExtendPillarboxAsync(byte[] data, int width, bool useFilter);
    }
}
