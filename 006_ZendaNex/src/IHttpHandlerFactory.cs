/*
 * Declares a factory that builds a native HTTP handler wrapper for a given web proxy.
 */
using System.Net;

namespace ZendaNex
{
    public interface IHttpHandlerFactory
    {
        INativeHttpClientHandler Create(IWebProxy proxy);
    }
}
