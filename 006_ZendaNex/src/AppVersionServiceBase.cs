/*
 * Decides whether the running build counts as alpha, meaning newer than the store's published
 * version, and keeps that three-state flag in memory and in userStoreService. The constructor
 * seeds the flag. Android is always alpha, and so is a restricted mode that is stored or matched
 * by email. A cached false is reused while the version string is unchanged; otherwise the flag
 * starts as null. CheckIsAlphaVersionAsync then resolves a null flag by comparing CurrentVersion
 * with getStoreVersionAsync, both supplied by subclasses. Every write goes through the
 * IsAlphaVersion setter, which broadcasts the value and, off Android, switches in-app message auto
 * display.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    public abstract class AppVersionServiceBase<T> : IAppVersionService, IDisposable
    {
        protected const int RequestTimeout = 15000;

        private readonly ILogger logger;
        /// <summary>
        /// Serializes CheckIsAlphaVersionAsync so only one store lookup runs at a time and
        /// concurrent callers see its stored result.
        /// </summary>
        private SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private readonly IReachabilityHelper reachabilityHelperService;
        private readonly IIterablePlatformSDK iterableSDKService;
        private readonly IRestSettingsService restSettingsService;
        private readonly IUserStoreService userStoreService;
        private readonly string[] restrictedModeEmailSuffixes = new string[] { "@vendor.example", "@partner.example" };
        private readonly string[] restrictedModeEmailPrefixes = new string[] { "aplrvw@", "playstore@" };

        /// <summary>
        /// Records that this instance turned auto display off, so enabling only undoes a disable it
        /// made itself.
        /// </summary>
        private volatile bool disableInAppMessageAutoDisplaySet = false;

        /// <summary>
        /// Null means not yet determined; CheckIsAlphaVersionAsync treats null as the cue to query
        /// the store.
        /// </summary>
        private bool? isAlphaVersion = null;
        private bool isRestrictedMode;

        public AppVersionServiceBase(ILogger<T> logger,
                                     IReachabilityHelper reachabilityHelperService,
                                     IIterablePlatformSDK iterableSDKService,
                                     IRestSettingsService restSettingsService,
                                     IUserStoreService userStoreService)
        {
            this.logger = logger;
            this.reachabilityHelperService = reachabilityHelperService;
            this.iterableSDKService = iterableSDKService;
            this.restSettingsService = restSettingsService;
            this.userStoreService = userStoreService;

            // Android returns early as alpha, so isRestrictedMode stays false and the version
            // cache is neither read nor updated there.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                logger.LogInformation("AppVersionServiceBase: Set AVersion(DPA) to true");
                IsAlphaVersion = true;
                return;
            }

            logger.LogInformation("AppVersionServiceBase: Set AVersion(RM) to true");
            // Restricted mode persisted by an earlier SetRestrictedMode call makes the build alpha
            // for good.
            isRestrictedMode = userStoreService.GetIsRestrictedMode();
            if (isRestrictedMode)
            {
                logger.LogInformation("AppVersionServiceBase: Set AVersion(RM) to true");
                IsAlphaVersion = true;
                return;
            }

            var userAccount = userStoreService.GetUserAccount();
            // Only the stored account email can match here since no partner is passed; on a match
            // SetRestrictedMode has already set the flag.
            if (ConfigureRestrictedMode(userAccount?.Email, null))
            {
                return;
            }

            var currentVersion = CurrentVersion;
            if (string.IsNullOrWhiteSpace(currentVersion))
            {
                logger.LogWarning("AppVersionServiceBase: currentVersion is null/empty");
            }
            else
            {
                var cachedVersion = userStoreService.GetCachedAppVersion();
                // A changed version string invalidates the stored result so the new build is
                // checked against the store again.
                if (currentVersion != cachedVersion)
                {
                    logger.LogInformation("AppVersionServiceBase: currentVersion != cachedVersion");
                    userStoreService.SetCachedAppVersion(currentVersion);
                    userStoreService.SetIsAlphaVersion(null);
                }
                else
                {
                    var cachedAVersion = userStoreService.GetIsAlphaVersion();
                    // Only a cached false is trusted; a cached true or null falls through to null
                    // so the store is queried again.
                    if (cachedAVersion != null && cachedAVersion == false)
                    {
                        logger.LogInformation("AppVersionServiceBase: Set AVersion(CAV) to false");
                        IsAlphaVersion = false;
                        return;
                    }
                }
            }

            // Also runs the setter, so off Android auto display is disabled until a check proves
            // the build is not alpha.
            IsAlphaVersion = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                semaphore.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract string CurrentVersion { get; }

        protected bool? IsAlphaVersion
        {
            get => isAlphaVersion;
            private set
            {
                if (DeviceInfo.Platform != DevicePlatform.Android)
                {
                    // Auto display is enabled only for a confirmed false; true and null both
                    // disable it.
                    setIterableInAppMessageAutoDisplay(value != null && value == false);
                }

                isAlphaVersion = value;
                // Subscribers receive the new value, which may be null.
                MessagingCenter.Send<object, bool?>(this, "ZendaNex.IsAlphaVersionChanged", value);
            }
        }

        public async Task<bool> CheckIsAlphaVersionAsync()
        {
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                var isAlpha = IsAlphaVersion;
                if (isAlpha == null)
                {
                    try
                    {
                        var currentVersionString = CurrentVersion;
                        if (string.IsNullOrWhiteSpace(currentVersionString))
                        {
                            throw new ApplicationException($"Version name is not available");
                        }
                        if (!Version.TryParse(currentVersionString, out var currentVersion))
                        {
                            throw new ApplicationException($"Unable to parse current version (versionName = '{currentVersionString}')");
                        }

                        logger.LogInformation("Check: Current version = '{CurrentVersion}'", currentVersion);

                        // Awaited while the semaphore is held, so other callers wait for this
                        // lookup.
                        var storeVersion = await getStoreVersionAsync().ConfigureAwait(false);
                        if (storeVersion == null)
                        {
                            throw new ApplicationException($"Unable to determine store version");
                        }

                        /* alpha if the current version is newer than the store version */
                        isAlpha = new Version(currentVersion.Major, currentVersion.Minor, currentVersion.Build) > new Version(storeVersion.Major, storeVersion.Minor, storeVersion.Build);

                        logger.LogInformation("Check: Store version = '{StoreVersion}'", storeVersion);

                        userStoreService.SetIsAlphaVersion(isAlpha);
                        IsAlphaVersion = isAlpha;
                    }
                    catch (Exception ex)
                    {
                        logger.LogWarning("Check: {ExceptionMessage}", ex.Message);
                        if (reachabilityHelperService.InternetConnectionStatus == NetworkStatus.NotReachable)
                        {
                            logger.LogWarning($"Check: Internet connection status is 'NotReachable'");
                        }
                        // Any failure counts as alpha but is not stored, so IsAlphaVersion stays
                        // null and the next call retries; the reachability test only adds a log
                        // line.
                        isAlpha = true;
                    }
                }

                return isAlpha.Value;
            }
            finally
            {
                semaphore.Release();
            }
        }

        public async Task<bool> CheckIsAlphaVersionWithNoSubscriptionsAsync()
        {
            // True only for an alpha build that is not on the dev domain prefix and runs on
            // Android; the check is awaited first, so it may still query the store.
            return await CheckIsAlphaVersionAsync().ConfigureAwait(false) && !restSettingsService.IsOnDevDomainPrefix && DeviceInfo.Platform == DevicePlatform.Android;
        }

        protected abstract Task<Version> getStoreVersionAsync();

        private void setIterableInAppMessageAutoDisplay(bool enabled)
        {
            if (!enabled)
            {
                // Disabling happens once per instance and is skipped entirely on the dev domain
                // prefix.
                if (!disableInAppMessageAutoDisplaySet && !restSettingsService.IsOnDevDomainPrefix)
                {
                    logger.LogInformation($"SetIAMs: Disabling IAMs");
                    iterableSDKService.SetInAppMessageAutoDisplay(false);
                    disableInAppMessageAutoDisplaySet = true;
                }
            }
            else
            {
                if (disableInAppMessageAutoDisplaySet)
                {
                    logger.LogInformation($"SetIAMs: Enabling IAMs");
                    iterableSDKService.SetInAppMessageAutoDisplay(true);
                    disableInAppMessageAutoDisplaySet = false;
                }
            }
        }

        public bool ConfigureRestrictedMode(string email, Partner partner)
        {
            // Once set, restricted mode short-circuits every later call with true.
            if (isRestrictedMode)
            {
                return true;
            }

            if (partner?.IsRestricted == true)
            {
                SetRestrictedMode();
                return true;
            }

            if (!String.IsNullOrEmpty(email))
            {
                foreach (var suffix in restrictedModeEmailSuffixes)
                {
                    // An email matches only when it ends with one of the suffixes and also starts
                    // with one of the prefixes, both compared case-insensitively.
                    if (email.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var prefix in restrictedModeEmailPrefixes)
                        {
                            if (email.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                            {
                                SetRestrictedMode();
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        public void SetRestrictedMode()
        {
            // Persists the mode first so later constructions return alpha from the stored flag;
            // nothing shown here clears it.
            if (!isRestrictedMode)
            {
                logger.LogInformation("Set: Set AVersion(SRM) to true");
                userStoreService.SetIsRestrictedMode(true);
                isRestrictedMode = true;
                IsAlphaVersion = true;
            }
        }
    }
}
