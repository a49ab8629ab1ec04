/*
 * Plain data shapes for a credential sequence. A command carries a state string, a single request
 * or a list of requests, and a validation object. Each request holds a URL, a method, headers,
 * cookies, body bytes and optional redirect and retry limits, where null means the limit is not
 * set.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelCredentialsSequenceRequest
    {
        public string ID { get; set; }
        public int? MaxRedirects { get; set; }
        public int? MaxRetries { get; set; }
        public string Url { get; set; }
        public string Method { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public List<CookieDTO> Cookies { get; set; }
        public byte[] Data { get; set; }
    }

    public class ChannelCredentialsSequenceCommand
    {
        public string State { get; set; }
        public ChannelCredentialsSequenceRequest Request { get; set; }
        public List<ChannelCredentialsSequenceRequest> Requests { get; set; }
        public CredentialsValidation Validation { get; set; }
    }
}
