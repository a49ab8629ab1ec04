using Android.Webkit;

namespace ZendaNex.Droid
{
    /// <summary>
    /// The web view's default user agent, read once at start on the main thread (a WebView can be
    /// made only there); the app's own requests and channel web logins use it.
    /// </summary>
    public class UserAgent : IUserAgent
    {
        private string userAgent;

        public void Init()
        {
            using (var webView = new WebView(Android.App.Application.Context))
            {
                userAgent = webView.Settings.UserAgentString;
            }
        }

        public string GetUserAgent()
        {
            return userAgent;
        }
    }
}
