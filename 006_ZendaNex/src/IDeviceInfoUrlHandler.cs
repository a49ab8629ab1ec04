/*
 * Declares a close URL and a check that returns whether a given web UI control URL was handled.
 */
namespace ZendaNex
{
    public interface IDeviceInfoUrlHandler
    {
        string WebUIControlCloseUrl { get; }
        bool HandleWebUIControlUrl(string url);
    }
}
