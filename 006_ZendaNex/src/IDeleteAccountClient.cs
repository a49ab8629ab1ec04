/*
 * Declares a single delete request that takes no arguments and returns a RestRequestResponse.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IDeleteAccountClient
    {
        Task<RestRequestResponse> DeleteAsync();
    }
}
