/*
 * Declares how image URLs are built for content items from a service URL and an item id, for uses
 * such as breadcrumb, featured, logo, login and masthead images. Most members return only a URL
 * string. The Task<byte[]> members fetch image bytes, either from a full URL or by item id with a
 * size or a SizingMode.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IContentImageClient
    {
        string GetBreadcrumbImageUrl(string cdsUrl, string id);
        string GetFeaturedImageUrl(string cdsUrl, string id);
        Task<byte[]> GetImageFromUrlAsync(string url);
        string GetLargeImageUrl(string cdsUrl, string id);
        string GetLargeImageUrl(string cdsUrl, string id, int width, int height);
        string GetLoginImageUrl(string cdsUrl, string id);
        string GetLogoImageUrl(string cdsUrl, string id);
        string GetMediumMastheadUrl(string cdsUrl, string id);
        string GetMediumUnbakedMastheadUrl(string cdsUrl, string id);
        Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, int width, int height);
        Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, SizingMode mode);
        string GetSmallImageUrl(string cdsUrl, string id);
        string GetSmallImageUrl(string cdsUrl, string id, int width, int height);
        string GetSmallImageUrl(string cdsUrl, string id, SizingMode mode);
        string GetSmallMastheadUrl(string cdsUrl, string id);
        string GetSmallUnbakedMastheadUrl(string cdsUrl, string id);
        string GetUberLogoImageUrl(string cdsUrl, string id);
    }
}
