/*
 * Declares the sign-in requests, each returning a RestRequestResponse: Apple, username and
 * password, Facebook, and token. All four take an Iterable user ID, and all but the token login
 * also take partner and variant IDs as long.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ILoginClient
    {
        Task<RestRequestResponse> LoginWithAppleAsync(bool isWeb, string code, string nonce, string name, string email, string iterableUserID, long partnerID, long variantID);
        Task<RestRequestResponse> LoginWithCredentialsAsync(string username, string password, string iterableUserID, long partnerID, long variantID);
        Task<RestRequestResponse> LoginWithFacebookAsync(string id, string token, string iterableUserID, long partnerID, long variantID);
        Task<RestRequestResponse> LoginWithTokenAsync(string token, string iterableUserID);
    }
}
