namespace ZendaNex.Model
{
    /// <summary>
    /// The library tab shown; NotSelected is 0, so no tab is selected until one is set.
    /// </summary>
    public enum LibraryViewMode
    {
        NotSelected = 0,
        Cloud,
        Device,
        Home
    }
}
