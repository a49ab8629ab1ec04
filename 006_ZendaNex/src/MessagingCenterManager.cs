using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shows and closes popups. The platform hosts each popup in a dialog: the requests go to it
    /// as MessagingCenter messages from the current page, on the main thread, and the returned
    /// task ends when the platform answers (for ShowPopupAsync: when the popup closes, with its
    /// Result).
    /// </summary>
    public static class MessagingCenterManager
    {
        public const string DisplayPopupMessage = "ZendaNex.DisplayPopup";
        public const string OpenPopupMessage = "ZendaNex.OpenPopup";
        public const string ClosePopupMessage = "ZendaNex.ClosePopup";
        public const string CloseAllPopupsMessage = "ZendaNex.CloseAllPopups";
        public const string CloseAllPopupsOfTypeMessage = "ZendaNex.CloseAllPopupsOfType";

        /// <summary>
        /// Shows the popup and waits until it closes; gives the popup's Result.
        /// </summary>
        public static Task<bool> ShowPopupAsync(PopupBase popup)
        {
            return sendAsync(DisplayPopupMessage, new PopupArguments(popup));
        }

        /// <summary>
        /// Shows the popup (a busy indicator, say) without waiting for it to close.
        /// </summary>
        public static Task<bool> OpenPopupAsync(PopupBase popup)
        {
            return sendAsync(OpenPopupMessage, new PopupArguments(popup));
        }

        /// <summary>
        /// False when the popup was not open.
        /// </summary>
        public static Task<bool> ClosePopupAsync(PopupBase popup)
        {
            return sendAsync(ClosePopupMessage, new PopupArguments(popup));
        }

        public static Task<bool> CloseAllPopupsAsync()
        {
            return sendAsync(CloseAllPopupsMessage, new PopupArguments((PopupBase)null));
        }

        public static Task<bool> CloseAllPopupsOfTypeAsync(Type popupType)
        {
            return sendAsync(CloseAllPopupsOfTypeMessage, new PopupArguments(popupType));
        }

        static async Task<bool> sendAsync(string message, PopupArguments args)
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                var mainPage = Application.Current?.MainPage;
                var page = (mainPage as NavigationPage)?.CurrentPage ?? mainPage;
                if (page == null)
                {
                    // Nothing is shown yet, so there is no popup to show or close.
                    args.SetResult(false);
                    return;
                }

                MessagingCenter.Send(page, message, args);
            }).ConfigureAwait(false);

            return await args.Result.ConfigureAwait(false);
        }
    }
}
