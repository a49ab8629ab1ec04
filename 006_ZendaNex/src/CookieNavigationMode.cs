/*
 * Navigation kinds numbered 0 to 4; Back is zero and therefore the default.
 */
namespace ZendaNex
{
    public enum CookieNavigationMode
    {
        Back = 0,
        Forward = 1,
        New = 2,
        Refresh = 3,
        Reset = 4, // Clear, StartOver, Delete
    }
}
