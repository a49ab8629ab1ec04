/*
 * SQLite row keyed by Path that holds small and large thumbnail image bytes.
 */
using SQLite;

namespace ZendaNex
{
    [Table("LibraryItemThumbnails")]
    public class LibraryItemThumbnails
    {
        [PrimaryKey]
        public string Path { get; set; }
        public byte[] Small { get; set; }
        public byte[] Large { get; set; }
    }
}
