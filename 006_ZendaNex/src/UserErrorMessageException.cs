using System;

namespace ZendaNex
{
    /// <summary>
    /// A failure whose title and message are meant to be shown to the user as they are.
    /// </summary>
    public class UserErrorMessageException : Exception
    {
        public UserErrorMessageException(string title, string message) : base(message)
        {
            Title = title;
        }

        public string Title { get; }
    }
}
