// Stand-in for EmbedIO's request context (request, response) over an HttpListenerContext.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;

namespace EmbedIO
{
    internal sealed class HttpContext : IHttpContext
    {
        public HttpContext(HttpListenerContext context, CancellationToken cancellationToken)
        {
            Request = new RequestWrapper(context.Request);
            Response = new ResponseWrapper(context.Response);
            CancellationToken = cancellationToken;
        }

        public IHttpRequest Request { get; }
        public IHttpResponse Response { get; }
        public CancellationToken CancellationToken { get; }
        public bool IsHandled { get; private set; }
        public void SetHandled() => IsHandled = true;

        private sealed class RequestWrapper : IHttpRequest
        {
            private readonly HttpListenerRequest request;
            public RequestWrapper(HttpListenerRequest request) => this.request = request;
            public Uri Url => request.Url;
            public string HttpMethod => request.HttpMethod;
            public NameValueCollection QueryString => request.QueryString;
            public WebHeaderCollection Headers => (WebHeaderCollection)request.Headers;
        }

        private sealed class ResponseWrapper : IHttpResponse
        {
            private readonly HttpListenerResponse response;
            public ResponseWrapper(HttpListenerResponse response) => this.response = response;
            public string ContentType { get => response.ContentType; set => response.ContentType = value; }
            public int StatusCode { get => response.StatusCode; set => response.StatusCode = value; }
            public long ContentLength64 { get => response.ContentLength64; set => response.ContentLength64 = value; }
            public Stream OutputStream => response.OutputStream;
            public WebHeaderCollection Headers => response.Headers;
        }
    }
}
