// Stand-in for EmbedIO's WebServer, WebServerOptions and their state/listener types, on
// System.Net.HttpListener.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace EmbedIO
{
    public enum HttpListenerMode { EmbedIO, Microsoft }

    public enum HttpVerbs { Any, Delete, Get, Head, Options, Patch, Post, Put }

    public enum WebServerState { Created, Loading, Listening, Stopped }

    public delegate Task RequestHandlerCallback(IHttpContext context);

    public sealed class WebServerStateChangedEventArgs : EventArgs
    {
        public WebServerStateChangedEventArgs(WebServerState oldState, WebServerState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public WebServerState OldState { get; }
        public WebServerState NewState { get; }
    }

    public sealed class WebServerOptions
    {
        internal List<string> UrlPrefixes { get; } = new List<string>();
        internal HttpListenerMode Mode { get; private set; }

        public WebServerOptions WithUrlPrefix(string urlPrefix)
        {
            UrlPrefixes.Add(urlPrefix.EndsWith("/", StringComparison.Ordinal) ? urlPrefix : urlPrefix + "/");
            return this;
        }

        public WebServerOptions WithMode(HttpListenerMode mode)
        {
            Mode = mode;
            return this;
        }
    }

    public interface IHttpListener
    {
        string Name { get; }
    }

    public interface IWebModule
    {
        string BaseRoute { get; }
        bool IsFinalHandler { get; }
        Task HandleRequestAsync(IHttpContext context);
    }

    public interface IHttpRequest
    {
        Uri Url { get; }
        string HttpMethod { get; }
        NameValueCollection QueryString { get; }
        WebHeaderCollection Headers { get; }
    }

    public interface IHttpResponse
    {
        string ContentType { get; set; }
        int StatusCode { get; set; }
        long ContentLength64 { get; set; }
        Stream OutputStream { get; }
        WebHeaderCollection Headers { get; }
    }

    public interface IHttpContext
    {
        IHttpRequest Request { get; }
        IHttpResponse Response { get; }
        CancellationToken CancellationToken { get; }
        bool IsHandled { get; }
        void SetHandled();
    }

    public class WebServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<IWebModule> modules = new List<IWebModule>();
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private WebServerState state = WebServerState.Created;

        public WebServer(Func<WebServerOptions, WebServerOptions> configure)
        {
            var options = configure(new WebServerOptions());
            foreach (var prefix in options.UrlPrefixes)
            {
                listener.Prefixes.Add(prefix);
            }
            Listener = new ListenerInfo(options.Mode == HttpListenerMode.Microsoft ? "Microsoft HTTP Listener" : "EmbedIO HTTP Listener");
        }

        public event EventHandler<WebServerStateChangedEventArgs>? StateChanged;

        public IHttpListener Listener { get; }

        public IReadOnlyList<IWebModule> Modules => modules;

        public Sessions.LocalSessionManager? SessionManager { get; private set; }

        public WebServerState State
        {
            get => state;
            private set
            {
                if (state == value)
                {
                    return;
                }
                var old = state;
                state = value;
                StateChanged?.Invoke(this, new WebServerStateChangedEventArgs(old, value));
            }
        }

        public WebServer WithModule(IWebModule module)
        {
            modules.Add(module);
            return this;
        }

        public WebServer WithLocalSessionManager()
        {
            SessionManager = new Sessions.LocalSessionManager();
            return this;
        }

        public async Task RunAsync(CancellationToken cancellationToken = default)
        {
            State = WebServerState.Loading;
            using var linked = CancellationTokenSource.CreateLinkedTokenSource(cancellation.Token, cancellationToken);
            try
            {
                listener.Start();
                State = WebServerState.Listening;
                while (!linked.IsCancellationRequested)
                {
                    var listenerContext = await listener.GetContextAsync().WaitAsync(linked.Token).ConfigureAwait(false);
                    _ = Task.Run(() => handleAsync(listenerContext, linked.Token));
                }
            }
            catch (Exception) when (linked.IsCancellationRequested || !listener.IsListening)
            {
            }
            finally
            {
                State = WebServerState.Stopped;
            }
        }

        private async Task handleAsync(HttpListenerContext listenerContext, CancellationToken cancellationToken)
        {
            var context = new HttpContext(listenerContext, cancellationToken);
            try
            {
                SessionManager?.Register(context);
                var path = context.Request.Url.AbsolutePath;
                foreach (var module in modules)
                {
                    if (!RouteMatches(module.BaseRoute, path))
                    {
                        continue;
                    }
                    await module.HandleRequestAsync(context).ConfigureAwait(false);
                    if (module.IsFinalHandler || context.IsHandled)
                    {
                        context.SetHandled();
                        break;
                    }
                }
                if (!context.IsHandled)
                {
                    listenerContext.Response.StatusCode = 404;
                }
            }
            catch (Exception)
            {
                try { listenerContext.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { listenerContext.Response.Close(); } catch (Exception) { }
            }
        }

        internal static bool RouteMatches(string baseRoute, string path)
        {
            var route = baseRoute.TrimEnd('/');
            var decoded = Uri.UnescapeDataString(path);
            return route.Length == 0
                || decoded.Equals(route, StringComparison.OrdinalIgnoreCase)
                || decoded.StartsWith(route + "/", StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            cancellation.Cancel();
            try
            {
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private sealed class ListenerInfo : IHttpListener
        {
            public ListenerInfo(string name) => Name = name;
            public string Name { get; }
        }
    }
}
