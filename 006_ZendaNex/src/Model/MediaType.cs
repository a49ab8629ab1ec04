namespace ZendaNex.Model
{
    /// <summary>
    /// Media type of a content item; read and written through its name.
    /// </summary>
    public enum MediaType
    {
        SD = 0,
        HD,
        Series
    }
}
