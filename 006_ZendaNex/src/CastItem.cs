/*
 * Holds the descriptive, playback and subtitle details of one item as settable properties with no
 * checks. Most members are independent stored values, and only IsLocalOrHome is computed.
 */
using ZendaNex.Model;
using System.Collections.Generic;

namespace ZendaNex
{
    public class CastItem
    {
        public string url { get; set; }
        public string data { get; set; }
        public string thumbnail_url { get; set; }
        public string chapters_url { get; set; }
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public long Duration { get; set; }

        public string Series { get; set; }
        public string BrowsePath { get; set; }
        public string ChannelID { get; set; }
        public string ChannelName { get; set; }

        public string ChaptersData { get; set; }

        public bool AdSkipperEnabled { get; set; }

        public bool IsLocal { get; set; }
        public bool IsHome { get; set; }

        /// <summary>
        /// Read-only and recomputed on each read, so it is true when IsLocal, IsHome or both are
        /// set, and it has no setter of its own.
        /// </summary>
        public bool IsLocalOrHome { get => IsLocal || IsHome; }

        public string Codec { get; set; }

        public int Quality { get; set; }

        public string CodecProfile { get; set; }
        public string CodecLevel { get; set; }

        public double BookmarkTime { get; set; }

        /// <summary>
        /// HasSubtitles is a stored flag set apart from Subtitles, and nothing here keeps it,
        /// ActiveSubtitle and the list in step.
        /// </summary>
        public bool HasSubtitles { get; set; }

        public Subtitle ActiveSubtitle { get; set; }

        public List<Subtitle> Subtitles { get; set; }
    }
}
