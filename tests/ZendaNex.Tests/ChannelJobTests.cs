using Xamarin.Forms;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Job 13: a channel login through its sign-in form. The back end here cannot open what
    /// AccessInfoEncryptor seals (it seals to the real back end's key), so the login ends in the
    /// back end's answer to a sealed payload it could not read, shown as an alert.
    /// </summary>
    [Collection("Phone")]
    public class ChannelJobTests
    {
        public ChannelJobTests() => Phone.Home();

        [Fact]
        public void AChannelLoginHandsItsSealedCredentialsToTheBackEnd()
        {
            Phone.SignIn();
            GotIt();
            Phone.Do("tap discoverButton");
            GotIt();
            Phone.Do("tap #5");
            GotIt();
            Phone.Do("tap dropdownBtn");
            Assert.Contains("[ChannelLoginSignIn]", Phone.Do("tap Sign in to Movie Club"));

            Phone.Do("type ChannelLoginUsername tess");
            Phone.Do("type ChannelLoginPassword secret");
            ChannelEx sealedFor = null;
            MessagingCenter.Subscribe<object, bool>(this, "ZendaNex.ChannelIsLoggingIn", (channel, _) => sealedFor = (ChannelEx)channel);
            Phone.Do("tap ChannelLoginSignIn");

            Assert.Contains("Label \"The login could not be read.\"", Phone.WaitFor("The login could not be read."));
            MessagingCenter.Unsubscribe<object, bool>(this, "ZendaNex.ChannelIsLoggingIn");
            // What the login sealed for the back end (ChannelLoginInfo.ToCredentials of the channel's login info).
            Assert.Equal(("movies", "tess", "secret"), (sealedFor?.ID, sealedFor?.LoginInfo.Username, sealedFor?.LoginInfo.Password));
            Phone.Do("tap OK");
            Phone.Do("tap closeBtn");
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
