using System.Net;

namespace ZendaNex
{
    public static class CookieContainerExtensions
    {
        /// <summary>
        /// Every cookie the container holds, for all sites.
        /// </summary>
        public static CookieCollection GetAllCookies(this CookieContainer container)
        {
            return container?.GetAllCookies() ?? new CookieCollection();
        }
    }
}
