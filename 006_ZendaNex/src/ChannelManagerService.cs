/*
 * Loads channel lists from every content service URL, merges them by channel ID and filters them
 * by platform, then attaches stored login info and optional settings. It also serves browsing,
 * search, details and link requests for a channel through the content and settings clients. Each
 * browse call first picks a root browse mode from the channel's web-view mode and credential type.
 * Credential modes rebuild the optional-settings string, pass the login info to the client and
 * save any cached state the response returns. Expired sessions are recovered by walking an item's
 * parent chain to find its new ID by name, then retrying once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Holds no state beyond the injected services and the last loaded channel list, so most
    /// results come straight from the clients. ChannelEx and LoginInfo objects passed in are
    /// changed in place.
    /// </summary>
    public class ChannelManagerService : IChannelManagerService
    {
        private readonly IAppVersionService appVersionService;
        private readonly IContentConfigService contentConfigService;
        private readonly IValidationSequencer validationSequencerService;
        private readonly IRestSettingsService restSettingsService;
        private readonly IContentClient contentClient;
        private readonly ISettingsClient settingsClient;
        private readonly IUserStoreService userStoreService;

        /// <summary>
        /// Set only by GetChannelsAndLoginInfoAsync after a non-null load, and read by
        /// GetChangedChannelsSettings. It stays null until the first successful load.
        /// </summary>
        private List<ChannelEx> lastLoadedChannels;

        public ChannelManagerService(IAppVersionService appVersionService, IUserStoreService userStoreService, IContentConfigService contentConfigService, IValidationSequencer validationSequencerService, IRestSettingsService restSettingsService, IContentClient contentClient, ISettingsClient settingsClient)
        {
            this.appVersionService = appVersionService;
            this.userStoreService = userStoreService;
            this.contentConfigService = contentConfigService;
            this.validationSequencerService = validationSequencerService;
            this.restSettingsService = restSettingsService;
            this.contentClient = contentClient;
            this.settingsClient = settingsClient;
        }

        /// <summary>
        /// Compared with channel IDs in filterChannelsAsync to drop this channel where
        /// FilterYouTubeAsync says so.
        /// </summary>
        public string YouTubeProviderID
        { get { return "youtube"; } }

        /// <summary>
        /// Compared with channel IDs in filterChannelsAsync to drop this channel where
        /// FilterAppleTVAsync says so.
        /// </summary>
        public string AppleTVProviderID
        { get { return "appletv"; } }

        /// <summary>
        /// Fetches every URL's list at the same time and returns null, after logging, when any list
        /// is missing. Otherwise it returns the merged and filtered sequence.
        /// </summary>
        public async Task<IEnumerable<ChannelEx>> GetChannelsAsync()
        {
            try
            {
                var urls = await contentConfigService.GetCDSUrlsAsync().ConfigureAwait(false);
                // One task per URL. Each channel is stamped with the URL it came from, so later
                // browse calls go back to that same service.
                var tasks = urls.Select(async (cdsUrl) =>
                {
                    var channels = await contentClient.GetChannelsAsync(cdsUrl).ConfigureAwait(false);
                    if (channels == null)
                        return null;

                    return channels.Select(channel =>
                    {
                        channel.CDSUrl = cdsUrl;
                        return channel;
                    }).ToList();
                });

                var channelListArray = await Task.WhenAll(tasks).ConfigureAwait(false);
                // An empty URL list gives an empty array and also lands here, so no URLs yields
                // null instead of an empty sequence.
                if(!channelListArray.Any() || !channelListArray.All(x => x != null))
                    throw new ApplicationException("One or more channel lists are null");

                // Merging starts from the first list. Each later list is joined on channel ID, and
                // the selector keeps the later list's channel (b) when both lists have that ID. It
                // falls back to a when only the earlier list has it. With lists [x1, y1] and [y2,
                // z2], the result holds x1, y2 and z2.
                var mergedChannelsList = channelListArray.First();
                foreach (var newChannelList in channelListArray.Skip(1))
                {
                    mergedChannelsList =
                        mergedChannelsList.FullOuterJoin
                        (newChannelList,
                        m => m.ID,
                        l => l.ID,
                        (a, b) => b ?? a).ToList();
                }

                // The filter returns a deferred Where sequence over the merged list. It is
                // re-evaluated on every enumeration, but it always yields the same ChannelEx
                // instances.
                return await filterChannelsAsync(mergedChannelsList).ConfigureAwait(false);
            }
            catch (ApplicationException e)
            {
                // Only ApplicationException is caught here. Failures from the config service, the
                // clients or the join propagate to the caller.
                Logger.Log("WARNING: ChannelRequester.getChannels: " + e.Message);
            }
            return null;
        }

        public async Task<IEnumerable<ChannelEx>> GetChannelsAndLoginInfoAsync(string accountEmail = null)
        {
            // The continuation resumes on the captured context, so channel objects that bindings
            // may observe are changed on the caller's thread.
            var channels = await GetChannelsAsync().ConfigureAwait(true);
            if (channels != null)
            {
                foreach (var channel in channels)
                {
                    // Applies saved login info first, then the account email as a fallback
                    // username. The email is not persisted here.
                    LoadStoredChannelLoginInfo(channel, accountEmail);
                }
                // Kept as a materialized snapshot for GetChangedChannelsSettings. The channel
                // objects are the same ones returned to the caller.
                lastLoadedChannels = channels.ToList();
            }

            return channels;
        }

        public async Task<IEnumerable<ChannelEx>> GetChannelsAndLoginInfoAndOptionalSettingsAsync(string accountEmail = null)
        {
            // Login info must be loaded before the optional settings, because the settings are
            // read per channel ID from the same user store.
            var channels = await GetChannelsAndLoginInfoAsync(accountEmail).ConfigureAwait(true);

            if (channels != null)
            {
                foreach (var channel in channels)
                {
                    // Only channels whose settings metadata names values get SettingsInfo entries,
                    // and blank names are skipped.
                    var optionalSettings = channel.SettingsMetadata?.NamesOfValues;
                    if (optionalSettings != null)
                    {
                        foreach (var settingName in optionalSettings)
                        {
                            if (!string.IsNullOrWhiteSpace(settingName))
                            {
                                var settingValue = userStoreService.GetOptionalSetting(channel.ID, settingName);
                                // Missing or blank stored values become an empty string, and other
                                // values are trimmed, so "  abc " is stored as "abc".
                                if (string.IsNullOrWhiteSpace(settingValue))
                                    settingValue = string.Empty;
                                else
                                    settingValue = settingValue.Trim();

                                channel.SettingsInfo.Add(new ExtendedOptionalSetting(settingName, settingValue));
                            }
                        }

                        // Marks the final entry so the UI can tell where the list ends. If no
                        // names passed the blank check, nothing is marked.
                        var lastOptSetting = channel.SettingsInfo.LastOrDefault();
                        if (lastOptSetting != null)
                            lastOptSetting.IsLast = true;
                    }
                }
            }

            return channels;
        }

        private async Task<IEnumerable<ChannelEx>> filterChannelsAsync(IEnumerable<ChannelEx> channels)
        {
            // Skips the platform checks for null or empty input and passes that input back
            // unchanged.
            if (channels != null && channels.Any())
            {
                if (await FilterYouTubeAsync().ConfigureAwait(false))
                    channels = channels.Where(c => c.ID != YouTubeProviderID);

                if (await FilterAppleTVAsync().ConfigureAwait(false))
                    channels = channels.Where(c => c.ID != AppleTVProviderID);
            }

            return channels;
        }

        public async Task<bool> FilterYouTubeAsync()
        {
            // YouTube is hidden only on Android outside the dev environment. It is hidden for any
            // non-AU locale, and for AU locale only in an alpha build. For example, an Android
            // release build with AU locale keeps it.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                return !contentConfigService.IsOnDev && (!contentConfigService.IsLocaleAU || await appVersionService.CheckIsAlphaVersionAsync().ConfigureAwait(false));
            }
            return false;
        }

        public async Task<bool> FilterAppleTVAsync()
        {
            // Apple TV is hidden only on Apple platforms outside the dev environment, and only in
            // an alpha build.
            if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.macOS || DeviceInfo.Platform == DevicePlatform.watchOS || DeviceInfo.Platform == DevicePlatform.tvOS)
            {
                return (!contentConfigService.IsOnDev && await appVersionService.CheckIsAlphaVersionAsync().ConfigureAwait(false));
            }

            return false;
        }

        private void updateLoginInfoOptionalSettings(ChannelEx channel)
        {
            // Only SettingsCollection channels send their settings as one string inside the login
            // info.
            if (channel.CredentialsType == ChannelCredentialsType.SettingsCollection)
            {
                string optionalSettings = null;

                if (channel.SettingsInfo != null)
                {
                    // Builds a query-style string with each name and value percent-escaped. Name
                    // "a b" with value "x&y" becomes "a%20b=x%26y", joined to other pairs with
                    // "&". An empty SettingsInfo gives an empty string, and a null SettingsInfo
                    // leaves the value null.
                    optionalSettings = string.Join("&",
                        channel.SettingsInfo.
                            Select(x => Uri.EscapeDataString(x.Name) + "=" + Uri.EscapeDataString(x.Value)));
                }

                if (channel.LoginInfo != null)
                {
                    channel.LoginInfo.SettingsOptional = optionalSettings;
                }
            }
        }

        private void updateAndSaveLoginInfoForResponse(ChannelEx channel, ContentBrowseWithCredentialsResponseEx result)
        {
            // Saves only when the response carries a cached state. Callers reach this only in
            // Credentials mode, which GetChannelRootBrowseMode returns only when LoginInfo is
            // non-null.
            string cachedState = result?.CredentialsCachedState;
            if(cachedState != null)
            {
                channel.LoginInfo.CachedState = cachedState;
                userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);
            }
        }

        public ChannelRootBrowseMode GetChannelRootBrowseMode(ChannelEx channel)
        {
            // The web-view mode is checked first. Required decides the result on its own. Optional
            // returns Credentials only when a cached state exists; otherwise, like None and
            // unknown modes, it falls through to the credential-type rules.
            var webvMode = channel.LoginMetadata;
            if (webvMode != null)
            {
                switch(webvMode.WebViewMode)
                {
                    case ChannelLoginWebViewMode.None:
                    default:
                        break;

                    case ChannelLoginWebViewMode.Optional:
                        // In every branch below, Credentials is returned only when LoginInfo is
                        // non-null, which callers rely on when they use it without a null check.
                        var cState = channel.LoginInfo?.CachedState;
                        if(cState != null)
                            return ChannelRootBrowseMode.Credentials;
                        break;

                    case ChannelLoginWebViewMode.Required:
                        cState = channel.LoginInfo?.CachedState;

                        if (cState == null)
                            return ChannelRootBrowseMode.None;

                        return ChannelRootBrowseMode.Credentials;
                }
            }

            switch (channel.CredentialsType)
            {
                case ChannelCredentialsType.Anonymous:
                    return ChannelRootBrowseMode.Anonymous;

                // Optional credentials fall back to anonymous browsing when the username or the
                // password is empty.
                case ChannelCredentialsType.UsernamePasswordOptional:
                case ChannelCredentialsType.UsernamePasswordServiceProviderOptional:
                    var username = channel.LoginInfo?.Username;
                    var password = channel.LoginInfo?.Password;

                    if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                        return ChannelRootBrowseMode.Anonymous;

                    return ChannelRootBrowseMode.Credentials;

                // Required credentials with an empty username or password give None, and the
                // browse calls then return null.
                case ChannelCredentialsType.UsernamePassword:
                case ChannelCredentialsType.UsernamePasswordServiceProvider:
                case ChannelCredentialsType.ServiceProvider:
                case ChannelCredentialsType.UsernamePasswordPin:
                    username = channel.LoginInfo?.Username;
                    password = channel.LoginInfo?.Password;

                    if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                        return ChannelRootBrowseMode.None;

                    return ChannelRootBrowseMode.Credentials;

                case ChannelCredentialsType.ZipCode:
                    var zipCode = channel.LoginInfo?.ZipCode;

                    if (string.IsNullOrEmpty(zipCode))
                        return ChannelRootBrowseMode.None;

                    return ChannelRootBrowseMode.Credentials;

                // Any stored settings object is enough; its contents are not checked here.
                case ChannelCredentialsType.SettingsCollection:
                    var settins = channel.LoginInfo;
                    if (settins == null)
                        return ChannelRootBrowseMode.None;

                    return ChannelRootBrowseMode.Credentials;

                default:
                    return ChannelRootBrowseMode.None;
            }
        }

        /// <summary>
        /// Returns the channel's personal items, or null in None mode. Login exceptions are
        /// reported through the UI thread; other exceptions propagate.
        /// </summary>
        public async Task<IEnumerable<ContentItemEx>> GetPersonalAsync(ChannelEx channel)
        {
            try
            {
                var channelBrowseOption = GetChannelRootBrowseMode(channel);

                if (channelBrowseOption == ChannelRootBrowseMode.Anonymous)
                {
                    return await contentClient.GetPersonalAsync(channel.CDSUrl, channel.ID).ConfigureAwait(false);
                }
                else if(channelBrowseOption == ChannelRootBrowseMode.Credentials)
                {
                    // The settings string must be refreshed before the call, because the client
                    // receives the login info object as it is.
                    updateLoginInfoOptionalSettings(channel);
                    var profileId = channel.LoginInfo?.PreferredProfile?.ID;
                    var loginCredentials = channel.LoginInfo;

                    var resultEx = await contentClient.GetPersonalWithCredentialsAsync(channel.CDSUrl, channel.ID, profileId, loginCredentials, null).ConfigureAwait(false);
                    updateAndSaveLoginInfoForResponse(channel, resultEx);
                    // The cached state is saved before the items are returned, even when the
                    // response holds no items.
                    return resultEx?.ContentItems;
                }
            }
            catch (MediaBrowsingLoginException)
            {
                // Inform card about login failure.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Runs later on the main thread, so the caller gets null before the login info
                    // is marked as needing validation.
                    if (channel.LoginInfo != null)
                    {
                        channel.LoginInfo.ValidationSuccessful = false;
                        channel.LoginInfo.RequiresValidation = true;
                    }
                    MessagingCenter.Send<object>(channel, "ZendaNex.ChannelBrowsingLoginException");
                });
            }
            return null;
        }

        public async Task<ContentBrowseWithCredentialsResponseEx> GetChannelContentAsync(ChannelEx channel, ValueHolder<bool> outIsCancelledManually = null)
        {
            // Anonymous mode wraps the plain children in a response with no cached state.
            // Credentials mode logs in and saves any returned state. None returns null without
            // calling the client.
            var channelBrowseOption = GetChannelRootBrowseMode(channel);
            
            switch(channelBrowseOption)
            {
                case ChannelRootBrowseMode.Anonymous:
                    var result = new ContentBrowseWithCredentialsResponseEx();
                    result.ContentItems = await contentClient.GetChildrenAsync(channel.CDSUrl, channel.ID).ConfigureAwait(true);
                    return result;

                case ChannelRootBrowseMode.Credentials:
                    updateLoginInfoOptionalSettings(channel);
                    // outIsCancelledManually is handed to the client, which can report through it
                    // whether the login was cancelled by hand.
                    var resultEx = await contentClient.LoginAndGetChildrenAsync(channel.CDSUrl, channel.ID, channel.LoginInfo, outIsCancelledManually).ConfigureAwait(true);
                    updateAndSaveLoginInfoForResponse(channel, resultEx);
                    return resultEx;

                case ChannelRootBrowseMode.None:
                default:
                    return null;
            }
        }

        public async Task<IEnumerable<ContentItemEx>> GetChannelContentAndValidateAsNeededAsync(ChannelEx channel, CancellationToken? cancellationToken, ValueHolder<bool> outIsCancelledManually = null)
        {
            var response = await GetChannelContentAsync(channel, outIsCancelledManually).ConfigureAwait(true);
            var items = response?.ContentItems;

            // A null or empty result is taken as a sign that the credentials need checking.
            // Content is reloaded only once, and only after a successful validation.
            if (items == null || !items.Any())
            {
                var validation = await ValidateCredentialsAsync(channel, cancellationToken).ConfigureAwait(true);
                if(validation != null && validation.Success)
                {
                    // The retry passes no cancel holder, so only the first attempt reports a
                    // manual cancel.
                    response = await GetChannelContentAsync(channel).ConfigureAwait(true);
                    items = response?.ContentItems;
                }
            }

            return items;
        }

        public async Task<CredentialsValidation> ValidateCredentialsAsync(ChannelEx channel, CancellationToken? cancellationToken)
        {
            // Channels that require the web view return an empty validation object without calling
            // any service, and no stored info is changed.
            if (channel.LoginMetadata?.WebViewMode == ChannelLoginWebViewMode.Required)
            {
                return await Task.FromResult(new CredentialsValidation { }).ConfigureAwait(true); ;
            }

            CredentialsValidation validation;

            // Channels that require a login sequence go through the sequencer with credentials
            // converted from the login info. All other channels validate directly through the
            // settings client.
            if (channel.LoginMetadata?.SequenceMode == ChannelLoginSequenceMode.Required)
            {
                validation = await validationSequencerService.StartAsync(channel.CDSUrl, channel.ID, ChannelLoginInfo.ToCredentials(channel.LoginInfo), cancellationToken).ConfigureAwait(true);
            }
            else
            {
                validation = await settingsClient.ValidateCredentialsAsync(channel.CDSUrl, channel.ID, channel.LoginInfo, null, cancellationToken).ConfigureAwait(true);
            }

            if (validation != null)
            {
                // Failed results that need no verification leave the login info and the store
                // untouched. The validation is still returned so the caller can read it.
                if (validation.Success || validation.RequiresVerification)
                {
                    channel.LoginInfo.ValidationSuccessful = validation.Success;
                    channel.LoginInfo.CachedState = validation.CachedState;
                    channel.LoginInfo.RequiresVerification = validation.RequiresVerification;
                    channel.LoginInfo.RequiresValidation = false;
                    channel.LoginInfo.InteractiveMessage = validation.Message;
                    userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);
                }
            }

            return validation;
        }


        public async Task<IEnumerable<ContentItemEx>> GetFolderContentAsync(ChannelEx channel, IContentItem item)
        {
            try
            {
                // Returns null for a null item, and also in place of a login exception. Items from
                // a search or deep link are reloaded by running their stored name through
                // SearchAsync again.
                if (item == null)
                    return null;
                if (item.IsFromSearch || item.IsDeepLink)
                {
                    var searchResult = await SearchAsync(channel, item.Name, item.IsDeepLink).ConfigureAwait(true);

                    // Keeps the item's ID in step with the search's new ID so later folder loads
                    // use it. A blank ID from the search leaves the old one in place.
                    if(!string.IsNullOrWhiteSpace(searchResult?.ID))
                        item.ID = searchResult.ID;

                    return searchResult?.Results;
                }
                else
                    return await contentClient.GetChildrenAsync(item.CDSUrl, item.ID).ConfigureAwait(true);
            }
            catch (MediaBrowsingLoginException)
            {
                // Inform card about login failure.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (channel.LoginInfo != null)
                    {
                        channel.LoginInfo.ValidationSuccessful = false;
                        channel.LoginInfo.RequiresValidation = true;
                    }
                    MessagingCenter.Send<object>(channel, "ZendaNex.ChannelBrowsingLoginException");
                });
            }

            return null;
        }

        public async Task<IEnumerable<ContentItemEx>> GetFolderContentAndHandleExceptionsAsync(ChannelEx channel, IContentItem item)
        {
            try
            {
                return await GetFolderContentAsync(channel, item).ConfigureAwait(true);
            }
            catch (SessionExpiredException)
            {
                // The folder is loaded again only if a new ID is found by walking the parents. A
                // second SessionExpiredException propagates to the caller.
                if (await RenewItemIDAsync(item).ConfigureAwait(true))
                    return await GetFolderContentAsync(channel, item).ConfigureAwait(true);
            }

            return null;
        }

        #region Search

        public async Task<SearchResultsEx> SearchAsync(ChannelEx channel, string searchTerms, bool isDeepLink)
        {
            // The same terms go to the deep-link call when isDeepLink is set, and to the search
            // call otherwise.
            if (isDeepLink)
                return await contentClient.DeepLinkAsync(channel.CDSUrl, channel.ID, searchTerms).ConfigureAwait(true);
            else
                return await contentClient.SearchAsync(channel.CDSUrl, channel.ID, searchTerms).ConfigureAwait(true);
        }

        public async Task<SearchResultsEx> SearchAndHandleExceptionsAsync(ChannelEx channel, string searchTerms, bool isDeepLink)
        {
            SearchResultsEx searchResult;

            try
            {
                Logger.Log("INFO: ChannelManagerService.SearchAndHandleExceptionsAsync: loading data: " + searchTerms);
                searchResult = await SearchAsync(channel, searchTerms, isDeepLink).ConfigureAwait(true);
            }
            catch (Exception exc) when (exc is SessionExpiredException || exc is MediaBrowsingLoginException)
            {
                Logger.Log("WARNING: ChannelManagerService.SearchAndHandleExceptionsAsync exception: loading channel: " + channel.ID);
                var outValue = new ValueHolder<bool>();
                // Reloading the channel root logs in again and saves any new cached state before
                // the single retry. Exceptions thrown by the retry are not caught by the general
                // handler below and propagate.
                await GetChannelContentAsync(channel, outValue).ConfigureAwait(true);
                searchResult = await SearchAsync(channel, searchTerms, isDeepLink).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                // Any other failure is logged and turned into a null result.
                Logger.Log("WARNNING: ChannelManagerService.SearchAndHandleExceptionsAsync: " + (isDeepLink ? "DeepLink" : "Search") + " exceptioned - " + e);
                searchResult = null;
            }

            return searchResult;
        }

        #endregion

        public async Task<string> GetLinkAsync(string cdsUrl, string id)
        {
            return await contentClient.GetLinkAsync(cdsUrl, id).ConfigureAwait(true);
        }

        public async Task<List<string>> GetSearchSuggestionsAsync(string url, string query)
        {
            // The query is lower-cased with the current culture before it is sent. A null or empty
            // reply becomes null.
            var suggestions = await contentClient.GetSearchSuggestionsAsync(url, query.ToLower(System.Globalization.CultureInfo.CurrentCulture)).ConfigureAwait(false);
            if (suggestions != null && suggestions.Count > 0)
            {
                return normalizeSuggestions(suggestions);
            }
            return null;
        }

        private List<string> normalizeSuggestions(List<string> suggestions)
        {
            // Rewrites each entry in place and returns the same list instance. Each typographic
            // character is replaced by its plain ASCII form, so "rock – roll" becomes "rock -
            // roll".
            for (int i = 0; i < suggestions.Count; i++)
            {
                var suggest = suggestions[i];
                suggest = suggest.Replace('–', '-');        // U+2013 (dec. 8211)  &ndash; or &#8211;         en dash
                suggest = suggest.Replace('—', '-');        // U+2014 (dec. 8212)  &mdash; or &#8212;         em dash
                suggest = suggest.Replace('―', '-');        // U+2015  (dec. 8213) &#8213; or &#8213;         horizontal bar
                suggest = suggest.Replace('‗', '_');        // U+2017  (dec. 8215) &#8215; or &#8215;         double low line
                suggest = suggest.Replace('‘', '\'');        // U+2018 (dec. 8216)  &#8216; or &#8216;         left single quotation mark
                suggest = suggest.Replace('’', '\'');        // U+2019 (dec. 8217)  &#8217; or &#8217;         right single quotation mark
                suggest = suggest.Replace('‚', ',');        // U+201A (dec. 8218)  &#8218; or &#8218;         single low 9 quotation mark
                suggest = suggest.Replace('‛', '\'');        // U+201B (dec. 8219)  &#8219; or &#8219;         high-reversed 9 quotation mark
                suggest = suggest.Replace('“', '"');        // U+201C (dec. 8220)  &ldquo; or &#8220;         left double quotation mark
                suggest = suggest.Replace('”', '"');        // U+201D (dec. 8221)  &rdquo; or &#8221;         right double quotation mark
                suggest = suggest.Replace('„', '"');        // U+201E (dec. 8222)  &#8222; or &#8222;         double low 9 quotation mark
                suggest = suggest.Replace("…", "...");      // U+2026 (dec. 8230)  &#8230;, &hellip;= &#8230; ellipsis  
                suggest = suggest.Replace('′', '\'');       // U+2032 (dec. 8242)  &#8242; or &#8242;         prime
                suggest = suggest.Replace('″', '"');        // U+2033 (dec. 8243)  &#8243; or &#8243;         double prime
                suggestions[i] = suggest;
            }

            return suggestions;
        }

        public async Task<ContentItemEx> GetDetailsAsync(string cdsUrl, string id)
        {
            return await contentClient.GetDetailsAsync(cdsUrl, id).ConfigureAwait(true);
        }

        /// <summary>
        /// A null result, as well as an expired session, triggers one ID renewal and retry. Other
        /// exceptions, and any exception from the retry inside the catch, propagate.
        /// </summary>
        public async Task<ContentItemEx> GetDetailsAndHandleExceptionsAsync(ContentItemEx item)
        {
            ContentItemEx details = null;

            try
            {
                details = await GetDetailsAsync(item.CDSUrl, item.ID).ConfigureAwait(true);
                if (details == null && await RenewItemIDAsync(item).ConfigureAwait(true))
                {
                    details = await GetDetailsAsync(item.CDSUrl, item.ID).ConfigureAwait(true);
                }
            }
            catch (SessionExpiredException)
            {
                if (await RenewItemIDAsync(item).ConfigureAwait(true))
                {
                    details = await GetDetailsAsync(item.CDSUrl, item.ID).ConfigureAwait(true);
                }
            }

            return details;
        }

        public async Task<bool> RenewItemIDAsync(IContentItem item)
        {
            // Items that are not ContentItemEx become null here, so getNewItemIDAsync returns null
            // and the method returns false without changing anything.
            var cie = item as ContentItemEx;
            var id = await getNewItemIDAsync(cie).ConfigureAwait(true);

            if (!string.IsNullOrEmpty(id))
            {
                cie.ID = id;
                return true;
            }

            return false;
        }

        private void markChildrenExpired(ContentItemEx item)
        {
            // Depth-first over the subtree. Children that are not ContentItemEx are skipped, and
            // so are their descendants.
            if (item.Children == null)
                return;

            foreach (var child in item.Children)
            {
                if (child is ContentItemEx)
                {
                    var childEx = child as ContentItemEx;
                    childEx.Expired = true;
                    markChildrenExpired(childEx);
                }
            }
        }

        /// <summary>
        /// Finds a stale item's new ID by reloading each level of its parent chain and matching
        /// items by name, from the channel root down to the leaf. IDs of already loaded children
        /// are updated along the way. It returns null when any level fails to load or a name is not
        /// found.
        /// </summary>
        private async Task<string> getNewItemIDAsync(ContentItemEx contentItemEx)
        {
            if (contentItemEx == null)
                return null;

            // The whole loaded subtree is marked expired before the walk, whether or not a new ID
            // is found.
            markChildrenExpired(contentItemEx);

            var leafName = contentItemEx.Name; // new <search terms | deeplink url | thumbnail name | card details id>
            var parents = contentItemEx.GetParents();

            if (parents == null || !parents.Any() || string.IsNullOrEmpty(leafName))
                return null;

            var channel = contentItemEx.Channel;
            if (channel == null)
                return null;

            // For these root channels the walk uses the channel of the first ContentItemEx parent,
            // if one exists.
            if (channel.IsDorlevikRoot)
            {
                var item = parents.Where(p => p is ContentItemEx).FirstOrDefault();
                if (item != null)
                    channel = (item as ContentItemEx).Channel;
            }

            // The first pass loads the channel root. Later passes load the current parent as a
            // folder, because the ID only stays equal to channel.ID on the first pass.
            string currentParentId = channel.ID;
            while (parents.Count > 0)
            {
                var currentParent = parents[0];
                parents.RemoveAt(0);

                // The name looked up in this level's results is the next parent's name, or the
                // leaf's name on the last pass. With parents [Root, FolderA] and leaf "Clip", pass
                // one loads Root and finds "FolderA", and pass two loads FolderA and returns the
                // ID of "Clip".
                var parentName = leafName;
                if (parents.Count > 0)
                    parentName = parents[0].Name;

                IEnumerable<IContentItem> items = null;

                try
                {
                    if (currentParentId == channel.ID)
                    {
                        if (contentItemEx.IsDorlevikItem)
                        {
                            // The result of this call is discarded; only the personal items that
                            // follow are used as the root's children.
                            await contentClient.GetPersonalizedCategoriesAsync(restSettingsService.GBLRestUrl).ConfigureAwait(true);
                            items = await GetPersonalAsync(channel).ConfigureAwait(false);
                        }
                        else
                        {
                            var outIsCancelledManually = new ValueHolder<bool>();
                            var resultEx = await GetChannelContentAsync(channel, outIsCancelledManually).ConfigureAwait(true);
                            items = resultEx?.ContentItems;
                        }
                    }
                    else
                    {
                        // The folder is fetched with currentParent's own ID, which the rename loop
                        // of the previous pass refreshed when that parent was among its children.
                        items = await GetFolderContentAsync(channel, currentParent).ConfigureAwait(true);
                    }
                }
                catch
                {
                }

                // Load errors are swallowed above, so failures and empty levels both end the walk
                // with null.
                if (items == null || !items.Any())
                {
                    return null;
                }

                // Update Ids for previously loaded content.
                foreach (var oldItem in currentParent.Children)
                {
                    // Matched by name, and the first match wins when names repeat. Children with
                    // no match keep their old ID.
                    var newItem = items.FirstOrDefault(i => i.Name == oldItem.Name);

                    if (newItem != null)
                    {
                        oldItem.ID = newItem.ID;

                        if (!oldItem.IsChannel && !oldItem.IsRoot && oldItem is ContentItemEx)
                        {
                            // The thumbnail refresh and the expiry marking of folder subtrees are
                            // queued to the main thread and not awaited.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                (oldItem as ContentItemEx).RaiseThumbnailsChanged();
                                if (oldItem.IsFolder && oldItem.Children != null)
                                    markChildrenExpired(oldItem as ContentItemEx);
                            });
                        }
                    }
                }

                var item = items.FirstOrDefault(i => i.Name == parentName);

                if (parents.Count == 0) // We are done.
                    return item != null ? item.ID : null;

                // We are here when parents.Count > 0, so parents[0] is for the next iteration.
                if (item != null)
                {
                    currentParentId = item.ID;
                }
                else if(parents[0].IsFromSearch || parents[0].IsDeepLink) // Keep using Id of search, so we don't lose children.
                {
                    currentParentId = parents[0].ID;
                }
                else
                    return null;

                items = null;
            }

            return null;
        }

        public void LoadStoredChannelLoginInfo(ChannelEx channel, string accountEmail)
        {
            if (channel == null)
                return;

            // Stored info replaces whatever login info the channel already had. A channel with
            // nothing stored keeps its current value.
            var savedLoginInfo = userStoreService.GetChannelLoginInfo(channel.ID);

            if (savedLoginInfo != null)
            {
                Logger.Log("INFO: ChannelManager.LoadStoredChannelLoginInfo: " + channel.ID + " loaded");
                channel.LoginInfo = savedLoginInfo;
            }

            if (!string.IsNullOrEmpty(accountEmail))
            {
                // This is not stored. We don't know.
                if (channel.CredentialsType != ChannelCredentialsType.Anonymous && channel.CredentialsType != ChannelCredentialsType.SettingsCollection)
                {
                    if (channel.LoginInfo == null)
                        channel.LoginInfo = new ChannelLoginInfo();

                    if (string.IsNullOrEmpty(channel.LoginInfo.Username))
                    {
                        channel.LoginInfo.Username = accountEmail;
                    }
                }
            }
        }

        public async Task LoadChannelCableProvidersAsNeededAsync(ChannelEx channel)
        {
            // Only the two service-provider credential types have cable provider lists.
            if (channel == null || (channel.CredentialsType != ChannelCredentialsType.UsernamePasswordServiceProvider &&
                                    channel.CredentialsType != ChannelCredentialsType.UsernamePasswordServiceProviderOptional))
            {
                return;
            }

            var loginInfo = channel.LoginInfo;

            var ccodes = loginInfo?.CableProviders;
            // When providers are already loaded, only the selected index is restored from the
            // stored provider code. With providers [A, B, C] and code "B", the index becomes 1,
            // and an unknown code leaves the index unchanged.
            if (ccodes != null && ccodes.Any())
            {
                if (!string.IsNullOrEmpty(loginInfo.ProviderCode))
                {
                    ProviderCode pCode = ccodes.FirstOrDefault(c => c.Code == loginInfo.ProviderCode);
                    if (pCode != null)
                        loginInfo.SelectedCableProviderIndex = ccodes.IndexOf(pCode);
                }
            }
            else
            {
                try
                {
                    var cableProviders = await settingsClient.GetCableProvidersAsync(channel.CDSUrl, channel.ID).ConfigureAwait(true);

                    if (cableProviders == null || !cableProviders.Any())
                    {
                        Logger.Log("WARNING: ChannelManager.LoadChannelCableProvidersAsNeededAsync: There are no available cable providers");
                        return;
                    }

                    if (channel.LoginInfo == null)
                        channel.LoginInfo = new ChannelLoginInfo();

                    // The provider list is stored even when no provider code is set, so the picker
                    // can still show the choices.
                    channel.LoginInfo.CableProviders = new System.Collections.ObjectModel.ObservableCollection<ProviderCode>(cableProviders);

                    if (string.IsNullOrEmpty(channel.LoginInfo.ProviderCode))
                    {
                        Logger.Log("WARNING: ChannelManager.LoadChannelCableProvidersAsNeededAsync: The provider code is null/empty");
                        return;
                    }

                    ProviderCode pCode = cableProviders.FirstOrDefault(c => c.Code == channel.LoginInfo.ProviderCode);
                    if (pCode != null)
                        channel.LoginInfo.SelectedCableProviderIndex = channel.LoginInfo.CableProviders.IndexOf(pCode);

                }
                catch (Exception exc)
                {
                    // Every failure while fetching providers is logged and swallowed, leaving the
                    // login info as it was at that point.
                    Logger.Log("ERROR: ChannelManager.LoadChannelCableProvidersAsNeededAsync: " + exc);
                }
            }
        }

        public List<ChannelEx> GetChangedChannelsSettings()
        {
            if (lastLoadedChannels == null)
                return null;

            // Works on a copy of the last loaded list. Channels with no login info, and channels
            // the state manager reports as broken, are never included.
            var list1 = lastLoadedChannels.ToList();
            var list2 = new List<ChannelEx>();

            foreach (var channel1 in list1)
            {
                if (channel1.LoginInfo != null)
                {
                    var channel2 = userStoreService.GetChannelLoginInfo(channel1.ID);
                    if (channel2 == null)
                        channel2 = new ChannelLoginInfo();

                    if(!ChannelStateManager.IsBrokenChannel(channel1))
                    {
                        // A channel is reported once if its validation flag or its preferred
                        // profile ID differs from the stored copy. It returns null before any
                        // channels have been loaded.
                        if (channel1.LoginInfo.ValidationSuccessful != channel2.ValidationSuccessful)
                        {
                            list2.Add(channel1);
                        }
                        else if (channel1.LoginInfo.PreferredProfile?.ID != channel2.PreferredProfile?.ID)
                        {
                            list2.Add(channel1);
                        }
                    }
                }
            }

            return list2;
        }
    }
}
