namespace ZendaNex
{
    /// <summary>
    /// Holds the cast receiver application ID.
    /// </summary>
    public static class GoogleCastConstants
    {
        // ApplicationIDs should correspond to those listed in the Cast Developer control panel
        public static string Id
        {
            get { return "CAST_APP_ID"; }
        }
    }
}
