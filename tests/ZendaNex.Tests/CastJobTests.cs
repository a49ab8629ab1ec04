using System;
using System.Linq;
using System.Threading;
using MediaInfo = Android.Gms.Cast.MediaInfo;
using MediaMetadata = Android.Gms.Cast.MediaMetadata;
using Android.Gms.Cast.Framework;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>Casting (job 19) on the app as the host starts it, up to the Google Cast stand-in.</summary>
    [Collection("Phone")]
    public class CastJobTests
    {
        public CastJobTests() => Phone.Home();

        static T service<T>() => Host.Services.GetRequiredService<T>();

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

            Phone.Do("tap castButton");
            // What a SelectCastDevicePopup row runs (nothing built shows that popup: only CastManager.cs, left out, did).
            var device = Phone.On(_ => (Model.CastDevice)service<IGoogleCast>().GetCastDevices().Single());
            Phone.On(_ => { ((Cloud)App.Instance.BindingContext).Library.CastViewModel.CreateSession.Execute(device); return 0; });

            var session = CastContext.GetSharedInstance(null).SessionManager;
            MediaInfo media = null;
            for (var i = 0; i < 100 && media == null; i++, Thread.Sleep(200))
                media = Phone.On(_ => session.CurrentCastSession?.RemoteMediaClient?.MediaInfo);
            var casting = service<ILibraryClient>().GetCastingAsync(item.ID).Result;
            Phone.On(_ => service<ICastManagerService>().EndSessionAsync(CastDeviceType.Chromecast, EndSessionType.StopCasting)).Wait();

            Assert.Equal((casting.url, "Night Sky", "60"), (media?.ContentId, media?.Metadata.GetString(MediaMetadata.KeyTitle), media?.CustomData.GetString("startPosition")));
        }
    }
}
