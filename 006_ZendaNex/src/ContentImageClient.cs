/*
 * Builds content-image URLs by appending fixed path and query pieces to a caller-supplied base
 * URL, and downloads the bytes for two of them through the injected REST service. Each URL method
 * only concatenates strings, with no escaping or checks, so the base must already end in a slash
 * and the id must already be URL-safe. The async methods build the small-image URL first and pass
 * it to GetImageFromUrlAsync, the only member that touches the network.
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
    public class ContentImageClient : IContentImageClient
    {
        readonly IRestService restService;

        public ContentImageClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// No separator is inserted: a base of "base/" and id 42 give
        /// "base/content/42/image?size=small", while a base without a trailing slash would run
        /// straight into "content".
        /// </summary>
        public string GetSmallImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image?size=small")
                .ToString();
        }

        /// <summary>
        /// The mode is written as the enum's numeric value, not its name, so the server receives an
        /// integer after sizingmode=.
        /// </summary>
        public string GetSmallImageUrl(string cdsUrl, string id, SizingMode mode)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image?size=small&sizingmode=")
                .Append((int)mode)
                .ToString();
        }

        /// <summary>
        /// Width and height go in as plain decimal text with no range check; width 320 and height
        /// 180 end the URL with "image?size=small&amp;width=320&amp;height=180".
        /// </summary>
        public string GetSmallImageUrl(string cdsUrl, string id, int width, int height)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image?size=small&width=")
                .Append(width)
                .Append("&height=")
                .Append(height)
                .ToString();
        }

        public string GetLargeImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image?size=large")
                .ToString();
        }

        public string GetLargeImageUrl(string cdsUrl, string id, int width, int height)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image?size=large&width=")
                .Append(width)
                .Append("&height=")
                .Append(height)
                .ToString();
        }

        /// <summary>
        /// Masthead URLs add a "/masthead" segment under the image path; the unbaked variants below
        /// differ only by the extra type=unbaked query parameter.
        /// </summary>
        public string GetSmallMastheadUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/masthead?size=small")
                .ToString();
        }

        public string GetMediumMastheadUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/masthead?size=medium")
                .ToString();
        }

        public string GetSmallUnbakedMastheadUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/masthead?size=small&type=unbaked")
                .ToString();
        }

        public string GetMediumUnbakedMastheadUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/masthead?size=medium&type=unbaked")
                .ToString();
        }

        /// <summary>
        /// The login, logo, overlay and breadcrumb URLs carry no query string at all, only one path
        /// segment after /image.
        /// </summary>
        public string GetLoginImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/login")
                .ToString();
        }

        public string GetLogoImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/logo")
                .ToString();
        }

        public string GetUberLogoImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/overlay")
                .ToString();
        }

        public string GetBreadcrumbImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/")
                .Append(id)
                .Append("/image/breadcrumb")
                .ToString();
        }

        /// <summary>
        /// Unlike the other URLs, the id sits after a "featured/" segment, and the URL ends at
        /// "/image" with no size parameter.
        /// </summary>
        public string GetFeaturedImageUrl(string cdsUrl, string id)
        {
            return new StringBuilder()
                .Append(cdsUrl)
                .Append("content/featured/")
                .Append(id)
                .Append("/image")
                .ToString();
        }

        /// <summary>
        /// Builds the URL with the sizing-mode overload and fetches it; the large and masthead URLs
        /// have no matching download method.
        /// </summary>
        public Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, SizingMode mode)
        {
            return GetImageFromUrlAsync(GetSmallImageUrl(cdsUrl, id, mode));
        }

        public Task<byte[]> GetSmallImageAsync(string cdsUrl, string id, int width, int height)
        {
            return GetImageFromUrlAsync(GetSmallImageUrl(cdsUrl, id, width, height));
        }

        /// <summary>
        /// new Uri throws UriFormatException for a relative or malformed string, so the base URL
        /// must be absolute; the download itself is left to the REST service.
        /// </summary>
        public Task<byte[]> GetImageFromUrlAsync(string url)
        {
            return restService.GetDataAsync(new Uri(url));
        }
    }
}
