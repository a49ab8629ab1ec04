/*
 * Base for platform helpers that decide whether the running build is an alpha version. The
 * constructor seeds IsAlphaVersion from values cached in UserStoreService, and subclasses supply
 * CurrentVersion and the async CheckIsAlphaVersion.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public abstract class AbstractAlphaVersionHelper : IDisposable
    {
        protected const int RequestTimeout = 15000;
        protected abstract string CurrentVersion { get; }

        public abstract Task<bool> CheckIsAlphaVersion();

        protected bool? IsAlphaVersion { get; set; }

        public AbstractAlphaVersionHelper()
        {
            Logger.Log("INFO: AbstractAlphaVersionHelper");
            // Android TV is never treated as alpha, and the cached values are left untouched.
            if (DeviceInfoService.Instance.IsAndroidTV)
            {
                IsAlphaVersion = false;
                return;
            }

            var currentVersion = CurrentVersion;
            // With no version to compare against, IsAlphaVersion stays null.
            if (string.IsNullOrWhiteSpace(currentVersion))
            {
                Logger.Log("WARNING: AbstractAlphaVersionHelper: currentVersion is null/empty");
                return;
            }

            var cachedVersion = UserStoreService.GetCachedAppVersion();
            // On a new version or a first run, the version is recorded and the cached alpha flag
            // is reset to null, so a result stored for an earlier build is not reused.
            if (currentVersion != cachedVersion)
            {
                Logger.Log("INFO: AbstractAlphaVersionHelper: currentVersion is different than the cached one");
                UserStoreService.SetCachedAppVersion(currentVersion);
                UserStoreService.SetIsAlphaVersion(null);
                return;
            }

            var cachedAlpha = UserStoreService.GetIsAlphaVersion();
            // Only a cached false is taken over; a cached true or null leaves IsAlphaVersion null.
            if (cachedAlpha.HasValue && cachedAlpha == false)
            {
                Logger.Log("INFO: AbstractAlphaVersionHelper: Set aVersion to false");
                IsAlphaVersion = false;
            }
        }

        /// <summary>
        /// Empty hook that subclasses override to release their resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
