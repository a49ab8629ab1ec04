using System.Linq;
using System.Threading.Tasks;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>Recordings in the library (jobs 12, 14, 16, 17, 18, 19, 21) through the app's clients, on a back end whose recordings finish at once.</summary>
    public class LibraryTests
    {
        readonly RestService rest = Rest.Service(BackEnd.Instant.BaseUrl);
        string email;

        /// <summary>Signs up and records one video; answers its library ID.</summary>
        async Task<string> recorded(string video = "kids-1")
        {
            email = Rest.NewEmail();
            rest.User = (await new SignupClient(rest).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null)).Data.ToObject<RestUser>();
            var token = await new ContentClient(rest).GetRecordTokenAsync(BackEnd.Instant.BaseUrl + "cds/api/v10/", video, VideoQuality.HD);
            await new QueueClient(rest).AddAsync(token, null, null);
            return Assert.Single((await new LibraryClient(rest).GetAsync()).Entries).ID;
        }

        [Fact]
        public async Task ARecordingLandsInTheLibraryWithAMessageThatCanBeMarkedRead()
        {
            var id = await recorded();
            var notifications = new NotificationClient(rest);

            var message = Assert.Single((await notifications.GetAsync()).Entries);
            Assert.Equal(id, message.RecordingID);
            Assert.True((await notifications.SetStatusAsync(message.ID, NotificationStatus.Read)).Success);

            Assert.Equal(NotificationStatus.Read, (await notifications.GetAsync(message.ID)).Status);
        }

        [Fact]
        public async Task ADownloadServesTheRecordingsFileThatCastingPlays()
        {
            var id = await recorded();

            var download = await new LibraryClient(rest).GetDownloadAsync(id);
            var file = await rest.GetDataAsync(new System.Uri(download.Url));

            Assert.Equal("ftyp", System.Text.Encoding.ASCII.GetString(file, 4, 4));
            Assert.Equal(download.Url, (await new LibraryClient(rest).GetCastingAsync(id)).url);
        }

        [Fact]
        public async Task DeletedRecordingsLeaveTheLibrary()
        {
            var id = await recorded();

            Assert.True((await new LibraryClient(rest).DeleteAsync(new[] { id })).Success);

            Assert.Empty((await new LibraryClient(rest).GetAsync()).Entries);
        }

        [Fact]
        public async Task AnOffPeakDownloadIsScheduledAcknowledgedAndFinished()
        {
            var id = await recorded();
            var library = new LibraryClient(rest);

            await library.AddToOffpeakAsync("device-1", id);
            await library.OffpeakAckAsync("device-1", id);
            await library.OffpeakFinalAsync("device-1", id, ScheduleDownloadResult.DownloadComplete);

            var steps = BackEnd.Instant.SavedStore().ByEmail(email).Offpeak.Select(o => (string)o["Status"]);
            Assert.Equal(new[] { "Scheduled", "Acknowledged", ScheduleDownloadResult.DownloadComplete.ToString() }, steps);
        }
    }
}
