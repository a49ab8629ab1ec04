namespace ZendaNex.Model
{
    /// <summary>
    /// A message's state on the server; Unread is 0. A Deleted message is no longer listed.
    /// </summary>
    public enum NotificationStatus
    {
        Unread = 0,
        Read,
        Deleted
    }
}
