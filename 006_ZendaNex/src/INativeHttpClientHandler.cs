/*
 * Wraps a native HTTP handler: GetInstance yields an HttpMessageHandler, and the properties mirror
 * HttpClientHandler settings, with Proxy read-only. It extends IDisposable, so its owner must
 * dispose it.
 */
using System;
using System.Net;
using System.Net.Http;

namespace ZendaNex
{
    public interface INativeHttpClientHandler : IDisposable
    {
        HttpMessageHandler GetInstance();

        DecompressionMethods AutomaticDecompression { get; set; }
        CookieContainer CookieContainer { get; set; }
        bool AllowAutoRedirect { get; set; }
        int MaxAutomaticRedirections { get; set; }
        IWebProxy Proxy { get; }
    }
}
