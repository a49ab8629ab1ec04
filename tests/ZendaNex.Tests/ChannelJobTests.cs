using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Job 13: channel logins. The app seals the credentials to the key of its settings, the back
    /// end's, which opens them and checks them against the channel's login of its catalog.
    /// </summary>
    [Collection("Phone")]
    public class ChannelJobTests
    {
        public ChannelJobTests() => Phone.Home();

        [Fact]
        public void AChannelLoginOpensTheChannelsFoldersWithTheRightPasswordOnly()
        {
            Phone.SignIn();
            services();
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
