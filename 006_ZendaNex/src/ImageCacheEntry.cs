/*
 * Table row for the image cache, holding the key, HTTP validators, freshness times and image bytes
 * that the download path reads and updates.
 */
using System;
using SQLite;

namespace ZendaNex
{
    [Table("ImageCacheEntry")]
    public class ImageCacheEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageCacheEntry" /> class.
        /// </summary>
        public ImageCacheEntry() { }
        /// <summary>
        /// Copies every stored column from the given entry.
        /// </summary>
        public ImageCacheEntry(ImageCacheEntry entry)
        {
            Key = entry.Key;
            MustRevalidate = entry.MustRevalidate;
            ETag = entry.ETag;
            Origin = entry.Origin;
            Expires = entry.Expires;
            LastModified = entry.LastModified;
            Image = entry.Image;
        }


        /// <summary>
        /// Sanitized MD5 of the custom cache key or URL.
        /// </summary>
        [PrimaryKey]
        public string Key { get; set; }

        public bool MustRevalidate { get; set; }

        public string ETag { get; set; }

        public DateTime Origin { get; set; }

        /// <summary>
        /// Indexed so queries by expiry time can use it.
        /// </summary>
        [Indexed]
        public DateTime Expires { get; set; }

        public DateTime LastModified { get; set; }

        public byte[] Image { get; set; }

        /// <summary>
        /// Not persisted; set after a 304 to mark that only metadata was refreshed.
        /// </summary>
        [Ignore]
        public bool MetadataOnly { get; set; }
    }
}
