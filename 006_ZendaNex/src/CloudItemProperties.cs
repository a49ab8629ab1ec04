/*
 * SQLite row storing one bookmark time per item Id, the primary key.
 */
using SQLite;

namespace ZendaNex
{
    [Table("CloudItemProperties")]
    public class CloudItemProperties
    {
        [PrimaryKey]
        public string Id { get; set; }
        public double BookmarkTime { get; set; }
    }
}
