/*
 * SQLite row recording, for each item Id, which notification type was sent and when.
 */
using System;
using ZendaNex.Model;
using SQLite;

namespace ZendaNex
{
    [Table("CloudItemNotifications")]
    public class CloudItemNotifications
    {
        [PrimaryKey]
        public string Id { get; set; }
        public NotificationType Type { get; set; }
        public DateTime DateNotified { get; set; }
    }
}
