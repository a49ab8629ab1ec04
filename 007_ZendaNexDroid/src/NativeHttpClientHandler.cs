/*
 * Wraps an Android-native HTTP handler behind INativeHttpClientHandler, setting its proxy at
 * construction and passing decompression, cookie and redirect settings straight through to it.
 * GetInstance returns that same handler object, so settings changed here affect requests sent with
 * it, and disposing this wrapper disposes it.
 */
using System;
using System.Net;
using System.Net.Http;

using Xamarin.Android.Net;

namespace ZendaNex.Droid
{
    public class NativeHttpClientHandler : INativeHttpClientHandler, IDisposable
    {
        private AndroidClientHandler clientHandler;

        public NativeHttpClientHandler(IWebProxy proxy)
        {
            // UseProxy is turned on only when a proxy is supplied, so a null proxy leaves the
            // handler with no proxy.
            var handler = new AndroidClientHandler
            {
                UseProxy = proxy != null,
                Proxy = proxy
            };

            clientHandler = handler;
        }

        public HttpMessageHandler GetInstance()
        {
            return this.clientHandler;
        }

        public DecompressionMethods AutomaticDecompression
        {
            get => clientHandler.AutomaticDecompression;
            set => clientHandler.AutomaticDecompression = value;
        }

        public CookieContainer CookieContainer
        {
            get => clientHandler.CookieContainer;
            set => clientHandler.CookieContainer = value;
        }

        public bool AllowAutoRedirect
        {
            get => clientHandler.AllowAutoRedirect;
            set => clientHandler.AllowAutoRedirect = value;
        }

        public int MaxAutomaticRedirections
        {
            get => clientHandler.MaxAutomaticRedirections;
            set => clientHandler.MaxAutomaticRedirections = value;
        }

        /// <summary>
        /// Read-only, so the proxy can only be chosen through the constructor.
        /// </summary>
        public IWebProxy Proxy
        {
            get => clientHandler.Proxy;
        }

        /// <summary>
        /// Releases the wrapped handler only when disposing is true; a false call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                clientHandler.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
