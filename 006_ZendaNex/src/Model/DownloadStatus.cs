/*
 * Download states, with Unknown at zero, then Downloading through Failed.
 */
namespace ZendaNex.Model
{
    public enum DownloadStatus
    {
        Unknown = 0,
        Downloading,
        Completed,
        Canceled,
        Failed
    }
}
