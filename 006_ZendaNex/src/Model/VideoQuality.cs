namespace ZendaNex.Model
{
    /// <summary>
    /// Sent as its name (lower case in the record-token path); SD is 0, so an unset value reads as SD.
    /// </summary>
    public enum VideoQuality
    {
        SD = 0,
        HD,
        FHD
    }
}
