/*
 * SQLite row counting retries and the last retry time for each Id, keyed uniquely by Id.
 */
using System;
using SQLite;

namespace ZendaNex
{
    [Table("DownloadsToRetry")]
    public class DownloadsToRetry
    {
        [PrimaryKey]
        public string Id { get; set; }
        public int RetryCount { get; set; }
        public DateTime LastRetry { get; set; }
    }
}
