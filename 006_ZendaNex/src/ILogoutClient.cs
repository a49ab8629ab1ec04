/*
 * Declares a single logout request that returns a RestRequestResponse.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ILogoutClient
    {
        Task<RestRequestResponse> LogoutAsync();
    }
}
