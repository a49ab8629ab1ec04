/*
 * Sends a password reset request for one email address and returns the response.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IPasswordClient
    {
        Task<RestRequestResponse> ResetRequestAsync(string email);
    }
}
