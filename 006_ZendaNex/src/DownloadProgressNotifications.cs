/*
 * SQLite row recording the DateNotified time for each Id; the primary key allows only one row per
 * Id.
 */
using System;
using ZendaNex.Model;
using SQLite;

namespace ZendaNex
{
    [Table("DownloadProgressNotifications")]
    public class DownloadProgressNotifications
    {
        [PrimaryKey]
        public string Id { get; set; }
        public DateTime DateNotified { get; set; }
    }
}
