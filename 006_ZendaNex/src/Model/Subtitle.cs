/*
 * A change-notifying subtitle track. Id, Url and the language, which Json.NET reads and writes
 * under the name language, travel in JSON. LocalPath and the raw Data bytes are kept out of
 * serialization.
 */
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class Subtitle : NotifyPropertyChanged
    {
        public static readonly string SubtitleLangOff = StringResources.SubtitlesLanguageOff;
        public static readonly string SubtitleLangAuto = StringResources.SubtitleLanguageAuto;

        /// <summary>
        /// Index constants that pair with the Off and Auto labels above: 0 for off and 1 for auto.
        /// </summary>
        public static readonly int SubtitleLangOffIdx = 0;
        public static readonly int SubtitleLangAutoIdx = 1;

        public int Id { get; set; }

        public string Url { get; set; }

        [JsonIgnore]
        public string LocalPath { get; set; }

        private byte[] data;
        [JsonIgnore]
        public byte[] Data
        {
            get { return data; }
            set { SetField(ref data, value, nameof(Data)); }
        }

        private string lang;
        [JsonProperty("language")]
        public string Lang
        {
            get { return lang; }
            set { SetField(ref lang, value, nameof(Lang)); }
        }
    }
}
