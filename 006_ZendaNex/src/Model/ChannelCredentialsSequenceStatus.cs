/*
 * Tracks a credentials sequence: a key, a state string, the credentials in use, plus one current
 * response and a list of responses.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelCredentialsSequenceStatus
    {
        public byte[] Key { get; set; }
        public string State { get; set; }
        public Credentials Credentials { get; set; }
        public ChannelCredentialsSequenceResponse Response { get; set; }
        public List <ChannelCredentialsSequenceResponse> Responses { get; set; }
    }
}
