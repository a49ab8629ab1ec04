/*
 * Coordinates how a channel signs in, signs out, picks a profile and loads content, working on the
 * shared channel.LoginInfo object. Network calls go to channelManagerService and settingsClient,
 * and userStoreService stores the results. The web view login shows a popup and, when it succeeds,
 * moves on to profile selection. The credential login validates the stored username and password.
 * Both raise ChannelLoginComplete, and logout rebuilds LoginInfo and raises ChannelLogoutComplete.
 * The content methods validate credentials when browsing fails and throw login exceptions for
 * their callers to handle. Search and deep link loading wrap their results in a folder item and
 * raise SearchComplete.
 */
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Handles central channel operations like login and content gathering
    /// </summary>
    public sealed class ChannelService : IChannelService
    {
        /// <summary>
        /// The constructor stores each dependency without checking it for null; only logger is
        /// called through null-conditional access, so every other service must be supplied.
        /// </summary>
        readonly ILogger logger;
        readonly IUserStoreService userStoreService;
        readonly IAccountService accountService;
        readonly IKeyboardHelper keyboardHelperService;
        readonly IAlertView alertViewService;
        readonly IDeviceInfo deviceInfoService;
        readonly IUserAgent userAgentService;
        readonly IContentImageService contentImageService;
        readonly IChannelManagerService channelManagerService;
        readonly ISettingsClient settingsClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelService"/> class.
        /// </summary>
        public ChannelService(ILogger<ChannelService> logger,
                              IUserStoreService userStoreService,
                              IAccountService accountService,
                              IKeyboardHelper keyboardHelperService,
                              IAlertView alertViewService,
                              IDeviceInfo deviceInfoService,
                              IUserAgent userAgentService,
                              IContentImageService contentImageService,
                              IChannelManagerService channelManagerService,
                              ISettingsClient settingsClient)
        {
            this.logger = logger;
            this.userStoreService = userStoreService;
            this.accountService = accountService;
            this.keyboardHelperService = keyboardHelperService;
            this.alertViewService = alertViewService;
            this.deviceInfoService = deviceInfoService;
            this.userAgentService = userAgentService;
            this.contentImageService = contentImageService;
            this.channelManagerService = channelManagerService;
            this.settingsClient = settingsClient;
        }

        /// <summary>
        /// ChannelLoginComplete is raised by both login methods with the channel and its success
        /// flag. ChannelProfileChanged is raised only from settings-mode profile selection.
        /// SearchComplete is raised by both search and deep link loading, and it can carry null
        /// results.
        /// </summary>
        public event EventHandler<ChannelLoginEventArgs> ChannelLoginComplete;
        public event EventHandler<ChannelLogoutEventArgs> ChannelLogoutComplete;
        public event EventHandler<ChannelProfileChangedEventArgs> ChannelProfileChanged;
        public event EventHandler<SearchResultEventArgs> SearchComplete;

        #region Login/Logout

        /// <summary>
        /// Returns the popup's Result. It returns false without showing the popup when a cloud
        /// account is required but nobody is signed in, when no web view config comes back, or when
        /// any exception occurs. An exception is logged and swallowed, and ChannelLoginComplete is
        /// then not raised.
        /// </summary>
        public async Task<bool> PerformChannelWebViewLoginAsync(ChannelEx channel)
        {
            try
            {
                // ensure no popups
                await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);

                // A channel with no LoginMetadata skips the cloud account check entirely.
                if (channel.LoginMetadata != null &&
                    channel.LoginMetadata.CloudAccountRequired && !accountService.SignedIn)
                {
                    await alertViewService.ShowAlertAsync(
                        StringResources.SignInRequiredErrorTitle,
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            StringResources.SignInRequiredErrorMessageFormat,
                            Xamarin.Essentials.AppInfo.Name),
                        StringResources.OkAction).ConfigureAwait(true);

                    return false;
                }

                // Fetches the per-channel web view setup (the user agent and whatever the popup
                // needs), keyed by the channel's CDS URL and ID.
                var loginData = await settingsClient.GetChannelCredentialsWebViewConfigAsync(channel.CDSUrl, channel.ID)
                                                    .ConfigureAwait(true);
                if (loginData == null)
                {
                    logger?.LogError("PerformChannelWebViewLoginAsync: unable to get loginData");

                    await alertViewService.ShowAlertAsync(
                        StringResources.GenericErrorTitle,
                        StringResources.OopsErrorMessage,
                        StringResources.OkAction).ConfigureAwait(true);

                    return false;
                }

                // defaultUserAgent stays empty unless the config supplies a user agent and the
                // current one is non-empty. The same emptiness check later decides whether to
                // restore it, so the override is applied and undone together or not at all.
                string defaultUserAgent = string.Empty;
                if (!string.IsNullOrEmpty(loginData.UserAgent))
                {
                    defaultUserAgent = userAgentService.GetUserAgent();

                    if (!string.IsNullOrEmpty(defaultUserAgent))
                    {
                        // set user agent to use on the webview
                        deviceInfoService.SetDefaultUserAgent(loginData.UserAgent);
                    }
                }

                // Captured before the popup opens, so the profile mode chosen afterwards reflects
                // the channel's state at the start of the login.
                var wasBroken = ChannelStateManager.IsBrokenChannel(channel);

                var cookiesPage = new ChannelLoginWebViewPopup(channel, loginData, accountService.UserInfo?.Email);

                // The login popup and the optional walkthrough tip run at the same time. Awaiting
                // both means the user agent is restored only after both have finished.
                var showLoginTask = MessagingCenterManager.ShowPopupAsync(cookiesPage);

                var optTipTask = WalkthroughTipController.OptionallyShowChannelSigninTipAsync(channel.Name);

                await Task.WhenAll(showLoginTask, optTipTask).ConfigureAwait(true);

                if (!string.IsNullOrEmpty(defaultUserAgent))
                {
                    // revert to default user agent
                    deviceInfoService.SetDefaultUserAgent(defaultUserAgent);
                }

                // Autofill commit and profile selection happen only when the popup reports
                // success. On failure the method goes straight to raising the event with false.
                if (cookiesPage.Result)
                {
                    // ask the os to offer to save the login info (user, pass)
                    deviceInfoService.CommitAutofill();

                    // ChannelLogin mode makes profile selection silent and lets it auto-pick a
                    // single unprotected profile. BrokenChannel mode instead tries to reuse the
                    // stored preferred profile.
                    var mode = ChannelProfilesControllerMode.ChannelLogin;
                    if (wasBroken)
                    {
                        // let folks decide what they want for their broken channel rather than erroring again
                        mode = ChannelProfilesControllerMode.BrokenChannel;
                    }

                    // Any failure in profile selection is swallowed here, including the rethrown
                    // MediaBrowsingLoginException, so the popup's result is still reported and
                    // returned.
                    try
                    {
                        await OptionallyShowProfileSelectionAsync(channel, mode).ConfigureAwait(true);
                    }
                    catch
                    {
                    }
                }

                ChannelLoginComplete?.Invoke(this, new ChannelLoginEventArgs(channel, cookiesPage.Result));

                return cookiesPage.Result;
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "PerformChannelWebViewLoginAsync: Exception.");
            }

            return false;
        }

        /// <summary>
        /// Validates the credentials already set on channel.LoginInfo. It returns false for a null
        /// channel or null LoginInfo before sending any messages. Otherwise the
        /// "ChannelIsLoggingIn" true message is always paired with a false one in the finally
        /// block.
        /// </summary>
        public async Task<bool> PerformChannelLoginAsync(ChannelEx channel, bool useVerificationCode, CancellationToken? cancellationToken)
        {
            if (channel == null ||
                channel.LoginInfo == null)
            {
                return false;
            }

            var result = false;

            // notify views that a channel is logging in
            Xamarin.Forms.MessagingCenter.Send<object, bool>(channel, "ZendaNex.ChannelIsLoggingIn", true);

            try
            {
                // When useVerificationCode is true, both VerificationCode and CachedState are kept
                // so that validation can continue a pending verification step.
                if (!useVerificationCode)
                {
                    channel.LoginInfo.VerificationCode = null; // ensure first attempt won't be using a verification code
                    channel.LoginInfo.CachedState = null;
                }

                CredentialsValidation validation = await channelManagerService.ValidateCredentialsAsync(channel, cancellationToken)
                                                                              .ConfigureAwait(true);
                // A null validation leaves result false and LoginPerformed unchanged, and it shows
                // no message; the login event still fires with false.
                if (validation != null)
                {
                    channel.LoginInfo.LoginPerformed = validation.Success;

                    result = validation.Success;
                    // The else branch runs both on success and when verification is still
                    // required, so cable provider credentials are stored even before verification
                    // completes.
                    if (!validation.Success && !validation.RequiresVerification)
                    {
                        OptionallyShowFailedValidationMessage(validation);
                    }
                    else
                    {
                        if (channel.SupportCableProviders)
                        {
                            var loginProviderCode = channel.LoginInfo?.SelectedCableProvider?.Code;
                            // The provider code, name, username and password are saved only when
                            // the selected provider has a non-blank code.
                            if (!string.IsNullOrWhiteSpace(loginProviderCode))
                            {
                                var selectedProvider = channel.LoginInfo.SelectedCableProvider;
                                userStoreService.SetCableProviderLoginInfo(channel.ID,
                                                                           selectedProvider.Code,
                                                                           selectedProvider.Name,
                                                                           channel.LoginInfo.Username,
                                                                           channel.LoginInfo.Password);
                            }
                        }
                    }
                }

                if (result)
                {
                    // ask the os to offer to save the login info (user, pass)
                    deviceInfoService.CommitAutofill();
                }

                // Raised for every outcome that does not throw. If an exception occurs, it is
                // logged, the event is skipped, and the method returns whatever result held at
                // that point.
                ChannelLoginComplete?.Invoke(this, new ChannelLoginEventArgs(channel, result));
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "PerformChannelLoginAsync: Exception.");
            }
            finally
            {
                // notify views that a channel has finished loging in
                Xamarin.Forms.MessagingCenter.Send<object, bool>(channel, "ZendaNex.ChannelIsLoggingIn", false);
            }

            return result;
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. It replaces LoginInfo with a fresh
        /// object and copies back only the fields that should survive a logout, then persists the
        /// result and raises ChannelLogoutComplete.
        /// </summary>
        public Task PerformChannelLogoutAsync(ChannelEx channel, bool clearWebViewLoginInfo)
        {
            if (channel == null ||
                channel.LoginInfo == null)
            {
                return Task.CompletedTask;
            }

            // These values must be read before LoginInfo is replaced, because the old object is
            // dropped on the next step.
            var cableProviders = channel.LoginInfo.CableProviders;
            var username = channel.LoginInfo.Username;
            var providerCode = channel.LoginInfo.ProviderCode;
            var selectedIndex = channel.LoginInfo.SelectedCableProviderIndex;
            var preferredProfile = channel.LoginInfo.PreferredProfile;

            // Any field not copied back below keeps whatever value a newly constructed
            // ChannelLoginInfo gives it.
            channel.LoginInfo = new ChannelLoginInfo(); // ensure fresh clean slate

            // preserve a few things
            channel.LoginInfo.Username = username;
            // Web view channels do not keep a username; the preserved value is overwritten with
            // null.
            if (channel.IsWebViewLogin)
            {
                channel.LoginInfo.Username = null; // discard username
            }
            channel.LoginInfo.ValidationSuccessful = false;
            channel.LoginInfo.CableProviders = cableProviders;
            channel.LoginInfo.Password = null;
            channel.LoginInfo.ProviderCode = providerCode;
            channel.LoginInfo.SelectedCableProviderIndex = selectedIndex;
            channel.LoginInfo.CachedState = null;
            channel.LoginInfo.RequiresVerification = false;
            channel.LoginInfo.InteractiveMessage = null;
            channel.LoginInfo.PreferredProfile = preferredProfile;

            // Each optional setting is blanked by storing an empty string under its name for this
            // channel.
            if (channel.SettingsInfo != null)
            {
                // clear stored optional settings
                foreach (var optSetting in channel.SettingsInfo)
                {
                    userStoreService.SetOptionalSetting(channel.ID, optSetting.Name, string.Empty);
                }
            }

            // The reset login info is persisted before the web view cleanup, so a failure in that
            // cleanup cannot prevent it.
            userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);

            try
            {
                if (clearWebViewLoginInfo)
                {
                    // clear all but passwords from stored web view login info
                    var webViewInfo = userStoreService.GetChannelWebViewInputFieldsInfo(channel.ID);
                    if (webViewInfo != null && webViewInfo.InputElements != null)
                    {
                        // Keeps every stored field whose Type is not exactly "password"
                        // (case-sensitive comparison), so only password-typed fields are dropped
                        // from the stored form data.
                        List<WebViewFormFieldData> finalInputFields = webViewInfo.InputElements.Where(
                                                                                     f => (f.Type != "password"))
                                                                                 .ToList();
                        webViewInfo.InputElements = finalInputFields;
                        userStoreService.SetChannelWebViewInputFieldsInfo(channel.ID, webViewInfo);
                    }
                }
            }
            catch
            {
                // ignore
            }

            // Called unconditionally after the reset; whether anything is removed is decided by
            // the user store for this channel ID.
            userStoreService.RemoveEnteredCableProviderIfNeeded(channel.ID);

            ChannelLogoutComplete?.Invoke(this,
                                          new ChannelLogoutEventArgs(channel));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns false for channels without profiles, when no profiles come back, and after a
        /// handled error. It returns true when a profile is chosen automatically, and otherwise the
        /// popup's result. It expects channel and channel.LoginInfo to be non-null. The busy popup
        /// is closed in the inner finally and the "ChannelIsGettingProfiles" false message is sent
        /// in the outer one, so both happen on every exit, including early returns and rethrows.
        /// </summary>
        public async Task<bool> OptionallyShowProfileSelectionAsync(ChannelEx channel, ChannelProfilesControllerMode mode)
        {
            if (!channel.HasProfiles)
            {
                return false;
            }

            // notify views that a channel is getting profiles
            Xamarin.Forms.MessagingCenter.Send<object, bool>(channel, "ZendaNex.ChannelIsGettingProfiles", true);

            try
            {
                // Silent only in ChannelLogin mode; this suppresses the no-profiles alert and the
                // ChannelProfilesException alert.
                var silent = (mode == ChannelProfilesControllerMode.ChannelLogin);

                var busyPopup = new BusyTaskPopup
                {
                    StatusText = "Getting Profiles"
                };

                busyPopup.Init(TimeSpan.MaxValue); // wait indefinitely if we have to, otherwise profiles page will overlap

                await MessagingCenterManager.OpenPopupAsync(busyPopup).ConfigureAwait(true);
                // The busy popup is opened before the fetch and kept up with no timeout, so it
                // covers the wait until the profiles arrive.
                await Task.Delay(500).ConfigureAwait(true); // add some delay to ensure anims all happen

                try
                {
                    var profiles = await settingsClient.GetProfilesAsync(channel.CDSUrl, channel.ID, channel.LoginInfo)
                                                       .ConfigureAwait(true);
                    // A null or empty list ends here, which also keeps getSelectedProfile from
                    // ever seeing an empty list.
                    if (profiles == null || !profiles.Any())
                    {
                        if (!silent)
                        {
                            await alertViewService.ShowAlertAsync(
                                StringResources.GenericErrorTitle,
                                StringResources.NoProfilesErrorMessage,
                                StringResources.OkAction).ConfigureAwait(true);
                        }
                        return false;
                    }

                    // For example, logging in with exactly one profile that is not PIN protected
                    // stores that profile as preferred and returns true without any UI. Two
                    // profiles, or one protected profile, fall through to the popup.
                    if (profiles.Count == 1 &&
                        mode == ChannelProfilesControllerMode.ChannelLogin &&
                        !profiles[0].IsPinProtected)
                    {
                        // no need to show profile selection screen
                        channel.LoginInfo.PreferredProfile = profiles[0];

                        userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);

                        return true;
                    }

                    // A fetched profile matches the stored one if its non-empty ID equals the
                    // stored ID or its non-empty Name equals the stored Name. A PIN-protected
                    // match still goes through the popup.
                    if (mode == ChannelProfilesControllerMode.BrokenChannel &&
                        channel.LoginInfo.PreferredProfile != null)
                    {
                        // see if we have the legit profile
                        var storedPreferredProfile = channel.LoginInfo.PreferredProfile;

                        var currentProfileMatch = profiles.FirstOrDefault(p => (!string.IsNullOrEmpty(p.ID) && p.ID == storedPreferredProfile.ID) ||
                                                                               (!string.IsNullOrEmpty(p.Name) && p.Name == storedPreferredProfile.Name));
                        if (currentProfileMatch != null && !currentProfileMatch.IsPinProtected)
                        {
                            // skip the screen
                            channel.LoginInfo.PreferredProfile = currentProfileMatch;

                            userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);

                            return true;
                        }
                    }

                    // show the screen to let the user select a profile
                    var context = new ViewModel.ChannelProfilesViewModel(channel, profiles);
                    // Preselects a profile in the popup according to getSelectedProfile's order of
                    // preference.
                    context.SelectedProfile = getSelectedProfile(channel, profiles);
                    // The ID is captured before the popup so that a change of selection can be
                    // detected afterwards.
                    var oldProfileID = context.SelectedProfile?.ID;

                    channel.LoginInfo.PreferredProfile = null; // ensure selection will take place

                    var profilesPopup = new ChannelProfiles
                    {
                        BindingContext = context
                    };

                    var result = await MessagingCenterManager.ShowPopupAsync(profilesPopup).ConfigureAwait(true);
                    // Whatever SelectedProfile holds after the popup closes is stored and
                    // persisted, whether the popup returned true or false.
                    channel.LoginInfo.PreferredProfile = context.SelectedProfile;

                    userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);

                    // The comparison uses IDs only, and the event fires only in ChannelSettings
                    // mode. Two different profiles that both have a null ID therefore count as
                    // unchanged.
                    if (oldProfileID != context.SelectedProfile?.ID &&
                        mode == ChannelProfilesControllerMode.ChannelSettings)
                    {
                        // notify user profile has changed
                        ChannelProfileChanged?.Invoke(this,
                                                     new ChannelProfileChangedEventArgs(channel,
                                                                                        context.SelectedProfile));
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    logger?.LogError(ex, "OptionallyShowProfileSelectionAsync: Exception.");
                    // Login failures are rethrown to the caller after logging. Other exceptions
                    // are handled here and lead to a false return.
                    if (ex is MediaBrowsingLoginException)
                    {
                        throw;
                    }

                    if (!silent && ex is ChannelProfilesException ce)
                    {
                        await alertViewService.ShowAlertAsync(
                            ce.Title,
                            ce.Message,
                            StringResources.OkAction).ConfigureAwait(true);
                    }
                }
                finally
                {
                    await MessagingCenterManager.ClosePopupAsync(busyPopup).ConfigureAwait(true);
                }
            }
            finally
            {
                // notify views that a channel is finished getting profiles
                Xamarin.Forms.MessagingCenter.Send<object, bool>(channel, "ZendaNex.ChannelIsGettingProfiles", false);
            }

            return false;
        }

        /// <summary>
        /// Picks a profile in this order: the one matching the stored preferred profile by ID or
        /// name, then the first with IsDefault set, then the first in the list. First() would throw
        /// on an empty list, so callers must pass at least one profile.
        /// </summary>
        static ChannelProfile getSelectedProfile(ChannelEx channel, List<ChannelProfile> profiles)
        {
            ChannelProfile selectedProfile = null;

            var storedPreferredProfile = channel.LoginInfo.PreferredProfile;
            if (storedPreferredProfile != null)
            {
                selectedProfile = profiles.FirstOrDefault(p => (!string.IsNullOrEmpty(p.ID) && p.ID == storedPreferredProfile.ID) ||
                                                               (!string.IsNullOrEmpty(p.Name) && p.Name == storedPreferredProfile.Name));
            }

            if (selectedProfile == null)
            {
                selectedProfile = profiles.FirstOrDefault(p => p.IsDefault);
            }
            if (selectedProfile == null)
            {
                selectedProfile = profiles.First();
            }

            return selectedProfile;
        }

        /// <summary>
        /// Acts only on a failed validation that does not require verification. The alert is posted
        /// to the main thread, so this method returns before the user sees anything.
        /// </summary>
        public void OptionallyShowFailedValidationMessage(CredentialsValidation validation)
        {
            if (validation == null ||
                validation.Success ||
                validation.RequiresVerification)
            {
                return;
            }

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Without a URL, an alert is shown only when the message has visible text. With a
                // URL, the OK/Cancel alert is shown even if the message is empty.
                if (string.IsNullOrEmpty(validation.OptionalUrl))
                {
                    // just show a simple alert
                    if (!string.IsNullOrWhiteSpace(validation.Message))
                    {
                        alertViewService.ShowAlert(null,
                                                   validation.Message,
                                                   StringResources.OkAction);
                    }
                }
                else
                {
                    // show an alert with ok and cancel so the user can optionally
                    // go to a url for more info
                    var goto_info = await alertViewService.ShowAlertAsync(
                                                              StringResources.FurtherInfoNeededErrorTitle,
                                                              validation.Message,
                                                              StringResources.OkAction,
                                                              StringResources.CancelAction).ConfigureAwait(true);
                    // The URL is opened only when the user picks the OK action.
                    if (goto_info)
                    {
                        await deviceInfoService.OpenUrlAsync(validation.OptionalUrl).ConfigureAwait(true);
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// Fetches a shareable link for the item, copies it to the clipboard and shows it in an
        /// alert. Every exception, including the one raised for a null link, becomes an error alert
        /// that shows its message, and nothing propagates to the caller.
        /// </summary>
        public async Task CreateLinkAsync(ChannelEx channel, IContentItem item)
        {
            try
            {
                var lnk = await channelManagerService.GetLinkAsync(channel.CDSUrl, item.ID)
                                                     .ConfigureAwait(true);
                if (lnk == null)
                {
                    throw new ApplicationException(StringResources.LinkUnavailableErrorMessage);
                }

                await Clipboard.SetTextAsync(lnk).ConfigureAwait(true);

                await alertViewService.ShowAlertAsync(
                    StringResources.LinkCopiedTitle,
                    lnk,
                    StringResources.OkAction).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                await alertViewService.ShowAlertAsync(
                    StringResources.LinkErrorTitle,
                    ex.Message,
                    StringResources.OkAction).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Dismisses the keyboard, then resets only the verification flag and the cached state;
        /// VerificationCode is left untouched. A null channel or null LoginInfo returns before the
        /// keyboard is touched.
        /// </summary>
        public void ClearChannelVerification(ChannelEx channel)
        {
            if (channel == null ||
                channel.LoginInfo == null)
            {
                return;
            }

            // ensure keyboard is dismissed
            keyboardHelperService.Dismiss(); // by now, view may not have been available anymore

            channel.LoginInfo.RequiresVerification = false;
            channel.LoginInfo.CachedState = null;
        }

        /// <summary>
        /// Returns null for a null or unavailable channel. It browses once and returns the items if
        /// that works. Otherwise it validates the credentials and, on success, browses a second
        /// time. On failure it records the validation state on LoginInfo and either throws or shows
        /// a message, depending on throwChannelLoginException.
        /// </summary>
        public async Task<IEnumerable<IContentItem>> GetChannelChildrenAsync(ChannelEx channel, bool throwChannelLoginException, CancellationToken? cancellationToken)
        {
            if (channel == null ||
                !channel.IsAvailable)
            {
                return null;
            }

            // LoginPerformed is set before any browsing, so it is true even if the attempt that
            // follows fails.
            if (channel.LoginInfo != null)
            {
                channel.LoginInfo.VerificationCode = null; // ensure first attempt won't be using a verification code
                channel.LoginInfo.LoginPerformed = true;
            }

            // The same holder is passed to both browse calls so that the channel manager can
            // report a manual cancellation back to this method.
            var isCancelledManually = new ValueHolder<bool>();
            ContentBrowseWithCredentialsResponseEx browseResult = null;
            try
            {
                // Exceptions from this first browse are swallowed; an error just leaves
                // browseResult null and falls through to validation.
                browseResult = await channelManagerService.GetChannelContentAsync(channel, isCancelledManually)
                                                          .ConfigureAwait(true);
            }
            catch
            {
                // channel errors don't block others
            }

            // Channels without credentials return here, before the cancellation check, so they
            // never throw TaskCanceledException from this method.
            if (!channel.HasCredentials)
            {
                return browseResult?.ContentItems;
            }

            if (isCancelledManually.Value &&
                throwChannelLoginException)
            {
                throw new TaskCanceledException(channel.Name + ": Login request was cancelled manually");
            }

            // A null or empty item list counts as a failure and leads on to credential validation.
            if (browseResult != null &&
                browseResult.ContentItems != null &&
                browseResult.ContentItems.Any())
            {
                // loaded just fine
                channel.LoginInfo.ValidationSuccessful = true;
                return browseResult.ContentItems;
            }

            // This point is reached only by a credentialed channel whose first browse produced no
            // items.
            var validationResult = await channelManagerService.ValidateCredentialsAsync(channel, cancellationToken)
                                                              .ConfigureAwait(true);
            if (validationResult == null)
            {
                if (throwChannelLoginException)
                {
                    // failed to validate, give up loading children
                    throw new ChannelLoginException(channel.Name);
                }

                return null;
            }

            // The verification flag and message are recorded whether or not validation succeeded.
            channel.LoginInfo.RequiresVerification = validationResult.RequiresVerification;
            channel.LoginInfo.InteractiveMessage = validationResult.Message;

            if (validationResult.Success)
            {
                // validated, now get the children
                browseResult = await channelManagerService.GetChannelContentAsync(channel, isCancelledManually)
                                                          .ConfigureAwait(true);
                channel.LoginInfo.ValidationSuccessful = true;
                channel.LoginInfo.RequiresValidation = false;

                return browseResult?.ContentItems;
            }

            channel.LoginInfo.ValidationSuccessful = false;
            channel.LoginInfo.RequiresValidation = true;

            // When verification is not required, the method throws only if the caller asked for
            // exceptions and no info URL exists. A URL instead routes the message through the
            // OK/Cancel alert.
            if (!validationResult.RequiresVerification)
            {
                if (throwChannelLoginException &&
                    string.IsNullOrEmpty(validationResult.OptionalUrl))
                {
                    throw new ChannelLoginException(channel.Name, validationResult.Message);
                }

                OptionallyShowFailedValidationMessage(validationResult);
            }
            else if (throwChannelLoginException)
            {
                // let callers know we need user interaction (e.g. verification code)
                throw new ChannelLoginException(channel.Name, string.Empty, false);
            }

            // browseResult still holds the first attempt here, so this returns null or an empty
            // sequence.
            return browseResult?.ContentItems;
        }

        /// <summary>
        /// Searches the channel with the trimmed terms and wraps the results in a folder item named
        /// after those terms. SearchComplete is raised after every attempt that passes the argument
        /// check; if an exception occurs, the results it carries are null.
        /// </summary>
        public async Task SearchAsync(ChannelEx channel, string searchTerms)
        {
            if (string.IsNullOrEmpty(searchTerms) ||
                channel == null)
            {
                return;
            }

            // trim search terms
            searchTerms = searchTerms.Trim();

            // perform the search and fetch the results
            ContentItemEx searchResults = null;

            try
            {
                var searchResultsEx = await channelManagerService.SearchAndHandleExceptionsAsync(channel, searchTerms, false)
                                                                 .ConfigureAwait(true);

                string finalId = searchResultsEx?.ID;
                var childrenItems = searchResultsEx?.Results;

                string finalName = searchTerms;
                // The ID falls back to the search terms when the result has no ID. For example,
                // searching "news" with a blank result ID gives a folder with ID "news" and Name
                // "news".
                searchResults = new ContentItemEx
                {
                    Type = ContentType.Folder,
                    ID = string.IsNullOrWhiteSpace(finalId) ? searchTerms : finalId,
                    Parent = channel,
                    Channel = channel,
                    Name = finalName,
                    IsFromSearch = true,
                    IsDeepLink = false,
                };

                // Null results become an empty Children collection, so listeners get an empty
                // folder rather than a folder with no children set.
                if (childrenItems == null)
                {
                    searchResults.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>();
                }
                else
                {
                    // Thumbnail ratio and width are applied to the result items before they are
                    // placed into the folder.
                    await contentImageService.SetRatioAndThumbnailWidthAsync(childrenItems, channel).ConfigureAwait(true);

                    searchResults.Children = new System.Collections.ObjectModel
                                                       .ObservableCollection<IContentItem>(childrenItems);
                }
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "SearchAsync: Exception.");
            }

            // notify search is complete
            SearchComplete?.Invoke(this,
                                   new SearchResultEventArgs(channel, searchTerms, false, searchResults));
        }

        /// <summary>
        /// Works like SearchAsync, but passes true to the channel manager and names the wrapper
        /// folder "Videos". A result made of exactly one folder replaces the wrapper.
        /// SearchComplete is raised with the deep-link flag set to true.
        /// </summary>
        public async Task LoadDeepLinkAsync(ChannelEx channel, string link)
        {
            if (string.IsNullOrEmpty(link) ||
                channel == null)
            {
                return;
            }

            // trim the link
            link = link.Trim();

            // load the link and fetch the results
            ContentItemEx searchResults = null;

            try
            {
                var searchResultsEx = await channelManagerService.SearchAndHandleExceptionsAsync(channel, link, true)
                                                                 .ConfigureAwait(true);

                string finalId = searchResultsEx?.ID;
                var childrenItems = searchResultsEx?.Results;

                string finalName = "Videos";
                searchResults = new ContentItemEx
                {
                    Type = ContentType.Folder,
                    ID = string.IsNullOrWhiteSpace(finalId) ? link : finalId,
                    Parent = channel,
                    Channel = channel,
                    Name = finalName,
                    IsFromSearch = false,
                    IsDeepLink = true,
                };

                if (childrenItems == null)
                {
                    searchResults.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>();
                }
                else
                {
                    await contentImageService.SetRatioAndThumbnailWidthAsync(childrenItems, channel).ConfigureAwait(true);

                    // The replacement item carries only its type, ID, parent, channel and name.
                    // Its Children are not filled here, and IsDeepLink is left at its default.
                    if (childrenItems.Count() == 1 && childrenItems.First().IsFolder)
                    {
                        // just one folder root item, use that rather than show extra folder root
                        var firstItem = childrenItems.First();

                        searchResults = new ContentItemEx
                        {
                            Type = ContentType.Folder,
                            ID = firstItem.ID,
                            Parent = channel,
                            Channel = channel,
                            Name = firstItem.Name,
                        };
                    }
                    else
                    {
                        searchResults.Children = new System.Collections.ObjectModel
                                                                  .ObservableCollection<IContentItem>(childrenItems);
                    }
                }
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "LoadDeepLinkAsync: Exception.");
            }

            // notify deep link load is complete
            SearchComplete?.Invoke(this,
                                   new SearchResultEventArgs(channel, link, true, searchResults));
        }

        /// <summary>
        /// Expects a non-null channel, since there is no null check. It first runs the web view
        /// login when one is required and returns null if that login fails. It throws
        /// MediaBrowsingLoginException when required login info is missing. It then loads content
        /// with validation, and a web view channel gets one retry after a login exception.
        /// </summary>
        public async Task<IEnumerable<IContentItem>> LoginIfNeededAndGetChannelChildrenAsync(ChannelEx channel, CancellationToken? cancellationToken)
        {
            if (!channel.IsAvailable)
            {
                return null;
            }

            // The short-circuit means the web view popup runs only when WebViewRequiresLogin is
            // true.
            bool loginSucceeded = !channel.WebViewRequiresLogin || await PerformChannelWebViewLoginAsync(channel)
                                                                        .ConfigureAwait(true);
            if (!loginSucceeded)
            {
                return default;
            }

            if (channel.RequiredLoginInfoIsEmpty)
            {
                throw new MediaBrowsingLoginException("Channel needs login.");
            }

            if (channel.HasCredentials)
            {
                channel.LoginInfo.LoginPerformed = true;
            }

            var isCancelledManually = new ValueHolder<bool>();
            IEnumerable<ContentItemEx> contentItems = null;

            try
            {
                // Both fetch calls share one cancellation holder, so a manual cancellation during
                // either one is caught by the check after the try block.
                contentItems = await channelManagerService.GetChannelContentAndValidateAsNeededAsync(channel, cancellationToken, isCancelledManually)
                                                          .ConfigureAwait(true);
            }
            catch (MediaBrowsingLoginException)
            {
                // Credential channels are marked as needing validation and the exception is
                // rethrown. Web view channels get one login retry instead, and a failed retry
                // leaves contentItems null.
                if (!channel.IsWebViewLogin)
                {
                    if (channel.HasCredentials)
                    {
                        channel.LoginInfo.ValidationSuccessful = false;
                        channel.LoginInfo.RequiresValidation = true;
                    }

                    throw;
                }

                bool webLoginSuccessful = await PerformChannelWebViewLoginAsync(channel).ConfigureAwait(true);
                if (webLoginSuccessful)
                {
                    contentItems = await channelManagerService.GetChannelContentAndValidateAsNeededAsync(channel, cancellationToken, isCancelledManually)
                                                              .ConfigureAwait(true);
                }
            }

            // A manual cancellation returns null before any LoginInfo flags are updated.
            if (isCancelledManually.Value)
            {
                return null;
            }

            // A credentialed channel is marked as logged in and validated before its items are
            // returned.
            if (channel.HasCredentials)
            {
                channel.LoginInfo.LoginPerformed = true;
                channel.LoginInfo.ValidationSuccessful = true;
                channel.LoginInfo.RequiresValidation = false;
            }

            return contentItems;
        }
    }
}
