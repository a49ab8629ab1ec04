using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Android.BillingClient.Api;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// TV sign-in with a code and onboarding, trial and special offer on the app as
    /// the host starts it.
    /// </summary>
    [Collection("Phone")]
    public class OnboardingJobTests
    {
        public OnboardingJobTests() => Phone.Home();

        /// <summary>
        /// Runs a typed line, then closes the tips and welcome dialogs ("Got it") it brings up.
        /// </summary>
        static string go(string line)
        {
            var screen = Phone.Do(line);
            while (screen.Contains("Button \"Got it\""))
                screen = Phone.Do("tap Got it");
            return screen;
        }

        static string[] queue(string email) => BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Queue.Select(e => (string)e["ContentID"]).ToArray();

        static IAccountService accounts => Host.Services.GetRequiredService<IAccountService>();

        [Fact]
        public void ACodeLinkedOnTheWebSignsTheTvIn()
        {
            var email = Rest.NewEmail();
            new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null).Wait();
            Phone.On(_ => accounts.SignOutAsync()).Wait();
            // A TV: DeviceHelper keeps the device type it read first (a phone here), so it is set
            // for the tap that signs in.
            var tv = typeof(DeviceHelper).GetField("isAndroidTV", BindingFlags.NonPublic | BindingFlags.Static);
            var was = tv.GetValue(null);
            tv.SetValue(null, true);
            try
            {
                go("tap accountButton");
                Phone.Do("tap Sign In");
                Phone.WaitFor("[CodeText]");
            }
            finally
            {
                tv.SetValue(null, was);
            }
            var code = Regex.Match(Phone.Do("show"), "\\[CodeText\\] Label \"(\\w{6})\"").Groups[1].Value;

            // On a phone or computer the user enters the code and their login on the linking web
            // page (the back end's /activate here).
            using var browser = new HttpClient();
            var linked = browser.PostAsync(BackEnd.Url + "activate", new FormUrlEncodedContent(new Dictionary<string, string> { ["code"] = code, ["email"] = email, ["password"] = "secret1" })).Result;
            Assert.True(linked.IsSuccessStatusCode);

            Assert.DoesNotContain("PairingPage", Phone.WaitFor("[mainPage] Page ZendaNex.Main"));
            Assert.Equal(email, Phone.On(_ => accounts.SignedIn ? accounts.UserInfo.Email : null));
        }

        /// <summary>
        /// A trial link, tapped: the host hands it to the running activity as Android does.
        /// </summary>
        static void trialLink() => Phone.Do("open peltarel://account/buy/trial");

        [Fact]
        public void ATrialLinkShowsTheTrialTheBackEndServes()
        {
            Phone.SignIn();
            trialLink();
            var screen = Phone.WaitFor("RegisterNew_TrialInfo");

            Assert.Contains("Label \"7-Day Free Trial\"", screen);
            Assert.Contains("Label \"5 recording credits for any shows or movies.\"", screen);
            Assert.Contains("you will be billed 7.99 USD/month for 20 Recordings and 50 GB Storage.", screen);
        }

        [Fact]
        public void SignedOutATrialLinkCreatesTheAccountAndTheUnpaidStoreLeavesItWithoutATrial()
        {
            Phone.On(_ => accounts.SignOutAsync()).Wait();
            var email = Rest.NewEmail();
            trialLink();
            Phone.WaitFor("RegisterNew_TrialInfo");
            go("show");
            Phone.Do("tap Continue");
            Phone.Do("tap #3");
            Phone.Do("type txtFullName Tess");
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword secret1");
            Phone.Do("type txtConfirmPassword secret1");
            Phone.Do("tap btnCreateAccount");
            // The store's purchase sheet for the trial: the user closes it without paying.
            Assert.Contains("Label \"7.99 USD\"", Phone.WaitFor("Label \"Basic Plan Trial\""));
            Phone.Do("tap Cancel");
            Phone.WaitFor("[mainPage] Page ZendaNex.Main");

            var saved = BackEnd.Saved().Data;
            var id = saved.Accounts.Single(a => a.Email == email).ID;
            var register = saved.Events.Last(e => (string)e["name"] == "register" && (long?)e["account_id"] == id);
            Assert.Equal("{\"flow\":\"trial\",\"result\":\"account_created\"}", register["data"].ToJsonString());
            Assert.Equal(email, Phone.On(_ => accounts.UserInfo.Subscription == null ? accounts.UserInfo.Email : null));
        }

        [Fact]
        public void WithoutTheStoreATrialLinkSaysTrialsAreUnavailable() => Phone.WithoutStore(() =>
        {
            Phone.SignIn();
            trialLink();
            var screen = Phone.WaitFor("Trials are currently unavailable.");

            Assert.Contains("Label \"Unable to contact the app store. Trials are currently unavailable.\"", screen);
            Assert.DoesNotContain("RegisterNew_TrialInfo", screen);
        });

        /// <summary>Opens Science's Deep Sea and taps Record.</summary>
        static void recordDeepSea()
        {
            go("tap discoverButton");
            var home = go("tap discoverButton");
            go("tap " + Regex.Match(home.Substring(home.IndexOf("[channelsView]")), "#\\d+").Value);
            go("tap Science");
            go("tap Deep Sea");
            go("tap recordButton");
        }

        [Fact]
        public void RecordingWithNoCreditsAndAnUnverifiedEmailOffersTheVerificationsCredits()
        {
            Assert.True(Phone.On(_ => accounts.SignInAsync(BackEnd.Unverified, "secret1", null, 0, 0)).Result);
            Phone.WaitFor("Got it", 5);
            go("show");
            recordDeepSea();

            var offer = Phone.WaitFor("RegisterNew_VerifyEmail");
            Assert.Contains("click the verify link to redeem your 3 free recording credits.", offer);
            Assert.Empty(queue(BackEnd.Unverified));
        }

        [Fact]
        public void RecordingAfterASpecialOfferLinkShowsTheOfferAndSkippingItRecords()
        {
            var email = Phone.SignIn();
            Phone.WaitFor("Got it", 5); // the back end's welcome to a new account
            go("open peltarel://home?offer_id=1");
            // A store without the trial: the offer's other choice is then to skip it.
            var trial = BillingClient.TestStore.Products.Single(p => p.Sku == "plan_basic_trial");
            BillingClient.TestStore.Products.Remove(trial);
            try
            {
                recordDeepSea();
                var offer = Phone.WaitFor("RegisterNew_SpecialOffer");
                Assert.Contains("Label \"Welcome offer\"", offer);
                Assert.Contains("Label \"Start your plan today.\"", offer);
                Assert.Contains("Label \"Get 10 Recordings for 4.99 USD\"", offer);

                go("show");
                go("tap Or, skip for now");
                for (var i = 0; i < 100 && queue(email).Length == 0; i++)
                {
                    if (go("show").Contains("[legalDisclaimerAccept]"))
                        Phone.Do("tap legalDisclaimerAccept");
                    Thread.Sleep(200);
                }
                Assert.Equal(new[] { "news-science-1" }, queue(email));

                // Off the queue again, and the app's queue read, so no later test sees this
                // account's recording.
                var id = (string)BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Queue[0]["ID"];
                Assert.True(Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().DeleteAsync(id)).Result.Success);
                Phone.On(_ => ((Cloud)App.Instance.BindingContext).Queue.PollAsync()).Wait();
            }
            finally
            {
                BillingClient.TestStore.Products.Add(trial);
                LaunchData.Reset();
            }
        }
    }
}
