/*
 * Creates accounts in three ways: Apple sign-in, name/email/password, or Facebook. Every method
 * also takes iterableUserID, partner and variant IDs and a launch URL, and returns the server
 * response.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISignupClient
    {
        /// <summary>
        /// isWeb, code and nonce are inputs that only the Apple variant takes.
        /// </summary>
        Task<RestRequestResponse> SignupWithAppleAsync(
            bool isWeb, 
            string code, 
            string nonce,
            string name, 
            string email, 
            string iterableUserID,
            long partnerID,
            long variantID,
            string launchUrl);

        Task<RestRequestResponse> SignupWithCredentialsAsync(
            string name, 
            string email, 
            string password, 
            string iterableUserID,
            long partnerID,
            long variantID,
            string launchUrl);

        Task<RestRequestResponse> SignupWithFacebookAsync(
            string id, 
            string token, 
            string iterableUserID,
            long partnerID,
            long variantID,
            string launchUrl);
    }
}
