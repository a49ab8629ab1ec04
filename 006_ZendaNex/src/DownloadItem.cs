/*
 * Holds the details of one download: its source, headers, progress timing and speed, retry count,
 * destination and expected length.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZendaNex
{
    public class DownloadItem
    {
        public string FileName { get; set; }

        public string Id { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// The header dictionary is read and written under the JSON key "data" rather than its
        /// property name.
        /// </summary>
        [JsonProperty("data")]
        public Dictionary<string, string> Headers { get; set; }

        public DateTime? TimeStarted { get; set; }

        public double? AverageDownloadSpeed { get; set; }

        public int DownloadSpeedIdx { get; set; }

        public bool AllowCellularDownload { get; set; }

        /// <summary>
        /// Newtonsoft skips this property when it serializes or deserializes, so a deserialized
        /// item starts with a RetryCount of zero.
        /// </summary>
        [JsonIgnore]
        public int RetryCount { get; set; }

        public long DownloadID { get; set; }
        public string DestinationPath { get; set; }

        public bool IsHome { get; set; }

        public long ExpectedFileLength { get; set; }

        public bool Redownload { get; set; }
    }
    
}
