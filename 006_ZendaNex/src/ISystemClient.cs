/*
 * Sends a heartbeat or a support request for an ID with arbitrary key-value data; the support
 * request also carries log text.
 */
using ZendaNex.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISystemClient
    {
        Task<RestRequestResponse> HeartbeatAsync(string id, Dictionary<string, object> data);
        Task<RestRequestResponse> SupportRequestAsync(string id, Dictionary<string, object> data, string logContents);
    }
}
