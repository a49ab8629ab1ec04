using System;

namespace ZendaNex
{
    /// <summary>
    /// An error the server asked the app to show.
    /// </summary>
    public class RestErrorEventArgs : EventArgs
    {
        public RestErrorEventArgs(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; }

        public string Message { get; }
    }
}
