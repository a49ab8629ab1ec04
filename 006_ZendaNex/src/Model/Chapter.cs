namespace ZendaNex.Model
{
    /// <summary>
    /// One chapter of a recording: where it starts (seconds) and whether it is video or an
    /// advertisement. IsSkipped marks an advertisement already skipped during this playback.
    /// </summary>
    public class Chapter
    {
        public ChapterType Type { get; set; }

        public double StartTime { get; set; }

        public bool IsSkipped { get; set; }
    }
}
