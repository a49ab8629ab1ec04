using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Log in, reset password and the account's refresh, sign out and delete, typed on the app.
    /// </summary>
    [Collection("Phone")]
    public class LoginJobTests
    {
        public LoginJobTests() => Phone.Home();

        /// <summary>Settings signed out, signing out through the program if need be.</summary>
        static void signedOut()
        {
            if (!Phone.Do("tap accountButton").Contains("You are not signed in"))
            {
                Phone.Do("tap Sign Out");
                Phone.Do("tap Sign out");
                Phone.Home();
            }
            Assert.Contains("You are not signed in", Phone.WaitFor("You are not signed in"));
        }

        /// <summary>A new back-end account (signed up elsewhere); answers its sign-in.</summary>
        static RestUser account() =>
            new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Tess", Rest.NewEmail(), "secret1", null, 0, 0, null).Result.Data.ToObject<RestUser>();

        /// <summary>
        /// The log-in page, from Settings signed out; answers a new back-end account's e-mail.
        /// </summary>
        static string logInPage()
        {
            signedOut();
            var email = account().Email;
            Phone.Do("tap Sign In");
            Assert.StartsWith("[EmailLoginPage]", Phone.Do("tap #3"));
            return email;
        }

        /// <summary>Signed in to a new account, shown on Settings.</summary>
        static string signedIn()
        {
            var email = Phone.SignIn();
            Phone.WaitFor("Got it", 5);
            Phone.Do("tap Got it");
            Assert.Contains("Label \"" + email + "\"", Phone.Do("tap accountButton"));
            return email;
        }

        /// <summary>The access token the app signs its calls with, or null when it is signed out.</summary>
        static string token() => Phone.On(_ => Host.Services.GetRequiredService<IRestService>().User?.Token);

        [Fact]
        public void LogInByEmailShowsTheAccountSignedIn()
        {
            var email = logInPage();
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword secret1");
            Phone.Do("tap #2");
            Phone.WaitFor("Got it", 5);
            Phone.Do("tap Got it");

            Assert.Contains("Label \"" + email + "\"", Phone.Do("tap accountButton"));
            var saved = BackEnd.Saved();
            Assert.Equal(email, saved.ByID(saved.Data.Sessions[token()].AccountID).Email);
        }

        [Fact]
        public void LogInWithAnUnknownEmailAWrongPasswordOrFacebookShowsWhyAndStaysSignedOut()
        {
            var email = logInPage();
            Phone.Do("type txtEmail nobody-" + email);
            Phone.Do("type txtPassword secret1");
            Assert.Contains("No account uses this e-mail address.", Phone.Do("tap #2"));
            Phone.Do("tap OK");
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword wrong99");
            var screen = Phone.Do("tap #2");

            Assert.Contains("Label \"Sign In Error\"", screen);
            Assert.Contains("The password is incorrect.", screen);
            Assert.StartsWith("[EmailLoginPage]", Phone.Do("tap OK"));
            Phone.Do("back");
            Assert.Contains("Please check your internet connection", Phone.Do("tap #2"));
            Assert.Contains("RegisterNew_Login", Phone.Do("tap OK"));
            Assert.Null(token());
        }

        /// <summary>
        /// An earlier run left its sign-in stored, its access token run out: the log-in page shows
        /// its e-mail, and Sign in with the password untouched renews it.
        /// </summary>
        [Fact]
        public void LogInWithTheStoredAccountUsesItsToken()
        {
            signedOut();
            var user = account();
            Phone.On(_ => Host.Services.GetRequiredService<IUserStoreService>().SetUserAccount(new UserAccount { ID = user.ID, Email = user.Email, AuthToken = user.AuthToken }));
            Phone.Do("tap Sign In");
            Assert.Contains("[txtEmail] Entry \"" + user.Email + "\"", Phone.Do("tap #3"));
            Phone.Do("tap #2");
            Phone.WaitFor("Got it", 5);
            Phone.Do("tap Got it");

            Assert.Contains("Label \"" + user.Email + "\"", Phone.Do("tap accountButton"));
            Assert.True(BackEnd.Saved().Data.Sessions.ContainsKey(token()));
        }

        /// <summary>
        /// After a restart the app holds only the stored sign-in: Settings' refresh signs in with
        /// it.
        /// </summary>
        [Fact]
        public void SettingsSignsInWithTheStoredAccountAfterARestart()
        {
            signedOut();
            var user = account();
            Phone.On(_ => Host.Services.GetRequiredService<IUserStoreService>().SetUserAccount(new UserAccount { ID = user.ID, Email = user.Email, AuthToken = user.AuthToken }));
            Phone.Do("tap libraryButton");
            Phone.Home();
            Phone.Do("tap accountButton");

            Assert.Contains("Label \"" + user.Email + "\"", Phone.WaitFor(user.Email));
        }

        /// <summary>
        /// Apple on the web: the test is the browser (the app's URL is on the console here) and
        /// Android, handing the app the link the page answers.
        /// </summary>
        [Fact]
        public void LogInWithAppleOnTheWebSignsInWithTheEmailGiven()
        {
            signedOut();
            var email = Rest.NewEmail();
            Phone.Do("tap Sign In");
            var console = Console.Out;
            var opened = new StringWriter();
            Console.SetOut(opened);
            Phone.Do("tap #1");
            for (var i = 0; i < 50 && !opened.ToString().Contains("open "); i++)
                System.Threading.Thread.Sleep(100);
            Console.SetOut(console);
            var page = new Uri(opened.ToString().Split("open ")[1].Split('\n')[0].Trim());
            var query = System.Web.HttpUtility.ParseQueryString(page.Query);
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["nonce"] = query["nonce"], ["redirect_uri"] = query["redirect_uri"], ["first"] = "Ann", ["email"] = email });
            var link = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }).PostAsync(page.GetLeftPart(UriPartial.Path), form).Result.Headers.Location;
            Phone.Do("open " + link);
            Phone.WaitFor("Got it", 5);
            Phone.Do("tap Got it");

            Assert.Contains("Label \"" + email + "\"", Phone.Do("tap accountButton"));
            Assert.Equal("AS", BackEnd.Saved().ByEmail(email).Type);
        }

        [Fact]
        public void ResetPasswordAsksTheBackEndAndReturnsToLogIn()
        {
            var email = logInPage();
            Phone.Do("tap #3");
            Phone.Do("type txtEmail " + email);

            Assert.Contains("An email has been sent to " + email, Phone.Do("tap #1"));
            Assert.StartsWith("[EmailLoginPage]", Phone.Do("tap OK"));
            Assert.NotNull(BackEnd.Saved().ByEmail(email).ResetRequested);
        }

        [Fact]
        public void ResetPasswordOfNoOrAnUnknownEmailShowsWhyAndStays()
        {
            var email = logInPage();
            Phone.Do("tap #3");
            Phone.Do("type txtEmail");
            Assert.Contains("Please enter your email address.", Phone.Do("tap #1"));
            Phone.Do("tap OK");
            Phone.Do("type txtEmail nobody-" + email);

            Assert.Contains("No account uses this e-mail address.", Phone.Do("tap #1"));
            Assert.Contains("RegisterNew_ForgotPassword", Phone.Do("tap OK"));
        }

        [Fact]
        public void SignOutEndsTheSessionAndDeleteAccountRemovesIt()
        {
            LibraryJobTests.recorded();
            Phone.Do("tap accountButton");
            var ended = token();
            Phone.Do("tap Sign Out");
            Assert.StartsWith("Page ZendaNex.RegisterNew_Login", Phone.Do("tap Sign out"));
            Assert.Contains("You are not signed in", Phone.Do("back"));
            Assert.Contains("You Have No Cloud Recordings", Phone.Do("tap libraryButton"));
            Assert.False(BackEnd.Saved().Data.Sessions.ContainsKey(ended));
            Assert.Null(Phone.On(_ => Host.Services.GetRequiredService<IUserStoreService>().GetUserAccount()));

            var email = signedIn();
            Phone.Do("tap Delete Account");
            Phone.Do("tap DELETE");
            Assert.Contains("You are not signed in", Phone.Do("back"));
            Assert.Null(BackEnd.Saved().ByEmail(email));
        }

        [Fact]
        public void CancellingSignOutOrDeleteKeepsTheAccountSignedIn()
        {
            var email = signedIn();
            Phone.Do("tap Sign Out");
            Phone.Do("tap Cancel");
            Phone.Do("tap Delete Account");

            Assert.Contains("Label \"" + email + "\"", Phone.Do("tap Cancel"));
            Assert.True(BackEnd.Saved().Data.Sessions.ContainsKey(token()));
        }

        [Fact]
        public void RefreshShowsCreditsGainedElsewhereAndSignsOutOnceTheAccountIsDeletedElsewhere()
        {
            var email = signedIn();
            var rest = Rest.Service();
            rest.User = new LoginClient(rest).LoginWithCredentialsAsync(email, "secret1", null, 0, 0).Result.Data.ToObject<RestUser>();
            Assert.True(new RedeemClient(rest, Fake<IAnalyticsEventTracker>.Of()).RedeemCodeAsync(0, 0, "WELCOME10").Result.Success);
            Phone.Do("tap queueButton");
            Phone.Do("tap accountButton");
            Assert.Contains("Credits Available: 15", Phone.WaitFor("Credits Available: 15"));

            Assert.True(new DeleteAccountClient(rest).DeleteAsync().Result.Success);
            Phone.Do("tap queueButton");
            Phone.Do("tap accountButton");
            Phone.WaitFor("RegisterNew_Login");

            Assert.Contains("You are not signed in", Phone.Do("back"));
            Assert.Null(token());
        }
    }
}
