using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZendaNex.Model
{
    /// <summary>
    /// Type and MediaType go through StringEnumConverter, so JSON carries enum member names rather
    /// than numbers. Renaming a ContentType or MediaType member therefore changes the wire format.
    /// MediaType is nullable, so a missing value stays null instead of becoming the enum's zero
    /// value. Duration counts seconds: a 45-minute episode is 2700 and a two-hour film is 7200.
    /// Duration and EstimatedDuration in ContentItemDetails are both longs defaulting to 0, so an
    /// unset value reads the same as zero length. AirDate is a non-nullable DateTime, so a missing
    /// date arrives as DateTime.MinValue, not null. All properties are plain auto-properties, so
    /// setting them raises no change notification through the NotifyPropertyChanged base.
    /// </summary>
    public class ContentItem : NotifyPropertyChanged
    {
        /// <summary>
        /// .Type is the type of this content. It is used by the RenraDex framework to determine the 
        /// type of item we are trying to play etc. It must be one of the following:
        ///
        /// folder - content item that is a folder (channel providers can have folders of multiple folders/shows etc
        /// video - content item that is a video (such as a tv show/tv episode/movie etc
        /// audio - contnet item that is an audio file (podcast/music)
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ContentType Type { get; set; }

        /// <summary>
        /// .MediaType is the media type for this content. This field is optional
        /// (ie, CAN be NULL)
        ///
        /// This can be either SD (standard) or HD (High resolution of greater than 720p)
        ///
        /// If this field is not set, it will happily fall back to SD. MediaType is not
        /// required for ContentItems that are not types of video/audio.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public MediaType? MediaType { get; set; }


        /// <summary>
        /// .ID contains the unique id for this item. It can be any string (must be string}
        /// as long as it is unique so that you can get any content item details or load
        /// the stream for that content item by its id
        /// </summary>
        public string ID { get; set; }


        /// <summary>
        /// .Name is the human readable name for this content item
        ///
        /// If this content item is a movie etc, it should contain the name of that
        /// movie or tv show etc
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// .Description contains a short (2-3 sentences) description about
        /// the content item. This data is displayed in the user interface to
        /// assist the user with selecting what they wish to watch
        /// </summary>
        public string Description { get; set; }


        /// <summary>
        /// .Duration represents the duration in SECONDS of the content. 
        ///
        /// So if the episode is 30 minutes long enter 1800 as the value
        ///
        /// Duration is used by the renradex framework so that the user can jump to
        /// different spots in the content they are playing (or get a video thumbnail
        /// scrub preview)
        /// </summary>
        public long Duration { get; set; }


        /// <summary>
        /// .AirDate represents the original date that this content was created
        /// </summary>
        public DateTime AirDate { get; set; }


        /// <summary>
        /// .SmallImageID represents an ID that the provider plugin created as part
        /// of its "ResolvePackage" call that returns a 270px x 180px image invarious graphic formats
        /// (See: ResolvePackage for details)
        ///
        /// If this image does not exist, or this value is not set
        /// an error placeholder image will be shown
        /// </summary>
        public string SmallImageID { get; set; }


        /// <summary>
        /// .LargeImageID represents an ID that the provider plugin created as part
        /// of its "ResolvePackage" call that returns a 480px x 678px image in various
        /// graphic formats.
        ///
        /// (See: ResolvePackage for details)
        ///
        /// If this image does not exist, or this value is not set
        /// an error placeholder image will be shown
        /// </summary>
        public string LargeImageID { get; set; }

        /// <summary>
        /// .Category represents the category path for this content item.
        /// </summary>
        public string Category { get; set; }
    }

    /// <summary>
    /// Similar to ContentItem, however with this object, you can provider a wealth 
    /// more data about the content item you are returning.
    ///
    /// When returning results from ProviderSearch or BrowseContentsForPath, if
    /// you have access to this information, please make use of this object instead
    /// of ContentItem.
    /// </summary>
    public class ContentItemDetails : ContentItem
    {
        /// <summary>
        /// .Series represents the name of the series of shows this content item
        /// is a part of.
        ///
        /// For instance: if you are returning a result for the episode 1 of the TV Show 
        /// 'Gremlins', the series would be 'Gremlins' however the Name would probably be 
        /// like 'Gremlins Season 1 Episode 1'
        ///
        /// .Series helps the renradex framework assist the user in browsing their content
        /// more quickly, as :for instance: if a content item they want to watch appears
        /// to have a series, they can then click to be taken to the series based browse
        /// interface and then browse the content that way instead of relying on searching
        /// for the content item.
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// .Season represents the season for the episode in series that this particular
        /// content item is.
        ///
        /// For instance, if this content item was for Season 1 Episode 1 of this series,
        /// we would set .Season = "1"
        /// </summary>
        public string Season { get; set; }


        /// <summary>
        /// .Episode represents the season for the episode in series that this particular
        /// content item is
        ///
        /// For instance, if this content item was for Season 1 Episode 1 of this series,
        /// we would set .Episode = "1"
        /// </summary>
        public string Episode { get; set; }


        /// <summary>
        /// .ReleaseYear represents the year this content item was released. 
        ///
        /// For movies, this would be the year the movie was released. 
        /// For tv shows, this would be the year the tv episode was released.
        /// </summary>
        public string ReleaseYear { get; set; }


        /// <summary>
        /// .ContentRating is the MPAA rating of a movie, or equivalent for other formats (like TV)
        /// We will show this to the user to help them make decisions about what to watch.
        /// </summary>
        public string ContentRating { get; set; }


        /// <summary>
        /// .ProviderID represents the ID of the provider that created this content
        /// item. It MUST be a good id (ie, you must not set make up this value and 
        /// it must be a valid ProviderID that exists on the zendanex servers
        /// and is yours)
        ///
        /// This field is not used to create ContentItemDetailsDTO objects however
        /// is used to associate metadata with content.
        /// </summary>
        public string ProviderID { get; set; }


        /// <summary>
        /// .BrowsePath represents a path to a folder that we could BrowseContentsForPath
        /// by. This allows a user to browse the content for this content item more quickly.
        /// </summary>
        public string BrowsePath { get; set; }


        /// <summary>
        /// .GetEstimatedDuration
        /// This replaces Duration.
        /// </summary>
        public long EstimatedDuration { get; set; }


        /// <summary>
        /// .WatchNowURL represents a url that when clicked will take the user directly to
        /// the "Watch Now" url for this content item on the content provider website.
        /// </summary>
        public string WatchNowUrl { get; set; }

        /// <summary>
        /// .ContentID default value for content id when supplied
        /// </summary>
        public string ContentID { get; set; }
    }

    /// <summary>
    /// Adds no members, so it carries exactly the ContentItemDetails fields and only its type sets
    /// it apart. The inherited Season, Episode and ReleaseYear are strings. "10" sorts before "9"
    /// when ordered as text, and "01" does not equal "1".
    /// </summary>
    public class FeaturedContentItem : ContentItemDetails
    { }
}
