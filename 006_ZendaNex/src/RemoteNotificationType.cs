/*
 * Single-letter string codes naming each kind of remote notification.
 */
namespace ZendaNex
{
    public static class RemoteNotificationType
    {
        public const string Notification = "n";
        public const string Link = "l";
        public const string Card = "c";
        public const string System = "s";
        public const string Kochava = "k";
        public const string Iterable = "i";
    }
}
