/*
 * Decides whether the installed build is newer than the version shown on the Play Store page, and
 * caches the answer in the inherited IsAlphaVersion. The installed versionName is parsed first.
 * The store page is then loaded and parsed with AngleSharp, and the first span whose text parses
 * as a version with major number 1 becomes the store version. A decided result is also passed to
 * UserStoreService. When no result can be decided, the method logs why and reports true without
 * caching, so a later call tries again.
 */
using AngleSharp;
using Android.Content;
using System;
using System.Threading.Tasks;

namespace ZendaNex.Droid
{
    public class AlphaVersionHelper : AbstractAlphaVersionHelper
    {
        /// <summary>
        /// Store details URL built from the package name, or null when the application context is
        /// not available.
        /// </summary>
        protected string AppStoreUrl
        {
            get
            {
                var context = MainApplication.AppContext;
                if (context == null)
                    return null;
                return ("https://play.google.com/store/apps/details?id=" + context.PackageName + "&hl=en");
            }
        }

        /// <summary>
        /// versionName of the installed package; a null anywhere along the chain gives null, which
        /// CheckIsAlphaVersion rejects.
        /// </summary>
        protected override string CurrentVersion
        {
            get { return MainApplication.AppContext?.PackageManager?.GetPackageInfo(MainApplication.AppContext.PackageName, 0)?.VersionName; }
        }

        public override async Task<bool> CheckIsAlphaVersion()
        {
            // Only a decided result is cached; once it is set, later calls return it without
            // loading the store page.
            if (!IsAlphaVersion.HasValue)
            {
                try
                {
                    var versionName = CurrentVersion;
                    if (String.IsNullOrWhiteSpace(versionName))
                        throw new ApplicationException("Version name is not available");

                    Version currentVersion;
                    // Version.TryParse needs two to four numeric parts, so a name such as
                    // "1.4.2-beta" fails here and is logged as an error.
                    if (!Version.TryParse(versionName, out currentVersion))
                        throw new ApplicationException("Unable to parse current version (versionName='" + versionName + "')");
                    Logger.Log("INFO: AbstractAlphaVersionHelper.CheckIsAlphaVersion: Current app version = '" + currentVersion + "'");

                    await Task.Run(async () =>
                    {
                        // The 15000 ms token cancels the page load if it takes longer than 15
                        // seconds; the cancellation surfaces as an exception caught below.
                        using (var tokenSource = new System.Threading.CancellationTokenSource(15000))
                        {
                            var config = Configuration.Default.WithDefaultLoader();
                            using (var doc = await BrowsingContext.New(config).OpenAsync(AppStoreUrl, tokenSource.Token).ConfigureAwait(false))
                            {
                                foreach (var element in doc.GetElementsByTagName("span"))
                                {
                                    var text = element?.TextContent;
                                    Version storeVersion;
                                    // A span counts only if its whole text parses as a version
                                    // with major part 1, so other numeric spans are skipped.
                                    // Example: a current 1.5.0 against a store 1.4.9 gives true,
                                    // and equal versions give false.
                                    if (!String.IsNullOrWhiteSpace(text) && Version.TryParse(text, out storeVersion) && storeVersion.Major == 1)
                                    {
                                        IsAlphaVersion = (currentVersion > storeVersion);
                                        Logger.Log("INFO: AbstractAlphaVersionHelper.CheckIsAlphaVersion: Google app store version = '" + storeVersion + "', isAlphaVersion=" + IsAlphaVersion);
                                        UserStoreService.SetIsAlphaVersion(IsAlphaVersion);
                                        break;
                                    }
                                }
                            }
                        }
                    }).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: AbstractAlphaVersionHelper.CheckIsAlphaVersion: " + ex.Message);
                }
                // Reached after any exception, or when no span matched.
                if (!IsAlphaVersion.HasValue)
                {
                    if (ReachabilityHelperService.Instance.InternetConnectionStatus == NetworkStatus.NotReachable)
                    {
                        Logger.Log("WARNING: AbstractAlphaVersionHelper.CheckIsAlphaVersion: Internet connection status is 'NotReachable'");
                    }
                    else
                    {
                        Logger.Log("WARNING: AbstractAlphaVersionHelper.CheckIsAlphaVersion: Unable to determine alpha version");
                    }
                    // An undecided outcome is treated as alpha and is not cached.
                    return true;
                }
            }
            return IsAlphaVersion.Value;
        }
    }
}
