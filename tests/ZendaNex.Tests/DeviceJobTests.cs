using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.Droid;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>The Android head's jobs (17, 18, 20, 22, 32) on the app as the host starts it.</summary>
    [Collection("Phone")]
    public class DeviceJobTests
    {
        public DeviceJobTests() => Phone.Home();

        static T service<T>() => Host.Services.GetRequiredService<T>();

        static Cloud cloud => (Cloud)App.Instance.BindingContext;

        static T until<T>(Func<T> read, Func<T, bool> done, int seconds = 40)
        {
            var end = Environment.TickCount64 + seconds * 1000;
            T value;
            while (!done(value = read()) && Environment.TickCount64 < end)
                Thread.Sleep(200);
            return value;
        }

        /// <summary>
        /// Signs in to a new account and queues a recording; answers it once it is in the library.
        /// </summary>
        static LibraryItem recorded(Action signedIn = null)
        {
            Phone.SignIn();
            signedIn?.Invoke();
            var token = Phone.On(_ => service<IContentClient>().GetRecordTokenAsync(Rest.Cds, "kids-1", VideoQuality.HD)).Result;
            Assert.True(Phone.On(_ => service<IQueueClient>().AddAsync(token, null, null)).Result.Success);
            return until(() => service<ILibraryClient>().GetAsync().Result?.Entries?.FirstOrDefault(), e => e != null);
        }

        /// <summary>
        /// A recording (see recorded) listed in the Cloud library; answers it and the list as
        /// shown.
        /// </summary>
        static (LibraryItem Item, string Screen) listed()
        {
            var item = recorded();
            while (Phone.Do("show").Contains("\"Got it\""))
                Phone.Do("tap Got it");
            Phone.Do("tap libraryButton");
            Phone.Do("tap Cloud");
            return (item, Phone.Do("tap refreshButton"));
        }

        [Fact]
        public void ADownloadGoesThroughDownloadManagerAndLandsTheRecording()
        {
            var (item, cloud) = listed();
            var completed = new TaskCompletionSource<AsyncCompletedEventArgs>();
            var downloader = service<IItemDownloader>();
            EventHandler<AsyncCompletedEventArgs> done = (s, e) => completed.TrySetResult(e);
            downloader.DownloadComplete += done;
            try
            {
                Phone.Do("tap " + item.Title);
                Phone.Do("tap downloadButton");

                Assert.True(completed.Task.Wait(30000));
                var progress = (DownloadProgress)completed.Task.Result.UserState;
                Assert.Equal((Model.DownloadStatus.Completed, false, item.ID), (progress.Status, progress.IsCustomError, progress.Id));
                Assert.Equal(item.ExpectedFileLength, new FileInfo(progress.LocalFilePath).Length);
                // Paper Boats runs 11 minutes (catalog.json), in the cloud and as its file tells on
                // the device.
                Phone.Do("back");
                Phone.Do("tap deviceButton");
                Assert.Contains("Label \"11:00\"", cloud);
                Assert.Contains("Label \"11:00\"", Phone.WaitFor("Label \"11:00\"", 10));
                // Its details there tell the day it was recorded, as the file's tags do.
                var recorded = "Recorded: " + item.Recorded.ToLocalTime().ToString("d");
                Assert.Contains(recorded, Phone.Do("tap " + item.Title));
            }
            finally
            {
                downloader.DownloadComplete -= done;
            }
        }

        /// <summary>Runs an action on each broadcast it is registered for.</summary>
        sealed class Receiver : BroadcastReceiver
        {
            readonly Action action;

            public Receiver(Action action) => this.action = action;

            public override void OnReceive(Context context, Intent intent) => action();
        }

        [Fact]
        public void CancelDownloadRemovesTheFileAndTheQueuedItem()
        {
            var item = listed().Item;
            Phone.Do("tap " + item.Title);
            var folder = ItemDownloader.GetDownloaderPaths()[0];
            var files = Directory.GetFiles(folder).OrderBy(f => f).ToList();
            // The user cancels once the file is written, before the app takes it: the download's
            // broadcast reaches this registered receiver before the app's declared one.
            string cancelled = null;
            var receiver = new Receiver(() => cancelled ??= Phone.Do("tap cancelDownloadButton"));
            var context = Android.App.Application.Context;
            context.RegisterReceiver(receiver, new IntentFilter(Android.App.DownloadManager.ActionDownloadComplete));
            try
            {
                Phone.Do("tap downloadButton");
                until(() => cancelled, c => c != null, 30);
            }
            finally
            {
                context.UnregisterReceiver(receiver);
            }
            var screen = Phone.WaitFor("[downloadButton]");

            Assert.DoesNotContain("Nothing to tap", cancelled);
            Assert.Contains("[downloadButton] Button \"Download\"", screen);
            Assert.Equal(files, Directory.GetFiles(folder).OrderBy(f => f).ToList());
            Assert.DoesNotContain(Phone.On(_ => service<IItemDownloader>().GetDownloadItemsAsync()).Result, d => d.Id == item.ID);
        }

        [Fact]
        public void AnOffPeakRecordingIsDownloadedOnTheSchedulePushAndReportedToTheBackEnd()
        {
            var store = service<IUserStoreService>();
            string email = null;
            var item = recorded(() =>
            {
                // The library is listed once before the recording comes, so it is new to the device.
                while (Phone.Do("show").Contains("\"Got it\""))
                    Phone.Do("tap Got it");
                email = Phone.On(_ => service<IAccountService>().UserInfo.Email);
                Phone.Do("tap libraryButton");
                Phone.Do("tap Cloud");
                Phone.Do("tap refreshButton");
                Assert.True(until(() => store.GetAutoDownloadDBCreated(email), d => d, 10));
            });
            var now = DateTime.Now.TimeOfDay;
            // Off-peak from now + from hours to now + to hours, and auto-download, as the user sets
            // them (Settings > Download Options).
            void window(int from, int to, bool on = true)
            {
                string at(int h) => (now + TimeSpan.FromHours(24 + h)).ToString(@"hh\:mm");
                Phone.Home();
                Phone.Do("tap accountButton");
                var screen = Phone.Do("tap Download Options");
                if (!screen.Contains("[offPeakSwitch] Switch " + (on ? "on" : "off")))
                    screen = Phone.Do("tap offPeakSwitch");
                if (on)
                {
                    Phone.Do("type offPeakBegin " + at(from));
                    Phone.Do("type offPeakEnd " + at(to));
                }
                if (!screen.Contains("[autoDownloadSwitch] Switch " + (on ? "on" : "off")))
                    Phone.Do("tap autoDownloadSwitch");
                Phone.Do("back");
            }
            string[] steps() => BackEnd.Saved().ByEmail(email).Offpeak.Select(o => (string)o["Status"]).ToArray();
            var completed = new TaskCompletionSource<AsyncCompletedEventArgs>();
            var downloader = service<IItemDownloader>();
            EventHandler<AsyncCompletedEventArgs> done = (s, e) => completed.TrySetResult(e);
            downloader.DownloadComplete += done;
            try
            {
                Phone.Do("tap Cloud");
                Phone.Do("tap refreshButton");
                window(1, 2);
                Phone.Do("tap libraryButton");
                Phone.Do("tap " + item.Title);
                Phone.Do("tap downloadButton");
                Phone.Do("tap Off-Peak");
                Assert.Equal(new[] { "Scheduled" }, until(steps, s => s.Length > 0, 10));

                window(-1, 1);
                var data = "{\"data\":{\"rid\":\"" + item.ID + "\",\"uid\":\"" + store.GetUniqueDeviceID() + "\"}}";
                Phone.Do("push nt=s st=sd id=sd-1 data=" + Uri.EscapeDataString(data));

                Assert.True(completed.Task.Wait(30000));
                var progress = (DownloadProgress)completed.Task.Result.UserState;
                Assert.Equal(item.ExpectedFileLength, new FileInfo(progress.LocalFilePath).Length);
                Assert.Equal(new[] { "Scheduled", "Acknowledged", nameof(ScheduleDownloadResult.DownloadComplete) }, until(steps, s => s.Length > 2, 10));
            }
            finally
            {
                downloader.DownloadComplete -= done;
                window(0, 0, false);
            }
        }

        [Fact]
        public void TheAlarmInTheBackgroundPollsTheQueue()
        {
            Phone.SignIn();
            Phone.Do("tap libraryButton");
            var token = Phone.On(_ => service<IContentClient>().GetRecordTokenAsync(Rest.Cds, "kids-2", VideoQuality.HD)).Result;
            var queued = Phone.On(_ => service<IQueueClient>().AddAsync(token, null, null)).Result;
            Assert.True(queued.Success);
            Assert.NotEqual((string)queued.Data["ID"], Phone.On(_ => cloud.Queue.ActiveRecording?.ID));

            // The Home button puts the app to sleep, which stops its foreground poll.
            Phone.Do("home");
            Phone.Do("broadcast com.playonrecorder.cloudapp.action.ALARM");
            var recording = until(() => Phone.On(_ => cloud.Queue.ActiveRecording), r => r?.ID == (string)queued.Data["ID"], 20);
            Phone.Do("launch");

            Assert.Equal("The Storm", recording?.Title);
        }

        /// <summary>
        /// A TV: the host started with --tv, in a process of its own on a new phone's folder
        /// (TMPDIR), on the assemblies copied here (this folder's runtime and dependency files);
        /// what it prints is added to screen.
        /// </summary>
        static Process tv(string folder, StringBuilder screen)
        {
            var start = new ProcessStartInfo("dotnet", "exec --runtimeconfig ZendaNex.Tests.runtimeconfig.json --depsfile ZendaNex.Tests.deps.json AndroidHost.dll --tv") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true };
            start.Environment["TMPDIR"] = folder;
            var process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { lock (screen) screen.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            return process;
        }

        static void quit(Process tv, string folder)
        {
            tv.StandardInput.Close();
            if (!tv.WaitForExit(30000))
                tv.Kill(true);
            Directory.Delete(folder, true);
        }

        static string tvMedia(string folder) => Path.Combine(folder, "android-data", Path.GetRelativePath(Context.DataRoot, ItemDownloader.GetDownloaderPaths()[0]));

        static string tvLibrary(HttpClient http) => until(() => { try { return http.GetStringAsync("http://127.0.0.1:61514/v1/library").Result; } catch (AggregateException) { return null; } }, b => b != null, 60);

        [Fact]
        public void TheTvWebServerServesTheLocalLibrary()
        {
            var folder = Path.Combine(Path.GetTempPath(), "zendanex-tv-" + Guid.NewGuid().ToString("N"));
            var title = "Served" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Directory.CreateDirectory(tvMedia(folder));
            var subtitles = new Dictionary<string, string> { ["SubsLanguages"] = "en", ["SubsTrack_en"] = "WEBVTT\n" };
            File.WriteAllBytes(Path.Combine(tvMedia(folder), title + ".mp4"), Server.Media.Mp4(title, 60, subtitles));
            using var tv = DeviceJobTests.tv(folder, new StringBuilder());
            try
            {
                using var http = new HttpClient();
                var body = tvLibrary(http);

                Assert.StartsWith("{\"total_entries\":", body);
                Assert.Contains("/" + title + ".mp4\"", body);
                Assert.Contains("/" + title + "_en.vtt\"", body);
            }
            finally
            {
                quit(tv, folder);
            }
        }

        [Fact]
        public void OnATvDownloadsGoThroughFetchAndCancelDownloadDeletesThePartialFile()
        {
            // The TV signs in with a code to an account with three recordings, on a back end at the
            // app's setting whose files come slowly.
            var back = BackEnd.AtAppSetting;
            var rest = Rest.Service(back.BaseUrl);
            var email = Rest.NewEmail();
            rest.User = new SignupClient(rest).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null).Result.Data.ToObject<RestUser>();
            foreach (var video in new[] { "news-science-1", "kids-1", "news-science-2" })
                new QueueClient(rest).AddAsync(new ContentClient(rest).GetRecordTokenAsync(back.BaseUrl + "cds/api/v10/", video, VideoQuality.HD).Result, null, null).Wait();
            until(() => new LibraryClient(rest).GetAsync().Result.Entries.Count, n => n == 3);
            var folder = Path.Combine(Path.GetTempPath(), "zendanex-tv-" + Guid.NewGuid().ToString("N"));
            var screen = new StringBuilder();
            using var tv = DeviceJobTests.tv(folder, screen);
            // Types a line and answers what the TV printed after it, once that holds text.
            string line(string text, string shows = "Page ")
            {
                int from;
                lock (screen)
                    from = screen.Length;
                tv.StandardInput.WriteLine(text);
                string after() { lock (screen) return screen.ToString(from, screen.Length - from); }
                var said = until(after, s => s.Contains(shows), 60);
                // The page is whole once nothing more comes for a moment.
                do
                    Thread.Sleep(300);
                while (said != (said = after()));
                return said;
            }
            var media = tvMedia(folder);
            try
            {
                until(() => { lock (screen) return screen.ToString(); }, s => s.Contains("[settingsIcon]"), 60);
                line("tap settingsIcon");
                // Off-peak from an hour after now to two (Settings > Download Options), so the TV
                // neither downloads by itself nor skips the Now / Off-Peak sheet, as it would
                // inside its default window (02:00 to 07:00).
                line("tap Download Options");
                var now = DateTime.Now.TimeOfDay;
                line("type offPeakBegin " + (now + TimeSpan.FromHours(25)).ToString(@"hh\:mm"));
                line("type offPeakEnd " + (now + TimeSpan.FromHours(26)).ToString(@"hh\:mm"));
                line("back");
                // A pairing page left with back polls its code no more.
                line("tap Sign In");
                until(() => line("show"), s => Regex.IsMatch(s, @"\[CodeText\] Label ""\w+"""));
                line("back");
                var log = Path.Combine(folder, "android-data", Path.GetRelativePath(Context.DataRoot, new LoggerService().LogPath), "log.log");
                int polls() => Regex.Matches(File.ReadAllText(log), "PairingPage.initCodeTimer").Count;
                var left = polls();
                line("wait 7");
                var polledAfterBack = polls() - left;
                line("tap Sign In");
                var code = until(() => Regex.Match(line("show"), @"\[CodeText\] Label ""(\w+)""").Groups[1].Value, c => c != "");
                using var http = new HttpClient();
                http.PostAsync(back.BaseUrl + "activate", new FormUrlEncodedContent(new Dictionary<string, string> { ["code"] = code, ["email"] = email, ["password"] = "secret1" })).Result.EnsureSuccessStatusCode();
                until(() => line("wait 1"), s => !s.Contains("PairingPage"));
                line("back");
                while (line("show").Contains("\"Got it\""))
                    line("tap Got it");
                // The signed-in Settings open the system's captions settings, whose language the TV takes.
                line("tap settingsIcon");
                var captions = line("tap Closed Captioning");
                // Recording Credits list the store's credit packs.
                var packs = line("tap Recording Credits", "[productsList]");
                line("back");
                line("back");
                line("tap Cloud");
                until(() => line("tap refreshButton"), s => s.Contains("Deep Sea"));

                line("tap Deep Sea");
                line("tap downloadButton", "Now");
                line("tap Now");
                line("tap Deep Sea");
                until(() => line("show"), s => s.Contains("[cancelDownloadButton]"));
                var partial = File.Exists(Path.Combine(media, "Deep Sea.mp4"));
                line("tap cancelDownloadButton");
                var cancelled = until(() => line("show"), s => s.Contains("[downloadButton]"), 10);
                line("back");
                foreach (var title in new[] { "Paper Boats", "Night Sky" })
                {
                    line("tap " + title);
                    line("tap downloadButton", "Now");
                    line("tap Now");
                }
                line("tap Device");
                // The Device tab's rows: title, then duration.
                string rows(string shown) => shown.Contains("[localItemsView]") ? shown.Substring(shown.IndexOf("[localItemsView]")) : "";
                var device = rows(until(() => line("show"), s => rows(s).Contains("Night Sky") && rows(s).Contains("Paper Boats")));
                var library = tvLibrary(http);

                Assert.Equal(0, polledAfterBack);
                Assert.Contains("open android.settings.CAPTIONING_SETTINGS\n", captions);
                Assert.Contains("Label \"10 Credits for 4.99 USD\"", packs);
                Assert.True(partial);
                Assert.Contains("[downloadButton] Button \"Download\"", cancelled);
                Assert.False(File.Exists(Path.Combine(media, "Deep Sea.mp4")));
                Assert.Contains("Label \"Paper Boats\"\n                  Label \"11:00\"", device);
                Assert.Contains("Label \"Night Sky\"\n                  Label \"25:00\"", device);
                Assert.Contains("/Paper%20Boats.mp4\"", library);
                Assert.Contains("/Night%20Sky.mp4\"", library);
                Assert.DoesNotContain("Deep", library);
            }
            finally
            {
                quit(tv, folder);
            }
        }

        [Fact]
        public void APushTokenIsRegisteredAndAMessagePushOpensTheMessage()
        {
            var item = recorded();
            var email = Phone.On(_ => service<IAccountService>().UserInfo.Email);
            Phone.Do("tap libraryButton");
            // The installation's token, which Firebase handed to the app's messaging service at its
            // first start.
            var token = Phone.On(_ => Firebase.Iid.FirebaseInstanceId.Instance.Token);

            var devices = until(() => BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Devices, d => d.Any(), 10);
            Assert.Contains(devices, d => d.Contains(token));

            var id = BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Notifications.Select(n => (string)n["ID"]).Single();
            Phone.Do("home");
            Phone.Do("push nt=n nid=" + id);
            var notifications = (Android.App.NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            var shown = until(() => Phone.On(_ => notifications.ActiveNotifications.Values.Select(n => n.ContentText).ToList()), t => t.Any(m => m.Contains(item.Title)), 10);
            Phone.Do("launch");

            Assert.Contains(shown, m => m.Contains(item.Title));
        }

        [Fact]
        public void AMountedDriveBringsItsRecordingsIntoTheLibrary()
        {
            Phone.Do("tap libraryButton");
            var title = "Mounted " + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.WriteAllBytes(Path.Combine(ItemDownloader.GetDownloaderPaths()[0], title + ".mp4"), Server.Media.Mp4(title, 60));

            Phone.Do("broadcast android.intent.action.MEDIA_MOUNTED");

            Assert.Contains(title, until(() => Phone.On(_ => cloud.Library.LocalItems.Select(i => i.Title).ToList()), t => t.Contains(title), 10));
            // The card that went in is removable storage: Settings > Download Options offers it,
            // and its choice stands until the card is out.
            Phone.Do("tap accountButton");
            Assert.Contains("[sdCardSwitch] Switch off", Phone.Do("tap Download Options"));
            try
            {
                Phone.Do("tap sdCardSwitch");
                Phone.Do("back");
                Assert.Contains("[sdCardSwitch] Switch on", Phone.Do("tap Download Options"));
                Assert.Equal(DownloadLocation.SDCard, service<IUserStoreService>().GetDownloadLocation());
            }
            finally
            {
                Phone.Do("tap sdCardSwitch");
                Phone.Do("broadcast android.intent.action.MEDIA_UNMOUNTED");
            }
        }
    }
}
