using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The page the platform's Facebook sign-in runs on: its renderer starts the sign-in when the
    /// page shows and reports back through LoginCompleted. LoginAsync shows it modally and gives
    /// the outcome.
    /// </summary>
    public class FacebookLogin : ContentPage
    {
        readonly TaskCompletionSource<FacebookLoginResult> completion = new TaskCompletionSource<FacebookLoginResult>();

        /// <summary>
        /// Called by the platform: success with the Facebook user ID and access token, or a
        /// failure with the message to show (empty when the user cancelled).
        /// </summary>
        public void LoginCompleted(bool success, string error, string userID, string token)
        {
            completion.TrySetResult(new FacebookLoginResult(success, error, userID, token));
        }

        public static async Task<FacebookLoginResult> LoginAsync()
        {
            var page = new FacebookLogin();
            var navigation = Application.Current.MainPage.Navigation;
            await navigation.PushModalAsync(page).ConfigureAwait(true);
            try
            {
                return await page.completion.Task.ConfigureAwait(true);
            }
            finally
            {
                await navigation.PopModalAsync().ConfigureAwait(true);
            }
        }
    }
}
