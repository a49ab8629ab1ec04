using System.Net;
using Microsoft.Extensions.Options;

namespace ZendaNex
{
    public class WebProxyFactory : IWebProxyFactory
    {
        private readonly IOptions<AppOptions> appOptions;

        public WebProxyFactory(IOptions<AppOptions> appOptions)
        {
            this.appOptions = appOptions;
        }

        /// <summary>
        /// Returns null when no proxy is configured, meaning no proxy should be used.
        /// </summary>
        public IWebProxy Create()
        {
            var proxy = appOptions.Value.Proxy;
            if (string.IsNullOrEmpty(proxy))
                return null;

            return new FiddlerWebProxy(proxy);
        }
    }
}
