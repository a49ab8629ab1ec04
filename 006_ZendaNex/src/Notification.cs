/*
 * Plain data carriers. AppNotificationMessage holds an ID, type, text and extra data for JSON
 * serialization, and RemoteNotificationsArgs reports a success flag with an info string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZendaNex
{
    public class AppNotificationMessage
    {
        public AppNotificationMessage()
        {
        }
        public string ID { get; set; }
        public AppNotificationType Type { get; set; }
        public string Text { get; set; }
        public Dictionary<string, object> Data { get; set; }
        /// <summary>
        /// Kept out of JSON so a waiter's completion source is never serialized with the message.
        /// </summary>
        [JsonIgnore()]
        public TaskCompletionSource<bool> WaitHandle { get; set; }
    }

    public class RemoteNotificationsArgs
    {
        public RemoteNotificationsArgs(bool success, string info)
        {
            Success = success;
            Info = info;
        }
        public bool Success { get; set; }
        public string Info { get; set; }
    }
}
