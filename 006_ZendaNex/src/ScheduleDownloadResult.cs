/*
 * Outcome of a scheduled download: completed, recording not found, or auto-download off.
 */
using ZendaNex;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    public enum ScheduleDownloadResult
    {
        DownloadComplete = 0,
        RecordingNotFound,
        AutodownloadIsOff
    }
}
