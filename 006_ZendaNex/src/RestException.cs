using System;

namespace ZendaNex
{
    /// <summary>
    /// A REST call failed in a way the caller should handle (the server's answer carries the
    /// message).
    /// </summary>
    public class RestException : Exception
    {
        public RestException()
        {
        }

        public RestException(string message) : base(message)
        {
        }

        public RestException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
