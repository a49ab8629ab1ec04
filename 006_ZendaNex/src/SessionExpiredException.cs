namespace ZendaNex
{
    /// <summary>
    /// The content server no longer knows an item ID (the browsing session it came from has
    /// ended); the ID must be renewed before the item can be used.
    /// </summary>
    public class SessionExpiredException : RestException
    {
        public SessionExpiredException(string message) : base(message)
        {
        }
    }
}
