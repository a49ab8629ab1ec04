namespace ZendaNex
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the key unchanged, so keys must already be valid where they are used.
        /// </summary>
        public static string ToSanitizedKey(this string key)
        {
            // FFIL's default is key.ToSanitizedKey() which uses Uri.EscapeDataString but this is
            // an more complex selector and hence is a slower version. Since usually
            // Uri.EscapeDataString is not used for our cache keys then go without that to apply a
            // perf optimization.
            return key;
        }
    }
}
