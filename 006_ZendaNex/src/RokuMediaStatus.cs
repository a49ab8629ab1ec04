/*
 * Holds a snapshot of one status reply, filled once through the constructor by
 * RokuHelper.ParseMediaStatus. The protected setters mean only subclasses can change it
 * afterwards. ToCastItem copies the identifying and descriptive fields into a new CastItem, so the
 * playing item can be handled like any other cast item.
 */
using ZendaNex.Model;

namespace ZendaNex
{
    public class RokuMediaStatus
    {
        /// <summary>
        /// Gets the current position from the Roku response.
        /// </summary>
        /// <value>The position.</value>
        public double Position { get; protected set; }
        /// <summary>
        /// Gets the current duration from the Roku response.
        /// this is the Total duration in seconds
        /// </summary>
        /// <value>The duration.</value>
        public double Duration { get; protected set; }
        public CastPlayerState PlayerState { get; protected set; }

        public string Id { get; protected set; }
        public string ChannelID { get; protected set; }
        public string ChannelName { get; protected set; }
        public string BrowsePath { get; protected set; }
        public string Title { get; protected set; }
        public string Thumb { get; protected set; }
        public string Description { get; protected set; }
        public string SeriesTitle { get; protected set; }

        public bool IsLocal { get; protected set; }
        public bool IsHome { get; protected set; }
        public string Codec { get; protected set; }
        public string CodecProfile { get; protected set; }
        public string CodecLevel { get; protected set; }

        /// <summary>
        /// Arguments are stored as given, with no checks; ParseMediaStatus has already rejected a
        /// negative position or duration.
        /// </summary>
        public RokuMediaStatus (
            double position, double duration, CastPlayerState playerState,
            string id, bool isLocal, bool isHome, string codec, string codecProfile, string codecLevel,
            string title, string thumb, string description, string seriesTitle,
            string channelID, string channelName, string browsePath)
        {
            this.Position = position;
            this.Duration = duration;
            this.PlayerState = playerState;
            this.Id = id;
            this.IsLocal = isLocal;
            this.IsHome = isHome;
            this.Codec = codec;
            this.CodecProfile = codecProfile;
            this.CodecLevel = codecLevel;
            this.Title = title;
            this.Thumb = thumb;
            this.Description = description;
            this.SeriesTitle = seriesTitle;
            this.ChannelID = channelID;
            this.ChannelName = channelName;
            this.BrowsePath = browsePath;
        }

        public CastItem ToCastItem ()
        {
            // Position and PlayerState are not copied, and the URL and subtitles are not set here.
            // Casting Duration to long truncates it, so 2711.3425 becomes 2711.
            CastItem result = new CastItem () {
                Id = Id,
                ChannelID = ChannelID,
                ChannelName = ChannelName,
                BrowsePath = BrowsePath,
                IsLocal = IsLocal,
                IsHome = IsHome,
                Title = Title,
                Description = Description,
                thumbnail_url = Thumb,
                Series = SeriesTitle,
                Codec = Codec,
                CodecProfile = CodecProfile,
                CodecLevel = CodecLevel,
                Duration = (long)Duration,
            };
            return result;
        }
    }
}
