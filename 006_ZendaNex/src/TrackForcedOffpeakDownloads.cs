/*
 * SQLite table whose only column is the primary key Id, so a row just marks that an Id is present.
 */
using SQLite;

namespace ZendaNex
{
    [Table("TrackForcedOffpeakDownloads")]
    public class TrackForcedOffpeakDownloads
    {
        [PrimaryKey]
        public string Id { get; set; }
    }
}
