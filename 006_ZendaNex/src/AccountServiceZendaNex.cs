/*
 * Specializes the shared account service for this app by reading its account fields out of server
 * responses and storing settings pushed by the server. A signed-in user's consumable purchase info
 * is synchronized through the in-app purchase service before the base status fetch. After a
 * subscription is parsed, its info is synchronized when this device manages it. Failures in the
 * status fetch and in settings updates are logged and swallowed, so callers of those two methods
 * never see them.
 */
namespace ZendaNex
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using Newtonsoft.Json.Linq;
    using ZendaNex.Model;

    public sealed class AccountServiceZendaNex : AccountService
    {
        /// <summary>
        /// Same instance that is handed to the base constructor, kept so this subclass can log its
        /// own errors.
        /// </summary>
        readonly Microsoft.Extensions.Logging.ILogger logger;
        readonly IUserStoreService userStoreService;
        readonly IInAppPurchase inAppPurchase;

        /// <summary>
        /// Forwards every dependency except the in-app purchase service to the base class; that one
        /// is kept only here and is checked for null before each use.
        /// </summary>
        public AccountServiceZendaNex(ILogger<AccountService> logger, IUserStoreService userStoreService, IAppVersionService appVersionService, IAppleSignInService appleSignInService, IReachabilityAndConnectivityService reachabilityAndConnectivityService, IRemoteNotifications remoteNotificationsService, IAnalyticsEventTracker analyticsEventTrackerService, IDeviceInfo deviceInfoService, IMarkService markService, IRestService restService, IRestSettingsService restSettingsService, IInAppPurchase inAppPurchase, INotificationClient notificationClient, ISignupClient signupClient, ILoginClient loginClient, ILogoutClient logoutClient, IDeleteAccountClient deleteAccountClient, IPasswordClient passwordClient, IAccountClient accountClient, ISupportClient supportClient, ITrackClient trackClient) : base(logger, userStoreService, appVersionService, appleSignInService, reachabilityAndConnectivityService, remoteNotificationsService, analyticsEventTrackerService, deviceInfoService, markService, restService, restSettingsService, notificationClient, signupClient, loginClient, logoutClient, deleteAccountClient, passwordClient, accountClient, supportClient, trackClient)
        {
            this.inAppPurchase = inAppPurchase;
            this.logger = logger;
            this.userStoreService = userStoreService;
        }

        #region Public Methods
        public override async Task FetchAccountStatusAsync()
        {
            try
            {
                // Runs before the base fetch, and only for a signed-in user when a purchase
                // service is available.
                if (inAppPurchase != null && SignedIn)
                {
                    await inAppPurchase.SynchronizeConsumableInfoAsync().ConfigureAwait(true);
                }
                await base.FetchAccountStatusAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                // Any error ends here and is only logged, including one thrown by the base fetch,
                // so the returned task never faults.
                logger.LogError(e, "FetchAccountStatusAsync: Exception.");
            }
        }
        #endregion

        #region Overridable Region
        protected override void UpdateUserInfoFromServerResponse(Model.User userInfo, RestRequestResponse response)
        {
            // Top-level Credits is read with Value<int>, while the next two read nested paths with
            // explicit casts that throw when the token is missing, so Account.Credits and
            // Globals.FreeStorageDays must be present in every response.
            userInfo.Credits = response.Data.Value<int>("Credits");
            userInfo.AnytimeCredits = (int)response.Data.SelectToken("Account.Credits");
            userInfo.FreeStorageDays = (int)response.Data.SelectToken("Globals.FreeStorageDays");

            // Optional fields: a missing token leaves Partner and ProductTypes null, sets
            // UsesTrials and UsesSubscriptions to true, and sets PendingEmailVerifyFreeCredits to
            // zero.
            userInfo.Partner = response.Data.SelectToken("Partner")?.ToObject<Partner>();
            userInfo.ProductTypes = response.Data.SelectToken("ProductTypes")?.ToObject<ProductTypes>();
            userInfo.UsesTrials = response.Data.SelectToken("UsesTrials")?.ToObject<bool>() ?? true;
            userInfo.UsesSubscriptions = response.Data.SelectToken("UsesSubscriptions")?.ToObject<bool>() ?? true;
            userInfo.PendingEmailVerifyFreeCredits = response.Data.SelectToken("PendingEmailVerifyFreeCredits")?.ToObject<int>() ?? 0;

            // Without a table from the server, costs fall back to 1 credit for SD and HD and 3 for
            // FHD.
            userInfo.CreditsPerVideoQuality = response.Data.SelectToken("CreditsPerVideoQuality")?.ToObject<CreditsPerVideoQuality>()
                ?? new CreditsPerVideoQuality
                {
                    SD = 1,
                    HD = 1,
                    FHD = 3,
                };
            // Falls back from UsesConsumables to UsesCredits, then to true; for example, a
            // response carrying only UsesCredits false yields false, and one carrying neither
            // yields true.
            userInfo.UsesConsumables = response.Data.SelectToken("UsesConsumables")?.ToObject<bool>() ?? response.Data.SelectToken("UsesCredits")?.ToObject<bool>() ?? true;

            // HasValues is false for an empty object or a JSON null; in that case no subscription
            // is built and the existing Subscription value is left as it was.
            if (response.Data.SelectToken("Subscription").HasValues)
            {
                // Every non-nullable cast here throws if its token is absent, and so does reading
                // Subscription.Product; only the three dates and StartNowPID tolerate a missing
                // value. StorageWarningThreshold and MaxCapacity are read from Globals, not from
                // Subscription.
                userInfo.Subscription = new Subscription()
                {
                    Type = (ProductType)(int)response.Data.SelectToken("Subscription.Product.Type"),
                    Status = (Model.SubscriptionStatus)(int)response.Data.SelectToken("Subscription.Status"),
                    StorageCapacity = (long)response.Data.SelectToken("Subscription.StorageCapacity"),
                    StorageFree = (long)response.Data.SelectToken("Subscription.StorageFree"),
                    Price = (float)response.Data.SelectToken("Subscription.Price"),
                    ProductSubscriptionCredits = (int)response.Data.SelectToken("Subscription.Product.SubscriptionCredits"),
                    Credits = (int)response.Data.SelectToken("Subscription.Credits"),
                    StorageVideos = (int)response.Data.SelectToken("Subscription.StorageVideos"),
                    TerminationDate = (DateTime?)response.Data.SelectToken("Subscription.TerminationDate"),
                    Terminated = (bool)response.Data.SelectToken("Subscription.Terminated"),
                    NextBillDate = (DateTime?)response.Data.SelectToken("Subscription.NextBillDate"),
                    ServiceEndDate = (DateTime?)response.Data.SelectToken("Subscription.ServiceEndDate"),
                    StorageWarningThreshold = (int)response.Data.SelectToken("Globals.CapacityWarn"),
                    MaxCapacity = (int)response.Data.SelectToken("Globals.MaxCapacity"),
                    SubscriptionStorageCapacity = (int)response.Data.SelectToken("Subscription.Product.SubscriptionStorageCapacity"),
                    InTrial = (bool)response.Data.SelectToken("Subscription.InTrial"),
                    StartNowPID = (string)response.Data.SelectToken("Subscription.StartNowPID"),
                    Product = response.Data.SelectToken("Subscription.Product").ToObject<RecorderServiceProduct>()?.ToProduct(),
                    PartnerManaged = (bool)response.Data.SelectToken("Subscription.PartnerManaged"),
                };

                // Checked on the subscription just assigned, so synchronization follows the
                // freshly parsed state, and it is skipped when no purchase service exists.
                if (userInfo.Subscription.IsThisDeviceManaged)
                {
                    inAppPurchase?.SynchronizeSubscriptionInfo();
                }
            }
        }

        /// <summary>
        /// Applies Config values from the server to the user store one at a time; each is written
        /// only when present and non-null, so omitted settings keep their stored values.
        /// </summary>
        public override void UpdateSettingsFromServerResponse(RestRequestResponse res)
        {
            try
            {
                // A response without a Config entry changes nothing.
                var config = res.Data["Config"];
                if (config != null)
                {
                    var videoQuality = config["VideoQuality"]?.ToObject<VideoQuality?>();
                    if (videoQuality.HasValue)
                        userStoreService.SetVideoQuality(videoQuality.Value);
                    var autoDownload = config["AutoDownload"]?.ToObject<bool?>();
                    if (autoDownload.HasValue)
                        userStoreService.SetAutoDownload(autoDownload.Value);
                    var offPeakRes = config["OffPeak"];
                    var offPeak = offPeakRes?.ToObject<OffPeakSettings>();
                    if (offPeak != null)
                        userStoreService.SetOffPeakSettings(offPeak, OffPeakSettingsChangeReason.All);
                }
            }
            catch (Exception e)
            {
                // An error partway leaves the earlier settings already written and skips the later
                // ones, in the order video quality, auto download, off-peak; the error is only
                // logged.
                logger.LogError(e, "UpdateSettingsFromServerResponse: Failed to update app settings.");
            }
        }
        #endregion
    }
}
