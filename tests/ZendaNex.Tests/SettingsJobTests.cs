using System;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The Settings tab's jobs (26 redeem a code, 28 support request) on the app as the host starts
    /// it; 21 messages is in MessagesJobTests.
    /// </summary>
    [Collection("Phone")]
    public class SettingsJobTests
    {
        public SettingsJobTests() => Phone.Home();

        static string SignIn()
        {
            var email = Phone.SignIn();
            if (Phone.WaitFor("Got it", 3).Contains("Got it"))
                Phone.Do("tap Got it");
            return email;
        }

        [Fact]
        public void ACodeFromTheCatalogAddsItsCreditsAndAnUnknownCodeIsRefused()
        {
            SignIn();
            Phone.Do("tap accountButton");
            Phone.Do("tap Redeem Code");
            Phone.Do("type txtRedemptionCode WELCOME10");
            Phone.Do("tap Redeem");
            Phone.WaitFor("Cancel");
            Phone.Do("tap Redeem");
            Assert.Contains("You now have 15 credits.", Phone.WaitFor("You now have"));
            Phone.Do("tap OK");
            Assert.Contains("Credits Available: 15", Phone.WaitFor("Credits Available: 15"));
            Phone.Do("tap Redeem Code");
            Phone.Do("type txtRedemptionCode NOSUCHCODE");
            Phone.Do("tap Redeem");
            Assert.Contains("This code is not valid.", Phone.WaitFor("Redeem Code Error"));
            Phone.Do("tap OK");
            Phone.Do("back");
            Assert.Contains("Credits Available: 15", Phone.Do("tap accountButton"));
        }

        [Fact]
        public void ASupportRequestReachesTheBackEndWithTheAppLog()
        {
            var email = SignIn();
            Phone.Do("tap accountButton");
            Phone.Do("tap Submit a Support Request");
            Phone.Do("type SupportRequestContents My recordings stop halfway");
            Phone.Do("tap Submit");
            Assert.Contains("Successfully submitted the support request.", Phone.WaitFor("Successfully"));
            Phone.Do("tap OK");
            Assert.StartsWith("[mainPage]", Phone.WaitFor("[mainPage]"));

            var sent = BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Support.Single();
            Assert.Equal("My recordings stop halfway", (string)sent["Description"]);
            Assert.StartsWith(Phone.On(_ => Logger.GetLog()).Substring(0, 200), (string)sent["Log"]);
        }

        [Fact]
        public void TwoStarsOnTheRateCardOpenTheFeedbackPageWhoseFeedbackReachesTheBackEndWithTheAppLog()
        {
            Phone.On(_ => ShopJobTests.Unrated());
            var email = LibraryJobTests.recorded();
            // Watching a recording offers the card.
            Phone.Do("tap Paper Boats");
            Phone.Do("tap playButton");
            Phone.Do("back");
            Phone.Do("tap discoverButton");
            Assert.Contains("[rateCloudAppMain] RateApp", Phone.Do("tap discoverButton"));

            ShopJobTests.Stars(2);
            Phone.Do("type editField The search could find shows by actor");
            Phone.Do("tap Send Feedback");
            Assert.StartsWith("[mainPage]", Phone.WaitFor("[mainPage]"));

            var sent = BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Support.Single();
            Assert.Equal("[Rate app feedback]\n[Stars = 2]\n\nThe search could find shows by actor", (string)sent["Description"]);
            Assert.StartsWith(Phone.On(_ => Logger.GetLog()).Substring(0, 200), (string)sent["Log"]);
        }
    }
}
