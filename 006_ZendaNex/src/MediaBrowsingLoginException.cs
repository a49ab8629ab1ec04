namespace ZendaNex
{
    /// <summary>
    /// The content server refused to browse a channel without a sign-in to it.
    /// </summary>
    public class MediaBrowsingLoginException : RestException
    {
        public MediaBrowsingLoginException(string message) : base(message)
        {
        }
    }
}
