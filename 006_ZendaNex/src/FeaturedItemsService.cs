/*
 * Builds the featured-content list: it fetches featured items from every configured CDS URL
 * concurrently, tags each item with its source URL, merges the lists by ID, and drops items whose
 * provider is filtered out or is not among the caller's available channels.
 * GetFeaturedItemsWithExtrasAsync then prepends promotional cards for enabling notifications and
 * for the recorder trial. Failures raised as ApplicationException are logged as warnings and
 * become a null result, so callers must handle null as well as an empty list.
 */
namespace ZendaNex
{
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;
    using ZendaNex.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class FeaturedItemsService : IFeaturedItemsService
    {
        private readonly ILogger logger;
        private readonly IOptions<OBEOptions> obeOptions;
        private readonly IContentConfigService contentConfigService;
        private readonly IChannelManagerService channelManagerService;
        private readonly IRemoteNotifications remoteNotificationsService;
        private readonly IAccountService accountService;
        private readonly IAppVersionService appVersionService;
        private readonly IContentClient contentClient;

        public FeaturedItemsService(
            ILogger<FeaturedItemsService> logger,
            IOptions<OBEOptions> obeOptions,
            IContentConfigService contentConfigService,
            IChannelManagerService channelManagerService,
            IRemoteNotifications remoteNotificationsService,
            IAccountService accountService,
            IAppVersionService appVersionService,
            IContentClient contentClient)
        {
            this.logger = logger;
            this.obeOptions = obeOptions;
            this.contentConfigService = contentConfigService;
            this.channelManagerService = channelManagerService;
            this.remoteNotificationsService = remoteNotificationsService;
            this.accountService = accountService;
            this.appVersionService = appVersionService;
            this.contentClient = contentClient;
        }

        public async Task<List<FeaturedContentItemEx>> GetFeaturedItemsAsync(IEnumerable<Channel> availableChannels)
        {
            try
            {
                // Each URL becomes a fetch task that starts when WhenAll enumerates the sequence,
                // so the requests run concurrently.
                var featuredTasks = (await contentConfigService.GetCDSUrlsAsync().ConfigureAwait(false)).Select(async cdsUrl =>
                {
                    var feature = await contentClient.GetFeaturedContentAsync(cdsUrl).ConfigureAwait(false);
                    if (feature == null)
                    {
                        return null;
                    }

                    return feature.Select(f =>
                    {
                        // Stamping the source URL on each item keeps track of which CDS it came
                        // from after the lists are merged.
                        f.SetCDSUrl(cdsUrl);
                        return f;
                    }).ToList();
                });
                var featuredLists = await Task.WhenAll(featuredTasks).ConfigureAwait(false);

                // Ensure we have at least one element in the list and that all list results were not null
                if (!featuredLists.Any() || !featuredLists.All(x => x != null))
                {
                    // Zero configured URLs, or any fetch returning null, fails the whole call; the
                    // catch below logs it and the method returns null rather than a partial list.
                    throw new ApplicationException("One or more featured lists are null");
                }

                // Combine all Featured results into one list deferring to the last instance in the case of duplicates
                var combinedFeatured = featuredLists.First();
                // Example: lists [A1, B1] and [B2, C2] merge into A1, B2 and C2, since the
                // selector keeps the later list's item whenever an ID appears in both.
                foreach (var featured in featuredLists.Skip(1))
                {
                    combinedFeatured = combinedFeatured.FullOuterJoin(featured, m => m.ID, l => l.ID, (a, b) => b ?? a).ToList();
                }

                var returnValue = await filterFeaturedAsync(combinedFeatured, availableChannels).ConfigureAwait(false);
                return returnValue;
            }
            catch (ApplicationException ae)
            {
                // Only ApplicationException is caught here; any other exception, such as one
                // thrown by a fetch, reaches the caller.
                logger.LogWarning(ae, "GetFeaturedItemsAsync:");
            }

            return null;
        }

        public async Task<List<FeaturedContentItemEx>> GetFeaturedItemsWithExtrasAsync(IEnumerable<Channel> availableChannels)
        {
            logger.LogInformation("GetFeaturedItemsWithExtrasAsync: Loading featured items");
            try
            {
                // True only for a signed-in user with no subscription whose account uses trials; a
                // null UserInfo gives false because null == true is false.
                var userLicenseStatus = accountService.SignedIn && accountService.UserInfo?.Subscription == null && accountService.UserInfo?.UsesTrials == true;
                var featured = await GetFeaturedItemsAsync(availableChannels).ConfigureAwait(true);
                if (featured == null)
                {
                    // GetFeaturedItemsAsync has already caught its own failure and returned null;
                    // throwing here routes that into this method's warning and null return.
                    throw new ApplicationException("Featured item list is null");
                }

                var extras = await getExtrasAsync(userLicenseStatus).ConfigureAwait(true);
                // Inserting each extra at index 0 reverses their order: extras [Notification,
                // Trial] end up as Trial, Notification, followed by the featured items.
                foreach (var extra in extras)
                {
                    featured.Insert(0, extra);
                }

                logger.LogInformation("GetFeaturedItemsWithExtrasAsync: Featured items loaded: Count={Count}", featured.Count);
                return featured;
            }
            catch (ApplicationException ae)
            {
                logger.LogWarning(ae, "GetFeaturedItemsWithExtrasAsync:");
            }

            return null;
        }

        private async Task<List<FeaturedContentItemEx>> getExtrasAsync(bool accountIsInTrial)
        {
            var extras = new List<FeaturedContentItemEx>();

            // Check Remote Notifications
            var canRegisterForNotifications = remoteNotificationsService.CanRegisterForNotifications();
            var isRegisteredForNotifications = remoteNotificationsService.IsRegisteredForNotifications();
            // The notification card appears only when registration is possible but has not yet
            // happened.
            if (canRegisterForNotifications && !isRegisteredForNotifications)
            {
                extras.Add(new FeaturedContentItemEx { ExType = FeaturedContentItemExType.FeaturedNotificationMessage });
            }

            // Check Recorder Trial
            var trialSupportOn = obeOptions.Value.UseTrial;
            var trialStatusOn = accountIsInTrial;
            var isOnTrialWithNoSubscriptions = trialSupportOn && trialStatusOn;
            if (isOnTrialWithNoSubscriptions)
            {
                // The alpha-version check runs only when trial support and the account's trial
                // status are both on, and a true answer suppresses the trial card.
                isOnTrialWithNoSubscriptions = !await appVersionService.CheckIsAlphaVersionWithNoSubscriptionsAsync().ConfigureAwait(true);
            }

            if (isOnTrialWithNoSubscriptions)
            {
                extras.Add(new FeaturedContentItemEx { ExType = FeaturedContentItemExType.FeaturedTrial });
            }

            return extras;
        }

        private async Task<List<FeaturedContentItemEx>> filterFeaturedAsync(List<FeaturedContentItemEx> featured, IEnumerable<Channel> availableChannels)
        {
            // A null or empty list is returned unchanged without querying the filter settings.
            if (featured != null && featured.Any())
            {
                IEnumerable<FeaturedContentItemEx> featuredItems = featured;

                bool filterYouTube = await channelManagerService.FilterYouTubeAsync().ConfigureAwait(true);
                if (filterYouTube)
                {
                    // Where is deferred, so the provider IDs are read when ToList below runs.
                    featuredItems = featuredItems.Where(c => c.ProviderID != channelManagerService.YouTubeProviderID);
                }

                bool filterAppleTV = await channelManagerService.FilterAppleTVAsync().ConfigureAwait(true);
                if (filterAppleTV)
                {
                    featuredItems = featuredItems.Where(c => c.ProviderID != channelManagerService.AppleTVProviderID);
                }

                // The inner join keeps only items whose ProviderID equals an available channel's
                // ID; an item is repeated once per channel sharing that ID, and a null
                // availableChannels throws ArgumentNullException.
                featured = featuredItems.Join(availableChannels, x => x.ProviderID, y => y.ID, (x, y) => x).ToList();
            }

            return featured;
        }
    }
}
