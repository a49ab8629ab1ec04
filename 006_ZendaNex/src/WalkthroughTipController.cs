/*
 * Shows one-time walkthrough tips as popups. For each tip, a "shown" flag is stored in shared
 * settings and mirrored in an in-memory cache. Each public show method hands its text, settings
 * key and analytics event names to the common optionallyShowTipAsync. That method skips tips
 * already flagged. While the popup is up, it pauses the server action queue and in-app message
 * auto-display, and restores both in a finally block. A tip is flagged only when the user closes
 * it, while Reset clears every flag and ConfigureAsync flags them all for older accounts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ZendaNex.Model;

using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
	public static class WalkthroughTipController
    {
        const string DiscoverKey = "WalkthroughTip.Discover";
        const string ChannelSigninKey = "WalkthroughTip.ChannelSignIn";
        const string ChannelSearchKey = "WalkthroughTip.ChannelSearch";
        const string RecordKey = "WalkthroughTip.Record";
        const string QueuedKey = "WalkthroughTip.Queued";

        const string DefaultAnimation = null;

        /// <summary>
        /// setAllShown walks only this array, so a tip key left out of it is never reset or
        /// pre-marked.
        /// </summary>
        static readonly string[] Keys = new string[] { DiscoverKey, ChannelSigninKey, ChannelSearchKey, RecordKey, QueuedKey };
        static readonly IIterablePlatformSDK iterableSDKService = Host.Services.GetRequiredService<IIterablePlatformSDK>();
        static readonly ISharedSettings sharedSettingsService = Host.Services.GetRequiredService<ISharedSettings>();
        static readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        static readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();

        static readonly DateTime oldAccountCreationCutOff = new DateTime(2020, 11, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Filled lazily by getShown, and it is also the lock object guarding both the cache and
        /// the settings writes.
        /// </summary>
        static Dictionary<string, bool> shownCache = new Dictionary<string, bool>();

        public static Task OptionallyShowDiscoverTipAsync()
        {
            return optionallyShowTipAsync(null, StringResources.WalkthroughTipDiscover, DiscoverKey, "Walkthrough_Tip_Discover_Shown", "Walkthrough_Tip_Discover_Closed");
        }

        public static Task OptionallyShowChannelSigninTipAsync(string channelName)
        {
            // Puts the channel name into the resource format with invariant culture.
            var fs = string.Format(CultureInfo.InvariantCulture, StringResources.WalkthroughTipChannelSigninFormat, channelName);
            return optionallyShowTipAsync(null, fs, ChannelSigninKey, "Walkthrough_Tip_Channel_Sign_In_Shown", "Walkthrough_Tip_Channel_Sign_In_Closed");
        }

        public static Task OptionallyShowChannelSearchTipAsync()
        {
            return optionallyShowTipAsync(null, StringResources.WalkthroughTipChannelSearch, ChannelSearchKey, "Walkthrough_Tip_Channel_Search_Shown", "Walkthrough_Tip_Channel_Search_Closed");
        }

        public static Task OptionallyShowRecordTipAsync()
        {
            // The builder ignores orientation, so portrait and landscape get the same spans.
            return optionallyShowTipAsync(null, _ =>
            {
                string msg = StringResources.WalkthroughTipRecord;

                // Splits on the tags and alternates weight per part. For "Tap <b>Record</b> now",
                // bold starts false, giving "Tap " normal, "Record" bold and " now" normal.
                string[] parts = msg.Split(new string[] { "<b>", "</b>" }, StringSplitOptions.None);

                bool bold = msg.StartsWith("<b>", StringComparison.Ordinal);

                var fs = new FormattedString();
                foreach (var part in parts)
                {
                    if (bold)
                    {
                        fs.Spans.Add(createSpan(part, FontAttributes.Bold));
                    }
                    else
                    {
                        fs.Spans.Add(createSpan(part, FontAttributes.None));
                    }
                    bold = !bold;
                }

                return fs;
            }, RecordKey, "Walkthrough_Tip_Record_Shown", "Walkthrough_Tip_Record_Closed");
        }

        /// <summary>
        /// Never shows a popup: it only marks the queued tip as shown.
        /// </summary>
        public static Task OptionallyShowQueuedTipAsync(string channelName)
        {
            setShown(QueuedKey, true);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Clears the flags in both settings and cache, so every tip can appear again.
        /// </summary>
        public static void Reset()
        {
            setAllShown(false);
        }

        /// <summary>
        /// Any exception, including one from a null user, is ignored, so configuration never fails
        /// the caller.
        /// </summary>
        public static async Task ConfigureAsync(User user)
        {
            try
            {
                // Only accounts created before the fixed cutoff are considered, and newer accounts
                // keep their flags.
                if (user.Created < oldAccountCreationCutOff)
                {
                    // Don't do old walkthrough if the account was created more than 24 hours ago
                    if (Math.Abs((DateTime.UtcNow - user.Created).TotalDays) > 1)
                    {
                        // Flagging all tips first stops new tips from appearing while the popups
                        // already queued are closed.
                        setAllShown(true);

                        // Also, close any queued tips
                        await MessagingCenterManager.CloseAllPopupsOfTypeAsync(typeof(WalkthroughTipPopup)).ConfigureAwait(true);
                    }
                }
            }
            catch
            {
            }
        }

        static void setAllShown(bool value)
        {
            foreach (var key in Keys)
            {
                setShown(key, value);
            }
        }

        /// <summary>
        /// The first read of a key comes from shared settings, and later reads come from the cache.
        /// </summary>
        static bool getShown(string key)
        {
            lock (shownCache)
            {
                if (!shownCache.TryGetValue(key, out var val))
                {
                    val = sharedSettingsService.GetBoolValue(key);
                    shownCache.Add(key, val);
                }
                return val;
            }
        }

        /// <summary>
        /// Writes settings and cache under one lock, so getShown never caches a value that
        /// disagrees with storage.
        /// </summary>
        static void setShown(string key, bool value)
        {
            lock (shownCache)
            {
                sharedSettingsService.SetBoolValue(key, value);
                shownCache[key] = value;
            }
        }

        static Span createSpan(string text, FontAttributes attributes = FontAttributes.None)
        {
            return new Span() { Text = text, Style = (Style)App.Current.Resources["MediumFontSpan"], FontAttributes = attributes };
        }

        /// <summary>
        /// Wraps plain text in a single normal-weight span for both orientations.
        /// </summary>
        static Task<bool> optionallyShowTipAsync(string anim, string text, string setting, string eventNameShown, string eventNameResult)
        {
            return optionallyShowTipAsync(anim, _ => new FormattedString() { Spans = { createSpan(text, FontAttributes.None) } }, setting, eventNameShown, eventNameResult);
        }

        /// <summary>
        /// Returns true without any popup when the tip was already shown, and otherwise returns the
        /// popup's result.
        /// </summary>
        static async Task<bool> optionallyShowTipAsync(string anim, Func<DeviceOrientation, FormattedString> formattedStringCreator, string setting, string eventNameShown, string eventNameResult)
        {
            if (!getShown(setting))
            {
                try
                {
                    // Paused before the popup and resumed in the finally block, even if showing
                    // the popup throws.
                    iterableSDKService.SetInAppMessageAutoDisplay(false);
                    restService.PauseServerActionQueue();

                    analyticsEventTrackerService.LogCustomEvent(eventNameShown);

                    // Calls the creator twice, once for each orientation, before the popup is
                    // shown.
                    var result = await MessagingCenterManager.ShowPopupAsync(new WalkthroughTipPopup()
                    {
                        Animation = anim,
                        FormattedText = formattedStringCreator(DeviceOrientation.Portrait),
                        FormattedTextLandscape = formattedStringCreator(DeviceOrientation.Landscape),
                        UserClosed = () =>
                        {
                            // The flag is set only from this close callback, not from the popup
                            // result logged below.
                            setShown(setting, true);
                        }
                    }).ConfigureAwait(true);

                    analyticsEventTrackerService.LogCustomEvent(eventNameResult, new Dictionary<string, object>() { { "Result", result } });

                    return result;
                }
                finally
                {
                    restService.ResumeServerActionQueue();
                    iterableSDKService.SetInAppMessageAutoDisplay(true);
                }
            }
            return true;
        }
    }
}
