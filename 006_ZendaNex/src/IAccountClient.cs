/*
 * Contract for one asynchronous fetch that returns a RestRequestResponse.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAccountClient
    {
        Task<RestRequestResponse> GetAsync();
    }
}
