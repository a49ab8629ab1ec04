namespace ZendaNex.ViewModel
{
    /// <summary>
    /// The settings panes every platform's settings screen has; AccountBase.ConvertSettingsView
    /// maps them onto the platform's own list of panes.
    /// </summary>
    public enum AccountBaseSettingsView
    {
        None,
        Channels
    }
}
