/*
 * SQLite row holding, for each library item Id, its bookmark time, storage kind, file path, hard
 * link name and thumbnail URL.
 */
using ZendaNex.Model;
using SQLite;

namespace ZendaNex
{
    [Table("LibraryItemProperties")]
    public class LibraryItemProperties
    {
        [PrimaryKey]
        public string Id { get; set; }
        public double BookmarkTime { get; set; }
        public LibraryItemStorage Storage { get; set; }
        public string Path { get; set; }
        public string HardLinkName { get; set; }
        public string ThumbnailUrl { get; set; }
    }
}
