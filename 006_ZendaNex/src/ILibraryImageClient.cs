/*
 * Declares large and small image fetches from a full URL, each returning raw bytes.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ILibraryImageClient
    {
        Task<byte[]> GetLargeImageFromUrlAsync(string url);
        Task<byte[]> GetSmallImageFromUrlAsync(string url);
    }
}
