/*
 * Posts one tracking event and returns the server's response.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ITrackClient
    {
        Task<RestRequestResponse> CreateEventAsync(TrackEvent evt);
    }
}
