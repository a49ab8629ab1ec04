using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android.Content;
using Android.Gms.Cast.Framework;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.Droid;
using ZendaNex.Model;
using MediaMetadata = Android.Gms.Cast.MediaMetadata;
using MediaStatus = Android.Gms.Cast.MediaStatus;
using RemoteMediaClient = Android.Gms.Cast.Framework.Media.RemoteMediaClient;

namespace ZendaNex.Tests
{
    /// <summary>Casting on the app as the host starts it, up to the Google Cast stand-in.</summary>
    [Collection("Phone")]
    public class CastJobTests
    {
        public CastJobTests() => Phone.Home();

        static T service<T>() => Host.Services.GetRequiredService<T>();

        static SessionManager sessions => CastContext.GetSharedInstance(null).SessionManager;

        /// <summary>
        /// Taps the recording's 'Cast to' (closing the once-only data-saving popup of a first local
        /// cast), then the Chromecast in the device list it brings up; answers that list's screen and
        /// the receiver once it holds media.
        /// </summary>
        static (string chooser, RemoteMediaClient receiver) castToTheChromecast()
        {
            var chooser = Phone.Do("tap castButton");
            if (chooser.Contains("[okButton]"))
                chooser = Phone.Do("tap okButton");
            Phone.Do("tap Living Room TV");
            RemoteMediaClient receiver = null;
            for (var i = 0; i < 100 && receiver?.MediaInfo == null; i++, Thread.Sleep(200))
                receiver = Phone.On(_ => sessions.CurrentCastSession?.RemoteMediaClient);
            return (chooser, receiver);
        }

        [Fact]
        public void ACloudRecordingIsCastToTheChromecastPickedFromTheList()
        {
            Phone.SignIn();
            var token = Phone.On(_ => service<IContentClient>().GetRecordTokenAsync(Rest.Cds, "news-science-2", VideoQuality.HD)).Result;
            Assert.True(Phone.On(_ => service<IQueueClient>().AddAsync(token, null, null)).Result.Success);
            LibraryItem item = null;
            for (var i = 0; i < 200 && item == null; i++, Thread.Sleep(200))
                item = service<ILibraryClient>().GetAsync().Result?.Entries?.FirstOrDefault();
            while (Phone.Do("show").Contains("\"Got it\""))
                Phone.Do("tap Got it");
            Phone.Do("tap libraryButton");
            Phone.Do("tap Cloud");
            Phone.Do("tap refreshButton");
            Phone.Do("tap Night Sky");
            Phone.On(_ => service<ILocalLibrary>().SetBookMarkTimeForCloudId(item.ID, 65));
            Phone.On(phone => phone.TakeErrors());

            var (chooser, receiver) = castToTheChromecast();
            var media = receiver?.MediaInfo;
            var controller = Phone.WaitFor("Label \"Playing\"");
            var paused = Phone.Do("tap playPauseButton");
            var state = receiver?.PlayerState;
            Phone.Do("tap forwardButton");
            var position = receiver?.MediaStatus?.StreamPosition;
            Phone.Do("tap rewindButton");
            var rewound = receiver?.MediaStatus?.StreamPosition;
            Phone.Do("tap muteButton");
            var muted = Phone.On(_ => sessions.CurrentCastSession?.Mute);
            var stopped = Phone.Do("tap stopButton");
            var errors = Phone.On(phone => phone.TakeErrors());
            var casting = service<ILibraryClient>().GetCastingAsync(item.ID).Result;

            Assert.Contains("Label \"Living Room TV\"", chooser);
            Assert.Equal((casting.url, "Night Sky", "60"), (media?.ContentId, media?.Metadata.GetString(MediaMetadata.KeyTitle), media?.CustomData.GetString("startPosition")));
            Assert.Contains("Page ZendaNex.CastVideoControllerPage", controller);
            Assert.Contains("Label \"Playing\"", controller);
            Assert.Contains("Label \"Paused\"", paused);
            Assert.Equal<(int?, long?, long?, bool?)>((MediaStatus.PlayerStatePaused, 10000, 0, true), (state, position, rewound, muted));
            Assert.Equal<(int?, bool)>((MediaStatus.PlayerStateIdle, false), (receiver?.PlayerState, Phone.On(_ => sessions.CurrentCastSession != null)));
            Assert.DoesNotContain("CastVideoControllerPage", stopped);
            Assert.Equal("", errors);
        }

        [Fact]
        public void ADownloadedRecordingIsCastFromThePhonesWebServer()
        {
            Phone.Do("tap libraryButton");
            var title = "Cast " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var file = Server.Media.Mp4(title, 60);
            File.WriteAllBytes(Path.Combine(ItemDownloader.GetDownloaderPaths()[0], title + ".mp4"), file);
            Phone.On(_ =>
            {
                Android.App.Application.Context.SendBroadcast(new Intent("android.intent.action.MEDIA_MOUNTED"));
                return 0;
            });
            Phone.Do("tap Device");
            Phone.WaitFor(title);
            Phone.Do("tap " + title);

            var url = castToTheChromecast().receiver?.MediaInfo?.ContentId;
            byte[] served;
            using (var http = new HttpClient())
                served = http.GetByteArrayAsync(url).Result;
            Phone.Do("tap stopButton");

            Assert.StartsWith(service<ISimpleHttpServer>().ServerURL + "/v1/files/", url);
            Assert.Equal(file, served);
        }
    }
}
