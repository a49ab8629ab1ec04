namespace ZendaNex
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using Xamarin.Forms;
    using ZendaNex.Model;

    /// <summary>
    /// The user's account: signing up, in and out, the account's state from the server, and the
    /// stored sign-in that lets the app sign in again at its next start. Sign-in results are told
    /// through SignInComplete (with the server's message when it failed); account changes through
    /// UserInfoChanged. A product's account service derives from it and reads the account answer
    /// in UpdateUserInfoFromServerResponse.
    /// </summary>
    public abstract class AccountService : IAccountService
    {
        readonly ILogger logger;
        readonly IUserStoreService userStoreService;
        readonly IAppVersionService appVersionService;
        readonly IAppleSignInService appleSignInService;
        readonly IReachabilityAndConnectivityService reachabilityAndConnectivityService;
        readonly IRemoteNotifications remoteNotificationsService;
        readonly IAnalyticsEventTracker analyticsEventTrackerService;
        readonly IDeviceInfo deviceInfoService;
        readonly IMarkService markService;
        readonly IRestService restService;
        readonly IRestSettingsService restSettingsService;
        readonly INotificationClient notificationClient;
        readonly ISignupClient signupClient;
        readonly ILoginClient loginClient;
        readonly ILogoutClient logoutClient;
        readonly IDeleteAccountClient deleteAccountClient;
        readonly IPasswordClient passwordClient;
        readonly IAccountClient accountClient;
        readonly ISupportClient supportClient;
        readonly ITrackClient trackClient;

        User userInfo;

        protected AccountService(ILogger<AccountService> logger, IUserStoreService userStoreService, IAppVersionService appVersionService, IAppleSignInService appleSignInService,
            IReachabilityAndConnectivityService reachabilityAndConnectivityService, IRemoteNotifications remoteNotificationsService, IAnalyticsEventTracker analyticsEventTrackerService,
            IDeviceInfo deviceInfoService, IMarkService markService, IRestService restService, IRestSettingsService restSettingsService, INotificationClient notificationClient,
            ISignupClient signupClient, ILoginClient loginClient, ILogoutClient logoutClient, IDeleteAccountClient deleteAccountClient, IPasswordClient passwordClient,
            IAccountClient accountClient, ISupportClient supportClient, ITrackClient trackClient)
        {
            this.logger = logger;
            this.userStoreService = userStoreService;
            this.appVersionService = appVersionService;
            this.appleSignInService = appleSignInService;
            this.reachabilityAndConnectivityService = reachabilityAndConnectivityService;
            this.remoteNotificationsService = remoteNotificationsService;
            this.analyticsEventTrackerService = analyticsEventTrackerService;
            this.deviceInfoService = deviceInfoService;
            this.markService = markService;
            this.restService = restService;
            this.restSettingsService = restSettingsService;
            this.notificationClient = notificationClient;
            this.signupClient = signupClient;
            this.loginClient = loginClient;
            this.logoutClient = logoutClient;
            this.deleteAccountClient = deleteAccountClient;
            this.passwordClient = passwordClient;
            this.accountClient = accountClient;
            this.supportClient = supportClient;
            this.trackClient = trackClient;

            restService.UserUpdated += restService_UserUpdated;
            restService.InvalidToken += restService_InvalidToken;
        }

        public event EventHandler<SignInEventArgs> SignInComplete;
        public event EventHandler<UserInfoChangedEventArgs> UserInfoChanged;

        public User UserInfo
        {
            get { return userInfo; }
            protected set
            {
                userInfo = value;
                UserInfoChanged?.Invoke(this, new UserInfoChangedEventArgs(value));
            }
        }

        public bool SignedIn => restService.User != null;

        #region Sign in

        /// <summary>
        /// Signs in with the stored account when not signed in yet. False when there is none or
        /// it is no longer accepted.
        /// </summary>
        public async Task<bool> SignInAsNeededAsync()
        {
            if (SignedIn)
            {
                return true;
            }

            var storedUser = userStoreService.GetUserAccount();
            if (string.IsNullOrEmpty(storedUser?.AuthToken))
            {
                return false;
            }

            var error = await SignInWithTokenAsync(storedUser, false).ConfigureAwait(true);
            return string.IsNullOrEmpty(error) && SignedIn;
        }

        /// <summary>
        /// Signs in with a long-lived auth token (from a TV code or a link); null on success,
        /// else the error to show.
        /// </summary>
        public async Task<string> SignInWithTokenAsync(string authToken)
        {
            var response = await loginClient.LoginWithTokenAsync(authToken, analyticsEventTrackerService.GetIterableUserID()).ConfigureAwait(true);
            return await completeSignInAsync(response, SignInActionType.SignIn, true, false).ConfigureAwait(true);
        }

        /// <summary>
        /// Signs in with the stored account: its access token is used as it is while it lasts,
        /// else a new one is asked for with its auth token. Null on success, else the error.
        /// </summary>
        public async Task<string> SignInWithTokenAsync(UserAccount storedUser, bool raiseEvents)
        {
            if (storedUser == null || string.IsNullOrEmpty(storedUser.AuthToken))
            {
                return StringResources.ErrorOccuredMessage;
            }

            if (!restService.IsTokenExpired(storedUser.AccessToken, storedUser.AccessTokenExpires))
            {
                var user = new RestUser
                {
                    ID = storedUser.ID,
                    Name = storedUser.Name,
                    Email = storedUser.Email,
                    AuthToken = storedUser.AuthToken,
                    Token = storedUser.AccessToken,
                    Expires = storedUser.AccessTokenExpires
                };
                await startSessionAsync(user, SignInActionType.SignIn, raiseEvents, false).ConfigureAwait(true);
                return null;
            }

            var response = await loginClient.LoginWithTokenAsync(storedUser.AuthToken, analyticsEventTrackerService.GetIterableUserID()).ConfigureAwait(true);
            return await completeSignInAsync(response, SignInActionType.SignIn, raiseEvents, false).ConfigureAwait(true);
        }

        public async Task<bool> SignInAsync(string userName, string userPassword, string iterableUserID, long partnerID, long variantID)
        {
            var response = await loginClient.LoginWithCredentialsAsync(userName, userPassword, iterableUserID, partnerID, variantID).ConfigureAwait(true);
            return string.IsNullOrEmpty(await completeSignInAsync(response, SignInActionType.SignIn, true, false).ConfigureAwait(true));
        }

        public async Task<bool> SignUpAsync(string userName, string userPassword, string email, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var response = await signupClient.SignupWithCredentialsAsync(userName, email, userPassword, iterableUserID, partnerID, variantID, launchUrl).ConfigureAwait(true);
            return string.IsNullOrEmpty(await completeSignInAsync(response, SignInActionType.SignUp, true, true).ConfigureAwait(true));
        }

        /// <summary>
        /// Signs in with Facebook (signIn) or creates an account with it. The Facebook sign-in
        /// page runs first; a cancelled one ends quietly with false.
        /// </summary>
        public async Task<bool> SignUpWithFacebookAsync(bool signIn, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var action = signIn ? SignInActionType.SignIn : SignInActionType.SignUp;
            var facebook = await FacebookLogin.LoginAsync().ConfigureAwait(true);
            if (!facebook.Success)
            {
                if (!string.IsNullOrEmpty(facebook.Error))
                {
                    SignInComplete?.Invoke(this, new SignInEventArgs(false, action, facebook.Error));
                }

                return false;
            }

            var response = signIn
                ? await loginClient.LoginWithFacebookAsync(facebook.UserID, facebook.Token, iterableUserID, partnerID, variantID).ConfigureAwait(true)
                : await signupClient.SignupWithFacebookAsync(facebook.UserID, facebook.Token, iterableUserID, partnerID, variantID, launchUrl).ConfigureAwait(true);
            return string.IsNullOrEmpty(await completeSignInAsync(response, action, true, !signIn).ConfigureAwait(true));
        }

        /// <summary>
        /// As SignUpWithFacebookAsync, with Sign in with Apple.
        /// </summary>
        public async Task<bool> SignUpWithAppleAsync(bool signIn, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var action = signIn ? SignInActionType.SignIn : SignInActionType.SignUp;
            var apple = await appleSignInService.SignInAsync().ConfigureAwait(true);
            if (apple == null || string.IsNullOrEmpty(apple.Code))
            {
                return false;
            }

            var response = signIn
                ? await loginClient.LoginWithAppleAsync(apple.IsWeb, apple.Code, apple.Nonce, apple.Name, apple.Email, iterableUserID, partnerID, variantID).ConfigureAwait(true)
                : await signupClient.SignupWithAppleAsync(apple.IsWeb, apple.Code, apple.Nonce, apple.Name, apple.Email, iterableUserID, partnerID, variantID, launchUrl).ConfigureAwait(true);
            return string.IsNullOrEmpty(await completeSignInAsync(response, action, true, !signIn).ConfigureAwait(true));
        }

        /// <summary>
        /// Starts the session a sign-in answer (a RestUser) opens; null on success, else the
        /// server's message, which SignInComplete also carries.
        /// </summary>
        async Task<string> completeSignInAsync(RestRequestResponse response, SignInActionType action, bool raiseEvents, bool registered)
        {
            if (response == null || !response.Success || response.Data == null)
            {
                var error = response?.ErrorMessageClean;
                if (string.IsNullOrEmpty(error))
                {
                    error = StringResources.ErrorOccuredMessage;
                }

                logger.LogWarning("{Action} failed: {Error}", action, error);
                if (raiseEvents)
                {
                    SignInComplete?.Invoke(this, new SignInEventArgs(false, action, error));
                }

                return error;
            }

            var user = response.Data.ToObject<RestUser>();
            await startSessionAsync(user, action, raiseEvents, registered).ConfigureAwait(true);
            return null;
        }

        async Task startSessionAsync(RestUser user, SignInActionType action, bool raiseEvents, bool registered)
        {
            restService.User = user;
            storeUser(user);

            if (registered)
            {
                analyticsEventTrackerService.LogRegistrationComplete(user.Type);
            }

            analyticsEventTrackerService.UpdateIdentityLink(user.ID, user.Email, restSettingsService.IsOnDevDomainPrefix, user.UpdateIterable, null);

            await FetchAccountStatusAsync().ConfigureAwait(true);
            await registerDeviceForNotificationsAsync().ConfigureAwait(true);
            markService.StartMarkTimer();

            if (raiseEvents)
            {
                SignInComplete?.Invoke(this, new SignInEventArgs(true, action));
            }
        }

        void storeUser(RestUser user)
        {
            userStoreService.SetUserAccount(new UserAccount
            {
                ID = user.ID,
                Name = user.Name,
                Email = user.Email,
                AuthToken = user.AuthToken,
                AccessToken = user.Token,
                AccessTokenExpires = user.Expires
            });
        }

        async Task registerDeviceForNotificationsAsync()
        {
            var tokenValue = remoteNotificationsService.GetTokenValue();
            if (string.IsNullOrEmpty(tokenValue))
            {
                return;
            }

            var response = await notificationClient.AddDeviceAsync(remoteNotificationsService.GetTokenType(), tokenValue).ConfigureAwait(true);
            if (response?.Success != true)
            {
                logger.LogWarning("Push registration failed: {Error}", response?.ErrorMessageClean);
            }
        }

        void restService_UserUpdated(object sender, RestUserUpdatedEventArgs e)
        {
            if (e?.UpdatedUser != null)
            {
                storeUser(e.UpdatedUser);
            }
        }

        void restService_InvalidToken(object sender, EventArgs e)
        {
            // The server no longer knows the sign-in: forget it here too.
            logger.LogWarning("The sign-in is no longer valid; signing out.");
            endSession();
        }

        #endregion

        #region Sign out and delete

        /// <summary>
        /// Signs out on the server and here; null on success, else the error to show (the local
        /// sign-out happens either way).
        /// </summary>
        public async Task<string> SignOutAsync()
        {
            if (!SignedIn)
            {
                return null;
            }

            string error = null;
            try
            {
                var tokenValue = remoteNotificationsService.GetTokenValue();
                if (!string.IsNullOrEmpty(tokenValue))
                {
                    await notificationClient.RemoveDeviceAsync(remoteNotificationsService.GetTokenType(), tokenValue).ConfigureAwait(true);
                }

                var response = await logoutClient.LogoutAsync().ConfigureAwait(true);
                if (response?.Success != true)
                {
                    error = response?.ErrorMessageClean;
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "SignOutAsync: Exception.");
                error = e.Message;
            }

            endSession();
            return error;
        }

        /// <summary>
        /// Deletes the account on the server, then signs out here. Throws
        /// UserErrorMessageException with the server's message when it refused.
        /// </summary>
        public async Task DeleteAccountAsync()
        {
            var response = await deleteAccountClient.DeleteAsync().ConfigureAwait(true);
            if (response?.Success != true)
            {
                throw new UserErrorMessageException(response?.ErrorTitle ?? StringResources.ErrorOccuredMessage, response?.ErrorMessageClean ?? StringResources.ErrorOccuredMessage);
            }

            endSession();
        }

        void endSession()
        {
            markService.StopMarkTimer();
            restService.User = null;
            userStoreService.DeleteUserAccount();
            UserInfo = null;
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object>(this, Messages.AppLogout));
        }

        #endregion

        #region Account

        /// <summary>
        /// Reads the account from the server into UserInfo (and the settings it carries), first
        /// signing in with the stored account when the app has not signed in since its start.
        /// </summary>
        public virtual async Task FetchAccountStatusAsync()
        {
            if (!await SignInAsNeededAsync().ConfigureAwait(true))
            {
                return;
            }

            var response = await accountClient.GetAsync().ConfigureAwait(true);
            if (response?.Success != true || response.Data == null)
            {
                logger.LogWarning("FetchAccountStatusAsync: {Error}", response?.ErrorMessageClean);
                return;
            }

            var user = new User
            {
                Name = restService.User?.Name,
                Email = restService.User?.Email
            };
            UpdateUserInfoFromServerResponse(user, response);
            UpdateSettingsFromServerResponse(response);
            appVersionService.ConfigureRestrictedMode(user.Email, user.Partner);
            UserInfo = user;
        }

        /// <summary>
        /// Throws UserErrorMessageException with the server's message when it refused.
        /// </summary>
        public async Task ResetPasswordAsync(string email)
        {
            var response = await passwordClient.ResetRequestAsync(email).ConfigureAwait(true);
            if (response?.Success != true)
            {
                throw new UserErrorMessageException(response?.ErrorTitle ?? StringResources.ResetPasswordTitle, response?.ErrorMessageClean ?? StringResources.ErrorOccuredMessage);
            }
        }

        /// <summary>
        /// Sends a support request with the app's log; null on success, else the error to show.
        /// </summary>
        public async Task<string> SendSupportRequestAsync(string requestContent, string rid)
        {
            var logContents = await markService.AppendMarksToLogContentsAsync(Logger.GetLog()).ConfigureAwait(true);
            var response = await supportClient.SubmitAsync(requestContent, rid, logContents).ConfigureAwait(true);
            if (response?.Success == true)
            {
                return null;
            }

            return string.IsNullOrEmpty(response?.ErrorMessageClean) ? StringResources.ErrorOccuredMessage : response.ErrorMessageClean;
        }

        public abstract void UpdateSettingsFromServerResponse(RestRequestResponse res);

        protected abstract void UpdateUserInfoFromServerResponse(User userInfo, RestRequestResponse response);

        #endregion
    }
}
