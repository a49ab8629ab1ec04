// Part of the FFImageLoading stand-in: the logger a Configuration has until the app sets its own.
using System;

namespace FFImageLoading.Helpers
{
    internal sealed class MiniLogger : IMiniLogger
    {
        public void Debug(string message) => System.Diagnostics.Debug.WriteLine(message);

        public void Error(string errorMessage) => System.Diagnostics.Debug.WriteLine(errorMessage);

        public void Error(string errorMessage, Exception ex) => System.Diagnostics.Debug.WriteLine(errorMessage + Environment.NewLine + ex);
    }
}
