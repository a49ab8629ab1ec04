/*
 * Carries one captured HTTP response: its redirect chain, headers, cookies, status and raw body
 * bytes.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelCredentialsSequenceResponse
    {
        public string ID { get; set; }
        public List<string> Redirects { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public List<CookieDTO> Cookies { get; set; }
        /// <summary>
        /// Nullable, so an absent status differs from zero.
        /// </summary>
        public int? StatusCode { get; set; }
        public string StatusText { get; set; }
        public byte[] Data { get; set; }
    }
}
