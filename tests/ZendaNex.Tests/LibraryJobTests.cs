using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The library list, sort and bulk delete, resending a recording's e-mail,
    /// playing a recording and the settings, through the app.
    /// </summary>
    [Collection("Phone")]
    public class LibraryJobTests
    {
        public LibraryJobTests() => Phone.Home();

        /// <summary>
        /// Signs in, records the given videos, then Paper Boats, through the back end and shows
        /// them in the Cloud library; answers the e-mail.
        /// </summary>
        internal static string recorded(params string[] first)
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

        /// <summary>
        /// Runs a typed line, then closes the tips it brings up ("Got it"); answers the screen.
        /// </summary>
        static string go(string line)
        {
            var screen = Phone.Do(line);
            while (screen.Contains("\"Got it\""))
                screen = Phone.Do("tap Got it");
            return screen;
        }

        [Fact]
        public void ARecordingIsListedAndSortedInTheCloudLibrary()
        {
            recorded("news-science-2");

            var screen = Phone.Do("tap sortAZButton");

            Assert.Matches("Label \"Night Sky\"[\\s\\S]*Label \"Paper Boats\"", screen);
            Assert.Equal("Alphabetical", Phone.On(_ => store.GetLibrarySort()));
        }

        [Fact]
        public void BulkDeleteRemovesTheCheckedRecordingsFromTheBackEnd()
        {
            var email = recorded("news-science-2");
            Phone.Do("tap manageButton");
            var screen = Phone.Do("tap ☐");
            var rows = new[] { "Night Sky", "Paper Boats" }.OrderBy(title => screen.IndexOf("Label \"" + title + "\"")).ToArray();
            Phone.Do("tap deleteCheckedButton");
            Phone.Do("tap Yes");

            // The first row's box was ticked: that recording is gone, the other one stays.
            Assert.Equal(new[] { rows[1] }, BackEnd.Saved().ByEmail(email).Library.Select(r => (string)r["Title"]));
        }

        [Fact]
        public void PlayHandsTheRecordingsFileToThePlayer()
        {
            var email = recorded();
            var id = (string)BackEnd.Saved().ByEmail(email).Library.Single()["ID"];

            Phone.Do("tap Paper Boats");
            var playing = Phone.Do("tap playButton");
            var left = Phone.Do("back");

            // The player's renderer sets the recording's file on its native video view.
            Assert.Contains("VideoView \"" + BackEnd.Url + "wsa/library/" + id + "/file\"", playing);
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
        public void SettingsStoreTheChosenVideoQualityAndAdSkipWhichARecordingKeepsAndSends()
        {
            var email = Phone.SignIn();
            go("show");
            Phone.Do("tap accountButton");
            Phone.Do("tap Video Quality");
            Phone.Do("tap #3");
            Phone.Do("back");
            Phone.Do("tap AdSkip");
            Phone.Do("tap #4");
            Phone.Do("back");
            // Record Now on the first featured item (its credit check refreshes the account).
            go("tap discoverButton");
            var home = go("tap discoverButton");
            go("tap " + Regex.Match(home.Substring(home.IndexOf("[featuresView]")), "#\\d+").Value);
            if (go("tap recordButton").Contains("[legalDisclaimerAccept]"))
                Phone.Do("tap legalDisclaimerAccept");
            var queue = BackEnd.Saved().ByEmail(email).Queue;
            for (var i = 0; i < 50 && queue.Count == 0; i++, queue = BackEnd.Saved().ByEmail(email).Queue)
                Thread.Sleep(200);

            Assert.Equal((VideoQuality.SD, AdSkipMode.Automatic), Phone.On(_ => (store.GetVideoQuality(), store.GetAdSkipMode())));
            Assert.Equal((int)VideoQuality.SD, (int)queue.Single()["Quality"]);
            // Off the queue again, and the app's queue read, so no later test sees this recording.
            Assert.True(Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().DeleteAsync((string)queue[0]["ID"])).Result.Success);
            Phone.On(_ => ((Cloud)App.Instance.BindingContext).Queue.PollAsync()).Wait();
        }
    }
}
