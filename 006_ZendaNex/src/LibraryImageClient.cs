/*
 * Downloads library images by resolving "small" or "large" against a base URL and fetching the raw
 * bytes through IRestService.
 */
using ZendaNex.Model;
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class LibraryImageClient : ILibraryImageClient
    {
        private readonly IRestService restService;

        public LibraryImageClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<byte[]> GetSmallImageFromUrlAsync(string url)
        {
            // Standard relative resolution applies: a base ending in "/" gains "small" as a new
            // segment, while one without a trailing slash has its last segment replaced by it.
            Uri uri = new Uri(new Uri(url), "small");
            return restService.GetDataAsync(uri);
        }

        public Task<byte[]> GetLargeImageFromUrlAsync(string url)
        {
            Uri uri = new Uri(new Uri(url), "large");
            return restService.GetDataAsync(uri);
        }
    }
}
