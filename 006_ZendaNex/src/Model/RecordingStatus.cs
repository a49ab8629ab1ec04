namespace ZendaNex.Model
{
    /// <summary>
    /// State of a queued recording; Queued is 0, so an item not yet started reads as Queued.
    /// </summary>
    public enum RecordingStatus
    {
        Queued = 0,
        Started
    }
}
