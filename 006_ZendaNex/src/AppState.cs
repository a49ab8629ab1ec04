/*
 * Process-wide flags, both true until code sets them otherwise.
 */
namespace ZendaNex
{
    public static class AppState
    {
        public static bool Sleeping { get; set; } = true;
        public static bool KeyboardTrackingEnabled { get; set; } = true;
    }
}
