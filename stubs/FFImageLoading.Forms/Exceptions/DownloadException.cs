// Stand-in for FFImageLoading.Exceptions.DownloadException: a download that gave no usable image.
using System;

namespace FFImageLoading.Exceptions
{
    public class DownloadException : Exception
    {
        public DownloadException(string message) : base(message)
        {
        }
    }
}
