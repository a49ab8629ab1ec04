using System.Linq;
using Xunit;
using ZendaNex.Droid;

namespace ZendaNex.Tests
{
    /// <summary>The account's jobs (2, 3, 5, 7) typed on the app as the host starts it.</summary>
    [Collection("Phone")]
    public class AccountJobTests
    {
        public AccountJobTests() => Phone.Home();

        /// <summary>Opens Settings signed out, signing out through the program if need be.</summary>
        static void signedOut()
        {
            for (var i = 0; i < 5 && Phone.Do("tap accountButton").StartsWith("Nothing"); i++)
                Phone.Do("back");
            if (!Phone.Do("show").Contains("You are not signed in"))
            {
                Phone.Do("tap Sign Out");
                Phone.WaitFor("Are you sure you want to sign out?");
                Phone.Do("tap Sign out");
            }
            var screen = "";
            for (var i = 0; i < 50 && !(screen = Phone.Do("tap accountButton")).Contains("You are not signed in"); i++)
                if (screen.StartsWith("Nothing")) Phone.Do("back");
            Assert.True(screen.Contains("You are not signed in"), Phone.Do("show"));
        }

        static string account()
        {
            var email = Rest.NewEmail();
            new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null).Wait();
            return email;
        }

        static void gotIt()
        {
            Phone.WaitFor("Got it");
            Phone.Do("tap Got it");
        }

        [Fact]
        public void SignUpByEmailMakesTheAccountAndShowsItSignedIn()
        {
            signedOut();
            var email = Rest.NewEmail();
            Phone.Do("tap Sign Up");
            Phone.Do("tap #3");
            Phone.Do("type txtFullName Tess");
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword secret1");
            Phone.Do("type txtConfirmPassword secret1");
            Phone.Do("tap btnCreateAccount");
            Phone.Do("tap Skip");
            Phone.Do("tap Skip");
            gotIt();

            Assert.Contains(BackEnd.Saved().Data.Accounts, a => a.Email == email && a.Name == "Tess");
            Assert.Contains("Label \"" + email + "\"", Phone.Do("tap accountButton"));
        }
    }
}
