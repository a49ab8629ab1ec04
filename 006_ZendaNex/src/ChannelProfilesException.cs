/*
 * Builds a REST exception that carries an optional title next to its message. The factory turns a
 * response body into one: JSON bodies supply the Title and Message fields, while any other content
 * or unparseable JSON keeps the raw body as the message.
 */
using Newtonsoft.Json.Linq;
using System;

namespace ZendaNex
{
    public class ChannelProfilesException : RestException
    {
        public string Title { get; protected set; }

        public ChannelProfilesException() { }

        public ChannelProfilesException(string title, string message)
            : base(message)
        {
            Title = title;
        }

        public ChannelProfilesException(string message)
            : base(message) 
        { 
        }

        public ChannelProfilesException(string message, Exception innerException) 
            : base(message, innerException) 
        { 
        }

        /// <summary>
        /// T must be this exception type or one of its bases; casting through object lets the
        /// generic method return it.
        /// </summary>
        public static T CreateFromContent<T>(string contentType, string contentBody)
        {
            try
            {
                // The comparison is exact, so "application/json; charset=utf-8" takes the raw-body
                // path.
                if (contentType == "application/json")
                {
                    var jo = JObject.Parse(contentBody);
                    if (jo != null)
                    {
                        // A missing field yields null instead of throwing.
                        string title = jo["Title"]?.ToString();
                        string message = jo["Message"]?.ToString();
                        return (T)(object)new ChannelProfilesException(title, message);
                    }
                }
            }
            catch { }

            // Reached for non-JSON content or when parsing throws; the title stays null.
            return (T)(object)new ChannelProfilesException(null, contentBody);
        }
    }
}
