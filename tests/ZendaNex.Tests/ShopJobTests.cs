using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The shop's jobs (24 buy, 29 rate the app, 30 server dialogs, 31 developer tools) on the app
    /// as the host starts it.
    /// </summary>
    [Collection("Phone")]
    public class ShopJobTests
    {
        public ShopJobTests() => Phone.Home();

        static Cloud cloud => (Cloud)App.Instance.BindingContext;

        /// <summary>
        /// Taps "Got it" while a dialog (the server's welcome, a walkthrough tip) offers it.
        /// </summary>
        static string closeDialogs(string screen)
        {
            for (var i = 0; i < 4 && screen.Contains("Button \"Got it\""); i++)
                screen = Phone.Do("tap Got it");
            return screen;
        }

        static string tab(string name) => closeDialogs(Phone.Do("tap " + name));

        /// <summary>
        /// A user who has not rated the app, made a recording or watched a video (on the phone that
        /// other jobs share).
        /// </summary>
        internal static bool Unrated()
        {
            Host.Services.GetRequiredService<IUserStoreService>().SetUserRatedApp(false);
            return cloud.UserMadeFirstRecording = cloud.UserWatchedVideo = cloud.RateViewModel.UserRatedApp = false;
        }

        /// <summary>Taps the rate card's star for the number given.</summary>
        internal static void Stars(int number)
        {
            // A star is an image button with no text or name, so it is tapped by its number as shown.
            var screen = Phone.Do("show");
            var stars = Regex.Matches(screen.Substring(screen.IndexOf("[rateCloudAppMain] StackLayout")), "Button \"\" \\(tappable (#\\d+)\\)");
            Phone.Do("tap " + stars[number - 1].Groups[1].Value);
        }

        static Server.Account account(string email) => BackEnd.Saved().Data.Accounts.Single(a => a.Email == email);

        [Fact]
        public void TheStoresCreditPacksAreListedAndBuyingOneUnpaidAddsNothing()
        {
            var email = Phone.SignIn();
            closeDialogs(Phone.WaitFor("Got it"));
            var credits = account(email).Credits;
            tab("shopButton");

            Phone.Do("tap See Credit Packs");
            var packs = Phone.WaitFor("[productsList]");
            Assert.Contains("Label \"10 Credits for 4.99 USD\"", packs);
            Assert.Contains("Label \"30 Credits for 11.99 USD\"", packs);

            Phone.Do("tap #1");
            // The store's purchase sheet: the user closes it without paying.
            var sheet = Phone.Do("tap continueBtn");
            Assert.Contains("Dialog\n  Label \"10 Credits\"\n  Label \"4.99 USD\"\n  Button \"Cancel\"", sheet);
            var screen = Phone.Do("tap Cancel");
            Assert.DoesNotContain("[productsList]", screen);
            Assert.DoesNotContain("Label \"Error\"", screen);
            Assert.False(Phone.On(_ => cloud.Products.IsLoading));
            Assert.Equal(credits, account(email).Credits);
        }

        [Fact]
        public void WithoutTheStoreCreditPacksEndInAnErrorAndBuyNothing() => Phone.WithoutStore(() =>
        {
            var email = Phone.SignIn();
            closeDialogs(Phone.WaitFor("Got it"));
            var credits = account(email).Credits;
            tab("shopButton");

            Phone.Do("tap See Credit Packs");
            var screen = Phone.WaitFor("Label \"Error\"");

            Assert.Contains("Label \"An unknown error occurred. Please contact support.\"", screen);
            Assert.DoesNotContain("Label \"Error\"", Phone.Do("tap OK"));
            Assert.False(Phone.On(_ => cloud.Products.IsLoading));
            Assert.Equal(credits, account(email).Credits);
        });

        [Fact]
        public void FiveStarsOnTheRateCardOpenTheAppsStorePage()
        {
            var email = Phone.SignIn();
            closeDialogs(Phone.WaitFor("Got it"));
            Phone.On(_ => Unrated());
            tab("discoverButton");
            Assert.DoesNotContain("rateCloudAppMain", tab("discoverButton")); // a second tap goes back to the services
            // The first recording offers the card: Record on the first video of What's Hot
            // (catalog.json's Deep Sea).
            tab("#1");
            if (tab("recordButton").Contains("[legalDisclaimerAccept]"))
                tab("legalDisclaimerAccept");
            Phone.WaitFor("Added to Queue");
            // Off the queue again, and the app's queue read, so no later test finds this recording there.
            var queued = (string)account(email).Queue.Single()["ID"];
            Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().DeleteAsync(queued)).Wait();
            Phone.On(_ => cloud.Queue.PollAsync()).Wait();
            var home = tab("discoverButton");
            Assert.Contains("[rateCloudAppMain] RateApp", home);

            Stars(5);
            Phone.WaitFor("We love you too!");
            Phone.On(phone => phone.TakeErrors());
            var screen = Phone.Do("tap Go to the Google Play Store");

            // The store's page is another app's: the host shows its link.
            Assert.Contains("open market://details?id=" + Phone.On(_ => Xamarin.Essentials.AppInfo.PackageName) + "\n", Phone.On(phone => phone.TakeErrors()));
            Assert.DoesNotContain("rateCloudAppMain", screen);
        }

        [Fact]
        public void TheFirstAccountStatusShowsTheServersWelcomeDialogAndGotItClosesIt()
        {
            tab("queueButton");
            Phone.SignIn();

            var screen = Phone.WaitFor("[serverDialogPopup]");
            Assert.Contains("[headerLabel] Label \"Your cloud recorder is ready\"", screen);

            Assert.DoesNotContain("serverDialogPopup", closeDialogs(screen));
        }

        [Fact]
        public void AServerDialogsBuyShowsTheStoresSheetAndCancelEndsThePurchase()
        {
            Phone.SignIn();
            closeDialogs(Phone.WaitFor("Got it", 5));
            var dialog = Phone.On(_ => ActivatorUtilities.CreateInstance<ServerDialog>(Host.Services));
            var logged = Phone.On(_ => Logger.GetLog()).Length;
            try
            {
                Phone.On(_ => { dialog.Show("{\"title\":\"Credits\",\"buttons\":[{\"text\":\"Buy 10\",\"type\":\"BuyPID\",\"data\":\"credits_10\"}]}"); return 0; });
                Phone.WaitFor("Buy 10");
                Assert.Contains("Label \"4.99 USD\"", Phone.Do("tap Buy 10"));

                var screen = Phone.Do("tap Cancel");
                Assert.DoesNotContain("Dialog", screen);
                Assert.DoesNotContain("Exception", Phone.On(_ => Logger.GetLog()).Substring(logged));
            }
            finally
            {
                Phone.On(_ => { dialog.Dispose(); return 0; });
            }
        }

        [Fact]
        public void ResetOnTheDevDomainResetsTheAppSettings()
        {
            tab("accountButton");
            var store = Host.Services.GetRequiredService<IUserStoreService>();
            // The view models' IsOnDev, as a "dev-" domain prefix sets it at their start.
            Phone.On(_ =>
            {
                store.SetIsRestrictedMode(true);
                store.SetUserRatedApp(true);
                return cloud.Account.IsOnDev = true;
            });
            try
            {
                Phone.Do("tap Reset");

                Assert.Equal((false, false), Phone.On(_ => (store.GetIsRestrictedMode(), store.GetUserRatedApp())));
            }
            finally
            {
                Phone.On(_ => cloud.Account.IsOnDev = false);
            }
        }
    }
}
