using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using ZendaNex.Droid.Renderers;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Channel logins. The app seals the credentials to the key of its settings, the back
    /// end's, which opens them and checks them against the channel's login of its catalog.
    /// </summary>
    [Collection("Phone")]
    public class ChannelJobTests
    {
        public ChannelJobTests() => Phone.Home();

        /// <summary>
        /// From a restart with the stored sign-in: the start signs in with it before the channels
        /// load, so Movie Club's login has the account's record and its popup a form.
        /// </summary>
        [Fact]
        public void AChannelLoginOpensTheChannelsFoldersWithTheRightPasswordOnly()
        {
            restartedWithTheStoredSignIn();
            Phone.Do("tap #5");
            GotIt();
            Phone.Do("tap dropdownBtn");
            Assert.Contains("[ChannelLoginSignIn]", Phone.Do("tap Sign in to Movie Club"));

            Phone.Do("type ChannelLoginUsername member@example.com");
            Phone.Do("type ChannelLoginPassword secret");
            Phone.Do("tap ChannelLoginSignIn");
            Assert.Contains("Label \"The user name or password is incorrect.\"", Phone.WaitFor("The user name or password is incorrect."));
            Phone.Do("tap OK");
            Phone.Do("type ChannelLoginPassword popcorn");
            Phone.Do("tap ChannelLoginSignIn");

            var folders = Phone.WaitFor("Label \"Drama films.\"");
            GotIt();
            Phone.Do("tap dropdownBtn");
            var signedOut = Phone.Do("tap Sign out of Movie Club");

            Assert.Contains("Label \"Drama films.\"", folders);
            Assert.Contains("Label \"Comedy films.\"", folders);
            Assert.DoesNotContain("Drama films.", signedOut);
        }

        [Fact]
        public void AWebLoginSendsWhatTheChannelsPageLeftAndOpensTheChannel()
        {
            Phone.SignIn();
            services();
            // Sports Hub signs in on its own page, shown in the popup's CookieWebView.
            Assert.Contains("[WebLoginClose]", Phone.Do("tap #9"));
            GotIt();

            // Android's part, which the host does not play: the popup's page renderer gives the web
            // view its renderer. Then the page's: the form collector reports the fields typed in,
            // and the form's submit loads the done page.
            var page = Phone.On(_ =>
            {
                var webView = Android.App.Dialog.Showing.Select(d => ((Android.Views.ViewGroup)d.ContentView).GetChildAt(0))
                    .OfType<IVisualElementRenderer>().SelectMany(r => tree(r.Element)).OfType<CookieWebView>().Single();
                var renderer = (CookieWebViewRenderer)Platform.CreateRendererWithContext(webView, Xamarin.Essentials.Platform.CurrentActivity);
                var signIn = renderer.Control.Url;
                webView.RaiseFormFieldValueFound(new FormFieldEventArgs
                {
                    Fields = new List<WebViewFormFieldData>
                    {
                        new WebViewFormFieldData { ID = "username", Name = "username", Type = "email", Value = "fan@example.com" },
                        new WebViewFormFieldData { ID = "password", Name = "password", Type = "password", Value = "goal" },
                    },
                });
                renderer.Control.LoadUrl(signIn + "/done");
                return signIn;
            });

            Assert.EndsWith("/channels/sports/signin", page);
            var folders = Phone.WaitFor("Label \"Match highlights.\"");
            Assert.Contains("Label \"Match highlights.\"", folders);
            Assert.Contains("Label \"Rallies of the week.\"", folders);
        }

        /// <summary>
        /// The app as a restart leaves it after a sign-in: signed out, the account's sign-in stored
        /// (its auth token), and the app's start run again over another section.
        /// </summary>
        static void restartedWithTheStoredSignIn()
        {
            Phone.SignIn();
            var store = Host.Services.GetRequiredService<IUserStoreService>();
            var stored = Phone.On(_ => store.GetUserAccount());
            Phone.On(_ => Host.Services.GetRequiredService<IAccountService>().SignOutAsync()).Wait();
            Phone.WaitFor("RegisterNew_Login");
            Phone.Home();
            Phone.On(_ => { store.SetUserAccount(new UserAccount { ID = stored.ID, Email = stored.Email, AuthToken = stored.AuthToken }); return 0; });
            services();
            Phone.Do("tap libraryButton");
            Phone.On(phone => { App.Instance.SendStart(); phone.Settle(); return 0; });
            GotIt();
        }

        static IEnumerable<Element> tree(Element e) =>
            new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(tree));

        /// <summary>Taps Home twice (the second tap goes back from a channel to the services).</summary>
        static void services()
        {
            GotIt();
            Phone.Do("tap discoverButton");
            GotIt();
            Phone.Do("tap discoverButton");
        }

        /// <summary>Closes the welcome dialog and walkthrough tips that stand in front.</summary>
        static void GotIt()
        {
            for (var i = 0; i < 10 && Phone.Do("show").Contains("\"Got it\""); i++)
            {
                Phone.Do("tap Got it");
            }
        }
    }
}
