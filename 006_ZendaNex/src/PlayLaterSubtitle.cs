namespace ZendaNex
{
    /// <summary>
    /// One subtitle track of a home item as the home device sends it: its language and the
    /// subtitle file (base64 in the JSON).
    /// </summary>
    public class PlayLaterSubtitle
    {
        public string Language { get; set; }

        public byte[] Content { get; set; }
    }
}
