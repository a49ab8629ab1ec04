/*
 * Drives three cast-related dialogs: a subtitle picker for Chromecast sessions, a disconnect
 * confirmation, and a prompt that decides whether ads are skipped on a cast item. Each method
 * returns or records the user's choice rather than acting on the cast session itself, so the
 * caller must stop casting or honor AdSkipperEnabled. The ad-skip prompt shares a persisted mode
 * with the user store, so choosing Always once makes later calls enable skipping without asking.
 */
namespace ZendaNex
{
    using ZendaNex.Model;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class CastUIService : ICastUIService
    {
        private readonly IAlertView alertViewService;
        private readonly IUserStoreService userStoreService;

        public CastUIService(IAlertView alertViewService, IUserStoreService userStoreService)
        {
            this.alertViewService = alertViewService;
            this.userStoreService = userStoreService;
        }

        /// <summary>
        /// Returns true only after awaiting a subtitle popup for a Chromecast item that has
        /// subtitles; any other device type, or an item without subtitles, returns false and shows
        /// nothing.
        /// </summary>
        public async Task<bool> ShowSubtitlesSelectionAsync(CastDeviceType deviceType, CastItem castItem)
        {
            if (deviceType != CastDeviceType.Chromecast)
            {
                return false;
            }

            if (castItem.HasSubtitles)
            {
                var popup = new SubtitleSelectionPopup
                {
                    BindingContext = castItem
                };

                // We already know the Subtitle Selection Popup Pages are pretty simple and don't require much for rendering so we'll wait 1 second and
                // then set the selected item on the subtitles list view for a just in case scenario for the event that the MediaStatus Change event
                // was slow to trigger and the user is now opening the Subtitle Selection Page.
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    // Marshals the binding onto the UI thread; two-way mode lets a selection in
                    // the list write back to ActiveSubtitle on the item.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        popup.SubtitlesListView.SetBinding(ListView.SelectedItemProperty, "ActiveSubtitle", BindingMode.TwoWay);
                    });
                    // Returning false stops the timer, so the binding is set once.
                    return false;
                });

                await MessagingCenterManager.ShowPopupAsync(popup).ConfigureAwait(true);
                return true;
            }

            return false;
        }

        public async Task<bool> ShowStopCastingPopupAsync(CastDevice castDevice, string title)
        {
            if (castDevice == null)
            {
                return false;
            }

            // A missing or blank device name is shown as an empty message rather than null.
            var message = castDevice.FriendlyName;
            if (string.IsNullOrWhiteSpace(message))
            {
                message = string.Empty;
            }

            // The result is inverted: the method reports true only when the alert call returns
            // false, and false when it returns true or when the device is null.
            if (!await alertViewService.ShowAlertAsync(
                message,
                title,
                StringResources.OkAction,
                StringResources.DisconnectAction).ConfigureAwait(true))
            {
                return true;
            }

            return false;
        }

        public async Task ShowAdSkipperDialogAsync(CastItem castItem)
        {
            // A null item, or one with neither a chapters URL nor chapter data, gets no prompt and
            // keeps its AdSkipperEnabled value.
            if (castItem == null ||
                (string.IsNullOrEmpty(castItem.chapters_url) && string.IsNullOrWhiteSpace(castItem.ChaptersData)))
            {
                return;
            }

            var adSkipMode = userStoreService.GetAdSkipMode();
            // Automatic mode enables skipping silently; any other stored mode shows the action
            // sheet.
            if (adSkipMode == AdSkipMode.Automatic)
            {
                castItem.AdSkipperEnabled = true;
            }
            else
            {
                var result = await Application.Current.MainPage.DisplayActionSheet(
                    StringResources.CastSkipAdsPromptMessage,
                    StringResources.CancelAction,
                    null,
                    new[] { StringResources.NoAction, StringResources.YesAction, StringResources.AlwaysAction }).ConfigureAwait(true);

                // Cancel, or any result matching none of the three options, leaves
                // AdSkipperEnabled as it was. Always also stores Automatic, so the next call takes
                // the silent branch above.
                if (result == StringResources.NoAction)
                {
                    castItem.AdSkipperEnabled = false;
                }
                else if (result == StringResources.YesAction)
                {
                    castItem.AdSkipperEnabled = true;
                }
                else if (result == StringResources.AlwaysAction)
                {
                    castItem.AdSkipperEnabled = true;
                    userStoreService.SetAdSkipMode(AdSkipMode.Automatic);
                }
            }
        }
    }
}
