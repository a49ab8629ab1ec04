using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>Jobs 14, 16 and 27: the library list and sort, resending a recording's e-mail, playing a recording and the settings, through the app.</summary>
    [Collection("Phone")]
    public class LibraryJobTests
    {
        public LibraryJobTests() => Phone.Home();

        /// <summary>Signs in, records the given videos, then Paper Boats, through the back end and shows them in the Cloud library; answers the e-mail.</summary>
        static string recorded(params string[] first)
        {
            var email = Phone.SignIn();
            Phone.On(_ =>
            {
                var rest = Host.Services.GetRequiredService<IRestService>();
                foreach (var id in first.Append("kids-1"))
                    new QueueClient(rest).AddAsync(new ContentClient(rest).GetRecordTokenAsync(Rest.Cds, id, VideoQuality.HD).Result, null, null).Wait();
                return 0;
            });
            if (Phone.Do("show").Contains("\"Got it\""))
                Phone.Do("tap Got it");
            Phone.Do("tap libraryButton");
            Phone.Do("tap Cloud");
            for (var i = 0; i < 60 && !Phone.Do("tap refreshButton").Contains("Paper Boats"); i++)
                Thread.Sleep(1000);
            return email;
        }

        static IUserStoreService store => Host.Services.GetRequiredService<IUserStoreService>();

        [Fact]
        public void ARecordingIsListedAndSortedInTheCloudLibrary()
        {
            recorded("news-science-2");

            var screen = Phone.Do("tap sortAZButton");

            Assert.Matches("Label \"Night Sky\"[\\s\\S]*Label \"Paper Boats\"", screen);
            Assert.Equal("Alphabetical", Phone.On(_ => store.GetLibrarySort()));
        }

        [Fact]
        public void PlayHandsTheRecordingsFileToThePlayer()
        {
            var email = recorded();
            var id = (string)BackEnd.Saved().ByEmail(email).Library.Single()["ID"];

            Phone.Do("tap Paper Boats");
            Phone.Do("tap playButton");
            var played = Phone.On(_ => Application.Current.MainPage.Navigation.ModalStack.Concat(Application.Current.MainPage.Navigation.NavigationStack).OfType<MediaPlayer>().Single().Cast.url);
            var left = Phone.Do("back");

            Assert.Equal(BackEnd.Url + "wsa/library/" + id + "/file", played);
            Assert.StartsWith("[detailsPage]", left);
        }

        [Fact]
        public void ResendEmailNamesTheAccountsAddressAndSendsIt()
        {
            var email = recorded();
            Phone.Do("tap Paper Boats");
            var asked = Phone.Do("tap resendEmailButton");
            Phone.Do("tap Yes");

            Assert.Contains("resend an email to " + email + " with a download link", asked);
            Assert.Contains("Check your inbox", Phone.WaitFor("Check your inbox"));
            Assert.Contains(BackEnd.Saved().ByEmail(email).Notifications, n => (string)n["Text"] == "The e-mail about Paper Boats was sent to " + email + " again.");
        }

        [Fact]
        public void SettingsStoreTheChosenVideoQualityAndAdSkip()
        {
            Phone.SignIn();
            if (Phone.Do("show").Contains("\"Got it\""))
                Phone.Do("tap Got it");
            Phone.Do("tap accountButton");
            Phone.Do("tap Video Quality");
            Phone.Do("tap #4");
            Phone.Do("back");
            Phone.Do("tap AdSkip");
            Phone.Do("tap #3");
            Phone.Do("back");

            Assert.Equal((VideoQuality.FHD, AdSkipMode.Automatic), Phone.On(_ => (store.GetVideoQuality(), store.GetAdSkipMode())));
        }
    }
}
