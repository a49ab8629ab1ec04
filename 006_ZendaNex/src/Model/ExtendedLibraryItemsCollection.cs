namespace ZendaNex.Model
{
    /// <summary>
    /// The library page a device serves on the local network (the Android TV web server's
    /// "/v1/library"), in the same JSON shape as the cloud library page.
    /// </summary>
    public class ExtendedLibraryItemsCollection : LibraryItemsCollection
    {
    }
}
