/*
 * Plain data holder for a channel's settings display: title, description, two help texts, a URL
 * and the names of its values.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelSettingsMetadata
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string HelpText { get; set; }
        public string UrlHelpText { get; set; }
        public string Url { get; set; }
        public List<string> NamesOfValues { get; set; }
    }
}
