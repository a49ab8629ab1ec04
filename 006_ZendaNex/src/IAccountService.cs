/*
 * Contract for account sign-in, sign-up, sign-out, deletion, password reset and support requests.
 * It exposes the current User and SignedIn state, plus events for sign-in completion and user info
 * changes. The sign-up and credential sign-in methods take an Iterable user ID and partner and
 * variant IDs, and the sign-up ones also take a launch URL. Token sign-in returns a string rather
 * than a bool, and its UserAccount overload takes a raiseEvents flag.
 */
using ZendaNex.Model;
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAccountService
    {
        event EventHandler<SignInEventArgs> SignInComplete;
        event EventHandler<UserInfoChangedEventArgs> UserInfoChanged;

        User UserInfo { get; }
        bool SignedIn { get; }

        Task<bool> SignInAsNeededAsync();
        Task<string> SignInWithTokenAsync(string authToken);
        Task<string> SignInWithTokenAsync(UserAccount storedUser, bool raiseEvents);
        Task<bool> SignInAsync(string userName, string userPassword, string iterableUserID, long partnerID, long variantID);
        Task<bool> SignUpAsync(string userName, string userPassword, string email, string iterableUserID, long partnerID, long variantID, string launchUrl);
        Task<bool> SignUpWithFacebookAsync(bool signIn, string iterableUserID, long partnerID, long variantID, string launchUrl);
        Task<bool> SignUpWithAppleAsync(bool signIn, string iterableUserID, long partnerID, long variantID, string launchUrl);
        Task<string> SignOutAsync();
        Task DeleteAccountAsync();
        Task FetchAccountStatusAsync();
        Task ResetPasswordAsync(string email);

        void UpdateSettingsFromServerResponse(RestRequestResponse res);
        Task<string> SendSupportRequestAsync(string requestContent, string rid);
    }
}
