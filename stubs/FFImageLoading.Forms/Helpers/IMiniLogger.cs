// Stand-in for FFImageLoading.Helpers.IMiniLogger: where the image loader writes what it does.
using System;

namespace FFImageLoading.Helpers
{
    public interface IMiniLogger
    {
        void Debug(string message);

        void Error(string errorMessage);

        void Error(string errorMessage, Exception ex);
    }
}
