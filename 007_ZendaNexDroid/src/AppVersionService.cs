/*
 * Supplies AppVersionServiceBase with two values through the CurrentVersion and
 * getStoreVersionAsync overrides: the installed version name, and the version scraped from the
 * public Play Store page. Scraping loads that page with AngleSharp, looks only at script elements
 * that mention the package name, and pulls a four-part version out of them with a regex. Any
 * failure, including a timeout, ends in a logged error and a null store version.
 */
namespace ZendaNex.Droid
{
    using AngleSharp;
    using AngleSharp.Dom;
    using AngleSharp.Html.Dom;
    using System;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using Android.Content;
    using Microsoft.Extensions.Logging;

    public class AppVersionService : AppVersionServiceBase<AppVersionService>
    {
        /// <summary>
        /// Matches a quoted four-part numeric version wrapped as [[["a.b.c.d"]] and captures only
        /// the digits and dots; a three-part "1.4.2" does not match.
        /// </summary>
        private static readonly Regex versionRegex = new Regex(@"\[\[\[\""(\d+\.\d+\.\d+\.\d+)\""\]\]", RegexOptions.Compiled);

        private readonly ILogger logger;

        public AppVersionService(
          ILogger<AppVersionService> logger,
          IReachabilityHelper reachabilityHelperService,
          IIterablePlatformSDK iterableSDKService,
          IRestSettingsService restSettingsService,
          IUserStoreService userStoreService)
          : base(
                logger,
                reachabilityHelperService,
                iterableSDKService,
                restSettingsService,
                userStoreService)
        {
            this.logger = logger;
        }

        protected string AppStoreUrl
        {
            get
            {
                var context = AppLaunchHelper.AppContext;
                // The hl and gl query values pin the page language and region, so the scraped page
                // does not depend on the device locale; the property is null when no context
                // exists.
                return context is null ? null : ("https://play.google.com/store/apps/details?id=" + context.PackageName + "&hl=en_US&gl=US");
            }
        }

        /// <summary>
        /// Null when the context, the package manager or the package info is missing.
        /// </summary>
        protected override string CurrentVersion =>
            AppLaunchHelper.AppContext?.PackageManager?.GetPackageInfo(AppLaunchHelper.AppContext.PackageName, 0)?.VersionName;

        protected override async Task<Version> getStoreVersionAsync()
        {
            try
            {
                // Runs on a pool thread. The 15 second token cancels the page load, and the
                // resulting exception reaches the outer catch, which returns null.
                return await Task.Run(async () =>
                {
                    const int timeoutMs = 15000;
                    using (var tokenSource = new CancellationTokenSource(timeoutMs))
                    {
                        using (var document = await BrowsingContext.New(Configuration.Default.WithDefaultLoader()).OpenAsync(AppStoreUrl, tokenSource.Token).ConfigureAwait(false))
                        {
                            var context = AppLaunchHelper.AppContext;

                            foreach (var script in document.Scripts)
                            {
                                var scriptContent = script.TextContent;

                                if (scriptContent.Contains(context.PackageName, StringComparison.InvariantCulture))
                                {
                                    var match = versionRegex.Match(scriptContent);
                                    if (match.Success && Version.TryParse(match.Groups[1].Value, out Version res) && res.Major == 1)
                                    {
                                        return res;
                                    }
                                }
                            }
                        }
                    }

                    return null;
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "getStoreVersionAsync:");
            }

            return null;
        }
    }
}
