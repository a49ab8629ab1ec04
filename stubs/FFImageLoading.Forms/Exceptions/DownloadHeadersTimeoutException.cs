// Stand-in for FFImageLoading.Exceptions.DownloadHeadersTimeoutException: the response headers did
// not come in time.
using System;

namespace FFImageLoading.Exceptions
{
    public class DownloadHeadersTimeoutException : Exception
    {
        public DownloadHeadersTimeoutException() : base("Headers timeout")
        {
        }
    }
}
