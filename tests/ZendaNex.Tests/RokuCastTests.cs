using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Casting to a Roku: the framed control messages the app sends and the status it
    /// reads back.
    /// </summary>
    public class RokuCastTests
    {
        static JObject payload(byte[] message)
        {
            var length = RokuHelper.GetMessageLength(message, 0);
            Assert.Equal(message.Length, length);
            return JObject.Parse(RokuHelper.GetMessagePayload(message, 0, length));
        }

        [Fact]
        public void PlayLoadsTheRecordingWithItsBookmarkAndSubtitles()
        {
            var item = new CastItem
            {
                url = "http://127.0.0.1:5080/wsa/library/7/file", Id = "7", Title = "Say \"hi\"", Description = "AC\\DC\nLive", Duration = 60, BookmarkTime = 12,
                Codec = "H264", CodecProfile = "High", CodecLevel = "4.1",
                Subtitles = new List<Subtitle> { new Subtitle { Lang = "en", Url = "http://127.0.0.1:5080/sub.vtt" } },
            };

            var load = payload(RokuControlMessagesBuilder.PlayMedia(item));

            Assert.Equal(("LOAD", 12.0), ((string)load["type"], (double)load["currentTime"]));
            var custom = load["media"]["customData"];
            Assert.Equal(("Say hi", "7", "http://127.0.0.1:5080/sub.vtt", "h264"), ((string)custom["title"], (string)custom["id"], (string)custom["en_subtitles"], (string)custom["codec"]));
            Assert.Matches("^[0-9a-f]+$", (string)load["media"]["contentId"]);
            Assert.Equal("AC\\DC\nLive", (string)custom["description"]);
        }

        [Theory]
        [InlineData(true, "PAUSE")]
        [InlineData(false, "PLAY")]
        public void PlayPauseTogglesThePlayer(bool playing, string type)
        {
            Assert.Equal(type, (string)payload(RokuControlMessagesBuilder.PlayPause(playing))["type"]);
        }

        [Fact]
        public void TheRokusStatusIsRead()
        {
            var status = RokuHelper.ParseMediaStatus(
                "{\"status\":[{\"playerState\":\"PAUSED\",\"currentTime\":31.5,\"media\":{\"duration\":60,\"id\":\"7\",\"isLocal\":\"true\",\"customData\":{\"title\":\"Boats\"}}}]}");

            Assert.Equal((CastPlayerState.Paused, 31.5, 60.0, "7", true, "Boats"), (status.PlayerState, status.Position, status.Duration, status.Id, status.IsLocal, status.Title));
        }
    }
}
