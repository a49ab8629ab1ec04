// Stand-in for FFImageLoading.Exceptions.DownloadReadTimeoutException: the response body did not
// come in time.
using System;

namespace FFImageLoading.Exceptions
{
    public class DownloadReadTimeoutException : Exception
    {
        public DownloadReadTimeoutException() : base("Read timeout")
        {
        }
    }
}
