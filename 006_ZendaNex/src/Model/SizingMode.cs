namespace ZendaNex.Model
{
    /// <summary>
    /// Sent in image queries as its number.
    /// </summary>
    public enum SizingMode
    {
        Default = 0,
        Auto
    }
}
