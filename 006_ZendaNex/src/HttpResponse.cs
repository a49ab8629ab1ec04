/*
 * Carries an HTTP request's outcome: the status code, response headers and body text, or the
 * exception that stopped it, reported as InternalServerError.
 */
using System;
using System.Net;
using System.Net.Http.Headers;

namespace ZendaNex
{
    public class HttpResponse
    {
        #region Properties
        public string HTML { get; protected set; }
        public HttpResponseHeaders Headers { get; protected set; }
        public Exception Exception { get; protected set; }
        public HttpStatusCode StatusCode { get; protected set; }
        #endregion

        #region Constructors
        /// <summary>
        /// On failure, Headers is null and HTML is empty rather than null, so callers must check
        /// Exception before reading headers.
        /// </summary>
        public HttpResponse(Exception exception)
        {
            StatusCode = HttpStatusCode.InternalServerError;
            HTML = string.Empty;
            Headers = null;
            Exception = exception;
        }

        public HttpResponse(HttpStatusCode statusCode, HttpResponseHeaders headers, string content)
        {
            StatusCode = statusCode;
            Headers = headers;
            HTML = content;
            Exception = null;
        }
        #endregion
    }
}
