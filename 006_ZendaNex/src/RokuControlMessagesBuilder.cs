/*
 * Builds the byte messages sent to the receiver. Each public method assembles a JSON command by
 * string concatenation and hands it to buildMessage, which puts a 4-byte big-endian length in
 * front of it. Text taken from the cast item passes through getSafetyString so it can sit inside
 * JSON quotes. The media URL is encrypted with RokuHelper.Encrypt before it becomes contentId. The
 * length framing matches what RokuHelper.GetMessageLength reads on replies.
 */
using System;
using System.Globalization;
using System.Text;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class RokuControlMessagesBuilder
    {
        public static byte[] PlayMedia (CastItem castItem)
        {
            // The title value is left open here. Each appended segment starts with the closing
            // quote and a comma, which chains the title, the subtitles and the later fields into
            // one customData object.
            string payloadString =
                @"{""media"":{""contentId"":""" +
                RokuHelper.Encrypt(castItem.url) +
                @""",""streamType"":""buffered"",""contentType"":""video/mp4"",""metadata"":null,""duration"":" +
                castItem.Duration.ToString () +
                @",""customData"":{""title"":""" + getSafetyString (castItem.Title);

            if (castItem.Subtitles != null && castItem.Subtitles.Count > 0) {
                foreach (var subtitle in castItem.Subtitles) {
                    // One key is written per subtitle, named after its language: Lang "en" gives
                    // "en_subtitles":"<url>". The language is inserted as given; only the URL goes
                    // through getSafetyString.
                    payloadString += (@""",""" + subtitle.Lang + @"_subtitles"":""" + getSafetyString (subtitle.Url));
                }
            }

            // The flag and codec fields are sent as quoted lowercase text such as "true", which is
            // the form ParseMediaStatus compares against. The top-level customData.payload repeats
            // the title and thumb.
            payloadString +=
                @""",""thumb"":""" + getSafetyString (castItem.thumbnail_url) +
                @""",""expectedDuration"":" + castItem.Duration.ToString () +
                @",""description"":""" + getSafetyString (castItem.Description) +
                @""",""seriesTitle"":""" + getSafetyString (castItem.Series) +
                @""",""adSkip"":""" + (castItem.AdSkipperEnabled ? "yes" : "no") +
                @""",""chaptersUrl"":""" + getSafetyString (castItem.chapters_url) +
                @""",""id"":""" + getSafetyString (castItem.Id) +
                @""",""channelID"":""" + getSafetyString (castItem.ChannelID) +
                @""",""channelName"":""" + getSafetyString (castItem.ChannelName) +
                @""",""browsePath"":""" + getSafetyString (castItem.BrowsePath) +
                @""",""isLocal"":""" + castItem.IsLocal.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() +
                @""",""isHome"":""" + castItem.IsHome.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() +
                @""",""codec"":""" + castItem.Codec.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() +
                @""",""codecProfile"":""" + castItem.CodecProfile.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() +
                @""",""codecLevel"":""" + castItem.CodecLevel.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() +
                @""",""chaptersXML"":""" + getSafetyString (castItem.ChaptersData) + @"""}" +
                @"}" +
                @",""autoplay"":true" +
                @",""currentTime"":" + castItem.BookmarkTime.ToString () +

                @",""customData"":" +
                @"{""payload"":" +
                @"{""title"":""" + getSafetyString (castItem.Title) + @"""" +
                @",""thumb"":""" + getSafetyString (castItem.thumbnail_url) + @"""" +
                @"}" +
                @"}" +

                @",""type"":""LOAD""}";

            return buildMessage (payloadString);
        }

        public static byte[] GetStatus ()
        {
            // This payload is 21 UTF-8 bytes, so buildMessage sends the header 00 00 00 15
            // followed by the JSON.
            string payloadString = @"{""type"":""GET_STATUS""}";
            return buildMessage (payloadString);
        }

        public static byte[] GetSeek (double position)
        {
            // The "0.00" format with the invariant culture always writes a dot and two decimals,
            // so 90.5 is sent as 90.50 in any locale.
            string payloadString = @"{" +
                @"""currentTime"":" + position.ToString ("0.00", CultureInfo.InvariantCulture) +
                @",""type"":""SEEK""" +
                @"}";
            return buildMessage (payloadString);
        }

        public static byte[] PlayPause (bool isPlaying)
        {
            // isPlaying is the current state, so the command toggles it: true sends PAUSE and
            // false sends PLAY.
            string payloadString = @"{"
                + @"""type"":""" + (isPlaying ? "PAUSE" : "PLAY") + @""""
                + @"}";
            return buildMessage (payloadString);
        }

        public static byte[] Stop ()
        {
            string payloadString = @"{""type"":""STOP""}";
            return buildMessage (payloadString);
        }

        /// <summary>
        /// Null or blank input gives an empty string. Otherwise double quotes are dropped and the
        /// text is trimmed. Backslashes are escaped before CR, LF and tab, so the backslashes those
        /// escapes add are not doubled; a\b "c" becomes a\\b c.
        /// </summary>
        static string getSafetyString (string value)
        {
            if (string.IsNullOrWhiteSpace (value)) {
                return string.Empty;
            }
            return value.Replace ("\"", string.Empty).Trim ().Replace ("\\", "\\\\").Replace ("\r", "\\r").Replace ("\n", "\\n").Replace ("\t", "\\t");
        }

        static byte[] buildMessage (string jsonStatusString)
        {
            byte[] messageBytes = Encoding.UTF8.GetBytes (jsonStatusString);
            byte[] lenBytes = BitConverter.GetBytes (messageBytes.Length);
            // BitConverter gives host byte order. Reversing it gives big-endian on little-endian
            // hosts, the order GetMessageLength decodes; a 300-byte payload gets the header 00 00
            // 01 2C.
            Array.Reverse (lenBytes);
            byte[] mergedBuffer = new byte[messageBytes.Length + lenBytes.Length];
            Array.Copy (lenBytes, mergedBuffer, lenBytes.Length);
            Array.Copy (messageBytes, 0, mergedBuffer, lenBytes.Length, messageBytes.Length);
            return mergedBuffer;
        }
    }
}
