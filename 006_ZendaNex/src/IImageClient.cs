/*
 * Declares image URL builders and byte fetchers keyed by a service URL and an item id, plus a
 * fetch from a full URL. Each member also appears in IContentImageClient, which adds breadcrumb,
 * featured, login, logo and masthead variants.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IImageClient
    {
        Task<byte[]> GetImageFromUrlAsync(string url);
        string GetLargeImageUrl(string cdsUrl, string id);
        string GetLargeImageUrl(string cdsUrl, string id, int width, int height);
        Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, int width, int height);
        Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, Model.SizingMode mode);
        string GetSmallImageUrl(string cdsUrl, string id);
        string GetSmallImageUrl(string cdsUrl, string id, int width, int height);
        string GetSmallImageUrl(string cdsUrl, string id, Model.SizingMode mode);
    }
}
