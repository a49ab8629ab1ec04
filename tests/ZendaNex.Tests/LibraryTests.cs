using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.Droid;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Recordings in the queue and library: the app's clients on a back end whose
    /// recordings finish at once, and the ranks and sort orders the app's queue and library compute.
    /// </summary>
    [Collection("Phone")]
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
        public async Task DeletedRecordingsLeaveTheLibrary()
        {
            var id = await recorded();

            Assert.True((await new LibraryClient(rest).DeleteAsync(new[] { id })).Success);

            Assert.Empty((await new LibraryClient(rest).GetAsync()).Entries);
        }

        static Cloud cloud => (Cloud)App.Instance.BindingContext;


        [Fact]
        public void QueueMovesRankItemsBehindTheRecordingOneAndUpStopsAtItsHead()
        {
            var email = Phone.SignIn();
            foreach (var id in new[] { "news-world-1", "news-world-2", "news-science-1", "news-science-2" })
            {
                var token = Phone.On(_ => Host.Services.GetRequiredService<IContentClient>().GetRecordTokenAsync(Rest.Cds, id, VideoQuality.HD)).Result;
                Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().AddAsync(token, null, null)).Wait();
            }
            var queue = Phone.On(_ => new ZendaNex.ViewModel.Queue());
            Phone.On(_ => queue.PollAsync()).Wait();
            void move(ICommand command, int index) => Phone.On(_ => ((AsyncCommand)command).ExecuteAsync(queue.Items[index])).Wait();
            string[] queued() => BackEnd.Saved().ByEmail(email).Queue.Select(e => (string)e["ContentID"]).ToArray();

            move(queue.MoveUp, 0);
            Assert.Equal(new[] { "news-world-1", "news-world-2", "news-science-1", "news-science-2" }, queued());
            move(queue.MoveDown, 0);
            Assert.Equal(new[] { "news-world-1", "news-science-1", "news-world-2", "news-science-2" }, queued());
            move(queue.MoveToBottom, 0);
            Assert.Equal(new[] { "news-world-1", "news-world-2", "news-science-2", "news-science-1" }, queued());
        }

        [Fact]
        public void AToZSortsTheDevicesRecordingsByTitleAndASecondTapReversesThem()
        {
            Phone.Home();
            Phone.Do("tap libraryButton");
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var titles = new[] { "Sort A " + tag, "Sort B " + tag };
            foreach (var title in titles.Reverse())
                File.WriteAllBytes(Path.Combine(ItemDownloader.GetDownloaderPaths()[0], title + ".mp4"), Server.Media.Mp4(title, 60));
            Phone.Do("broadcast android.intent.action.MEDIA_MOUNTED");
            string[] shown() => Phone.On(_ => cloud.Library.LocalItems.Select(i => i.Title).Where(t => t.EndsWith(tag)).ToArray());
            for (var i = 0; i < 50 && shown().Length < 2; i++)
                System.Threading.Thread.Sleep(200);

            Phone.Do("tap sortRecentButton");
            Phone.Do("tap sortAZButton");
            Assert.Equal(titles, shown());
            Phone.Do("tap sortAZButton");
            Assert.Equal(titles.Reverse(), shown());
        }
    }
}
