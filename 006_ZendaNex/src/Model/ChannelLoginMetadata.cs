namespace ZendaNex.Model
{
    /// <summary>
    /// How a channel signs in: whether through a web view, whether its credentials are checked by
    /// a validation sequence, and whether a cloud account must be signed in first.
    /// </summary>
    public class ChannelLoginMetadata
    {
        public ChannelLoginWebViewMode WebViewMode { get; set; }

        public ChannelLoginSequenceMode SequenceMode { get; set; }

        public bool CloudAccountRequired { get; set; }
    }
}
