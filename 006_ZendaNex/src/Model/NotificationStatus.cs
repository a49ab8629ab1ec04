namespace ZendaNex.Model
{
    /// <summary>
    /// A message's read state on the server; Unread is 0.
    /// </summary>
    public enum NotificationStatus
    {
        Unread = 0,
        Read
    }
}
