/*
 * Wraps the given proxy in a new NativeHttpClientHandler on each Create call.
 */
namespace ZendaNex.Droid
{
    using System.Net;

    public class HttpHandlerFactory : IHttpHandlerFactory
    {
        public INativeHttpClientHandler Create(IWebProxy proxy)
        {
            return new NativeHttpClientHandler(proxy);
        }
    }
}
