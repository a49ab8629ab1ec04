/*
 * Builds URLs from a local address and an item ID for library, license, details, chapters,
 * subtitles, thumbnails, downloads and deletion. It also fetches library entries or a license
 * result from a given URL.
 */
using ZendaNex.Model;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface IRenraDexHomeClient
    {
        string UpgradeUrl { get; }

        /// <summary>
        /// The Get…Url members are synchronous string builders; only the two Task-returning members
        /// are asynchronous.
        /// </summary>
        string GetChaptersUrl(string localAdddress, string id);
        string GetDeleteUrl(string localAdddress, string id);
        string GetDetailsUrl(string localAdddress, string id);
        string GetDownloadUrl(string localAdddress, string id);
        Task<LibraryEntries> GetLibraryEntriesAsync(string url);
        Task<bool> GetLibraryLicenseAsync(string url);
        string GetLibraryLicenseUrl(string localAdddress);
        string GetLibraryUrl(string localAdddress);
        string GetSubtitlesUrl(string localAdddress, string id);
        string GetThumbnailUrl(string localAdddress, string id);
    }
}
