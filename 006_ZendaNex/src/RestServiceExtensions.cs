using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// The calls that must name this device to the server (requiresDeviceID: its unique ID) or
    /// the address of its local web server (requiresLocalhost). RestService sends them as
    /// headers; another IRestService makes the plain call.
    /// </summary>
    public static class RestServiceExtensions
    {
        /// <summary>
        /// A recorder API call without a body.
        /// </summary>
        public static Task<RestRequestResponse> MakeRecorderAPIRestRequestAsync(this IRestService restService, string relativeUrl, RequestMethod requestMethod)
        {
            return restService.MakeRecorderAPIRestRequestAsync(relativeUrl, requestMethod, null);
        }

        public static Task<T> MakeRecorderAPIRestRequestAsync<T>(this IRestService restService, string relativeUrl, RequestMethod requestMethod)
        {
            return restService.MakeRecorderAPIRestRequestAsync<T>(relativeUrl, requestMethod, null);
        }

        public static Task<RestRequestResponse> MakeRecorderAPIRestRequestAsync(this IRestService restService, string relativeUrl, RequestMethod requestMethod,
            HttpContent httpContent, bool requiresDeviceID, bool requiresLocalhost)
        {
            if (restService is RestService service)
            {
                return service.MakeAPIRequestAsync(service.WSAUrl(relativeUrl), requestMethod, httpContent, true, true, true, requiresDeviceID, requiresLocalhost);
            }

            return restService.MakeRecorderAPIRestRequestAsync(relativeUrl, requestMethod, httpContent);
        }

        public static Task<T> GetContentDirectoryJsonDataAsync<T>(this IRestService restService, string absoluteUrl, ValueHolder<bool> outIsCancelledManually,
            bool requiresDeviceID, bool requiresLocalhost)
        {
            if (restService is RestService service)
            {
                return service.GetJsonDataAsync<T>(new Uri(absoluteUrl), outIsCancelledManually, false, false, true, requiresDeviceID, requiresLocalhost);
            }

            return restService.GetContentDirectoryJsonDataAsync<T>(absoluteUrl, outIsCancelledManually);
        }

        public static Task<T> PostContentDirectoryDataAsync<T>(this IRestService restService, string absoluteUrl, HttpContent content, ValueHolder<bool> outIsCancelledManually,
            bool requiresDeviceID, bool requiresLocalhost)
        {
            if (restService is RestService service)
            {
                return service.PostContentDirectoryDataAsync<T>(absoluteUrl, content, outIsCancelledManually, false, false, null, requiresDeviceID, requiresLocalhost);
            }

            return restService.PostContentDirectoryDataAsync<T>(absoluteUrl, content, outIsCancelledManually);
        }
    }
}
