using Xunit;
using Forms = Xamarin.Forms;

namespace ZendaNex.Tests
{
    /// <summary>The shop's plans through the subscription page, on the app as the host starts it.</summary>
    [Collection("Phone")]
    public class SubscriptionJobTests
    {
        public SubscriptionJobTests() => Phone.Home();

        [Fact]
        public void TheSubscriptionPageOffersTheWebsPlansAndSeeAllPlansOpensTheirPage()
        {
            Phone.SignIn();
            if (Phone.WaitFor("Got it", 3).Contains("Got it"))
                Phone.Do("tap Got it");
            // On Android, Settings and the Shop show no Cloud Plan to a user without a plan
            // (HideSubscriptions); the storage link opens the page.
            Assert.DoesNotContain("Cloud Plan", Phone.Do("tap accountButton"));
            Phone.Do("open peltarel://account/storage");

            var page = Phone.WaitFor("See All Plans");
            Assert.Contains("Button \"Start My Free Trial\"", page);
            Assert.Contains("Page ZendaNex.WebViewPage", Phone.Do("tap See All Plans"));
            // Android sells no plan in-app, so the web's learn-more page the back end names is opened.
            Assert.Equal(BackEnd.Url + "plans/learnmore?pocvt=wv", Phone.On(_ =>
                ((Forms.UrlWebViewSource)((Forms.WebView)AndroidHost.Screen.CurrentPage(Forms.Application.Current).FindByName("mainWebView")).Source).Url));
            Assert.Contains("SubscriptionPage", Phone.Do("back"));
        }
    }
}
