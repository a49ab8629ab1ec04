// Stand-in for FFImageLoading.Forms.CachedImageEvents: the event data a CachedImage raises.
using System;

namespace FFImageLoading.Forms
{
    public static class CachedImageEvents
    {
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            /// <summary>
            /// What the load threw, as it was thrown.
            /// </summary>
            public Exception Exception { get; }
        }
    }
}
