namespace ZendaNex.Model
{
    /// <summary>
    /// What a message is about; the server sends it as its number (NewRecording is 0). The local
    /// database also keeps per-item notices under these kinds, where All matches every kind.
    /// </summary>
    public enum NotificationType
    {
        NewRecording = 0,
        FailedRecording,
        RecordingIssue,
        BrowsingError,
        DownloadExpiring,
        Library,
        All
    }
}
