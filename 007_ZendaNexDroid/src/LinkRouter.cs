using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Opens links that reach the app (intents, pushes, Branch, in-app messages). An app link
    /// ("zendanex://account/buy/product/PID?query", or a Branch link or deep-link path with the
    /// same path) navigates the app: the first segment names the tab, the next the item and
    /// sub-item, the rest are parameters; a leading "signup" or "login" segment asks for that
    /// first. Navigation is handed to AppNavigation. Other web links open in the browser.
    /// </summary>
    public static class LinkRouter
    {
        /// <summary>
        /// True when the link was taken (navigated or opened).
        /// </summary>
        public static bool OpenUrl(Android.Net.Uri uri)
        {
            return uri != null && OpenUrl(uri.ToString());
        }

        public static bool OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url.Trim(), UriKind.Absolute, out Uri uri))
            {
                Logger.Log("WARNING: LinkRouter.OpenUrl: Not a link: " + url);
                return false;
            }

            if (DeepLinkHelper.IsAppScheme(uri.Scheme) || DeepLinkHelper.IsBranchHost(uri.Host))
            {
                SetLaunchData(url, StringTools.UrlQueryStringToDictionary(uri.Query));
            }

            if (DeepLinkHelper.IsAppScheme(uri.Scheme))
            {
                // The host of an app link is its first path segment.
                return OpenDeepLink(uri.Host + uri.AbsolutePath + uri.Query);
            }

            if (DeepLinkHelper.IsBranchHost(uri.Host))
            {
                // A Branch link that reaches here undecoded: its path is the deep-link path.
                return OpenDeepLink(uri.AbsolutePath + uri.Query);
            }

            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Host.Services.GetRequiredService<IDeviceInfo>().OpenUrlAsync(uri.ToString()).ConfigureAwait(true);
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: LinkRouter.OpenUrl: " + e);
                    }
                });
                return true;
            }

            Logger.Log("WARNING: LinkRouter.OpenUrl: Unknown link: " + url);
            return false;
        }

        /// <summary>
        /// Keeps the link that opened the app in LaunchData, with its partner_id, variant_id and
        /// offer_id values (an app link's query or Branch's link data): sign-up, the product lists
        /// and the special offer at the next Record read them.
        /// </summary>
        public static void SetLaunchData<T>(string url, IDictionary<string, T> values)
        {
            long? number(string name) => values.TryGetValue(name, out T value)
                && long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out long n) ? n : (long?)null;

            LaunchData.LaunchUrl = url;
            LaunchData.PartnerID = number("partner_id") ?? LaunchData.PartnerID;
            LaunchData.VariantID = number("variant_id") ?? LaunchData.VariantID;
            LaunchData.SpecialOfferID = number("offer_id") ?? LaunchData.SpecialOfferID;
            LaunchData.HasSpecialOffer |= number("offer_id").HasValue;
        }

        /// <summary>
        /// Navigates to a deep-link path such as "library/cloud/ID" or "signup/account/plans".
        /// False when the path names no tab.
        /// </summary>
        public static bool OpenDeepLink(string path)
        {
            var args = Parse(path);
            if (args == null)
            {
                Logger.Log("WARNING: LinkRouter.OpenDeepLink: Unknown path: " + path);
                return false;
            }

            // AppNavigation's listener (the app's Cloud view model) carries out the navigation.
            Device.BeginInvokeOnMainThread(() => AppNavigation.FireAppNavigate(args));
            return true;
        }

        public static AppNavigationArgs Parse(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            string query = null;
            var queryStart = path.IndexOf('?');
            if (queryStart >= 0)
            {
                query = path.Substring(queryStart + 1);
                path = path.Substring(0, queryStart);
            }

            var segments = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToList();
            var args = new AppNavigationArgs { Query = query, AuthMode = AppNavigationAuthMode.None };

            if (segments.Count > 0 && string.Equals(segments[0], "signup", StringComparison.OrdinalIgnoreCase))
            {
                args.AuthMode = AppNavigationAuthMode.SignUp;
                segments.RemoveAt(0);
            }
            else if (segments.Count > 0 && string.Equals(segments[0], "login", StringComparison.OrdinalIgnoreCase))
            {
                args.AuthMode = AppNavigationAuthMode.Login;
                segments.RemoveAt(0);
            }

            if (segments.Count == 0)
            {
                if (args.AuthMode == AppNavigationAuthMode.None)
                {
                    return null;
                }

                args.Tab = CloudItem.Home;
                return args;
            }

            if (!Enum.TryParse(segments[0], true, out CloudItem tab) || tab == CloudItem.None)
            {
                return null;
            }

            args.Tab = tab;
            args.Item = segments.Count > 1 ? segments[1] : null;
            args.SubItem = segments.Count > 2 ? segments[2] : null;
            args.Params = segments.Skip(3).ToArray();
            return args;
        }
    }
}
