/*
 * SQLite row storing one bookmark time per Id, which is the primary key.
 */
using SQLite;

namespace ZendaNex
{
    [Table("HomeItemProperties")]
    public class HomeItemProperties
    {
        [PrimaryKey]
        public string Id { get; set; }
        public double BookmarkTime { get; set; }
    }
}
