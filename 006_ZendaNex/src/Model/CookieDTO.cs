/*
 * Mirrors the seven System.Net.Cookie fields that CookieExtensions copies in both directions.
 */
using System;

namespace ZendaNex.Model
{
    public class CookieDTO
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        /// <summary>
        /// Holds the default DateTime when never assigned.
        /// </summary>
        public DateTime Expires { get; set; }
        public string Path { get; set; }
        public bool Secure { get; set; }
        public bool HttpOnly { get; set; }
    }
}
