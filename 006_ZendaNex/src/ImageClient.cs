/*
 * Builds image URLs of the form base + "image/" + id + "?size=..." and downloads small images
 * through the injected REST service. The URL methods only concatenate strings, with no escaping,
 * so the base needs a trailing slash and the id must already be URL-safe. The async methods build
 * the matching small URL and hand it to GetImageFromUrlAsync, the one network call.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZendaNex.Model;

namespace ZendaNex
{
    public class ImageClient : IImageClient
    {
        readonly IRestService restService;

        public ImageClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// With base "base/" and id 7 the result is "base/image/7?size=small"; the size goes
        /// straight into the query, with no /image segment after the id.
        /// </summary>
        public string GetSmallImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("image/")
                .Append(id)
                .Append("?size=small")
                .ToString();
        }

        /// <summary>
        /// SizingMode is appended as its numeric value, not its name.
        /// </summary>
        public string GetSmallImageUrl(string cdsUrl, string id, SizingMode mode)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("image/")
                .Append(id)
                .Append("?size=small&sizingmode=")
                .Append((int)mode)
                .ToString();
        }

        public string GetSmallImageUrl(string cdsUrl, string id, int width, int height)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("image/")
                .Append(id)
                .Append("?size=small&width=")
                .Append(width)
                .Append("&height=")
                .Append(height)
                .ToString();
        }

        public string GetLargeImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("image/")
                .Append(id)
                .Append("?size=large")
                .ToString();
        }

        public string GetLargeImageUrl(string cdsUrl, string id, int width, int height)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("image/")
                .Append(id)
                .Append("?size=large&width=")
                .Append(width)
                .Append("&height=")
                .Append(height)
                .ToString();
        }

        public Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, SizingMode mode)
        {
            return GetImageFromUrlAsync(GetSmallImageUrl(cdsUrl, id, mode));
        }

        public Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, int width, int height)
        {
            return GetImageFromUrlAsync(GetSmallImageUrl(cdsUrl, id, width, height));
        }

        /// <summary>
        /// new Uri throws for a relative or malformed string, so a base without a scheme fails
        /// here, before any request is made.
        /// </summary>
        public Task<byte[]> GetImageFromUrlAsync(string url)
        {
            return restService.GetDataAsync(new Uri(url));
        }
    }
}
