// Stand-in for Google Cast and MediaRouter with one Chromecast on the network: the router lists its
// route, a session started on the selected route connects and calls the session listeners, and the
// receiver keeps the media it is sent, tells the media callbacks its new status and answers
// success.
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.MediaRouter.Media;

namespace Android.Gms.Cast
{
    public partial class CastDevice
    {
        private const string ExtraDeviceId = "com.google.android.gms.cast.EXTRA_CAST_DEVICE_ID";

        /// <summary>The one Chromecast on this network.</summary>
        internal static readonly CastDevice OnNetwork = new CastDevice { DeviceId = "chromecast-1", FriendlyName = "Living Room TV", ModelName = "Chromecast", IsOnLocalNetwork = true };

        internal static Bundle ToBundle(CastDevice device)
        {
            var extras = new Bundle();
            extras.PutString(ExtraDeviceId, device.DeviceId);
            return extras;
        }

        public static CastDevice GetFromBundle(Bundle extras) => extras?.GetString(ExtraDeviceId) == OnNetwork.DeviceId ? OnNetwork : null;
    }
}

namespace Android.Gms.Cast.Framework
{
    public partial class SessionManager
    {
        /// <summary>Connects a session to the device of the selected route and tells the listeners.</summary>
        public void StartSession(Intent intent)
        {
            var device = CastDevice.GetFromBundle(MediaRouter.GetInstance(null).SelectedRoute?.Extras);
            if (device == null)
            {
                return;
            }
            var session = CurrentCastSession = new CastSession { CastDevice = device, RemoteMediaClient = new Media.RemoteMediaClient(), Volume = 1, IsConnecting = true, IsDisconnected = false };
            foreach (var listener in listeners.ToArray())
                listener.OnSessionStarting(session);
            session.IsConnecting = false;
            session.IsConnected = true;
            foreach (var listener in listeners.ToArray())
                listener.OnSessionStarted(session, Guid.NewGuid().ToString("N"));
        }

        public void EndCurrentSession(bool stopCasting)
        {
            var session = CurrentCastSession;
            if (session == null)
            {
                return;
            }
            session.IsConnected = false;
            session.IsDisconnecting = true;
            foreach (var listener in listeners.ToArray())
                listener.OnSessionEnding(session);
            session.IsDisconnecting = false;
            session.IsDisconnected = true;
            CurrentCastSession = null;
            foreach (var listener in listeners.ToArray())
                listener.OnSessionEnded(session, 0);
        }
    }

    public partial class CastContext
    {
        public int CastState => SessionManager.CurrentCastSession?.IsConnected == true ? CastStates.Connected : CastStates.NotConnected;
    }
}

namespace Android.Gms.Cast.Framework.Media
{
    public partial class RemoteMediaClient
    {
        /// <summary>The receiver plays what it is sent, from the given position.</summary>
        public Task<IMediaChannelResult> Load(MediaInfo mediaInfo, MediaLoadOptions loadOptions)
        {
            MediaStatus = new MediaStatus { MediaInfo = mediaInfo, PlayerState = loadOptions.Autoplay ? MediaStatus.PlayerStatePlaying : MediaStatus.PlayerStatePaused, StreamPosition = loadOptions.PlayPosition };
            return changed();
        }

        public Task<IMediaChannelResult> Play() => setState(MediaStatus.PlayerStatePlaying);
        public Task<IMediaChannelResult> Pause() => setState(MediaStatus.PlayerStatePaused);
        public Task<IMediaChannelResult> Stop() => setState(MediaStatus.PlayerStateIdle);

        public Task<IMediaChannelResult> Seek(long position)
        {
            if (MediaStatus != null)
                MediaStatus.StreamPosition = position;
            return changed();
        }

        public Task<IMediaChannelResult> RequestStatus() => answer();

        private Task<IMediaChannelResult> setState(int playerState)
        {
            if (MediaStatus != null)
                MediaStatus.PlayerState = playerState;
            return changed();
        }

        /// <summary>The receiver sends its new status to the registered callbacks, then answers.</summary>
        private Task<IMediaChannelResult> changed()
        {
            foreach (var callback in callbacks.ToArray())
                callback.OnStatusUpdated();
            return answer();
        }

        private static Task<IMediaChannelResult> answer() => Task.FromResult<IMediaChannelResult>(new ChannelResult(new Android.Gms.Common.Api.Status(0)));
    }
}

namespace AndroidX.MediaRouter.Media
{
    public partial class MediaRouter
    {
        private MediaRouter()
        {
            var device = Android.Gms.Cast.CastDevice.OnNetwork;
            Routes.Add(new RouteInfo { Id = "com.google.android.gms/.cast.media.CastMediaRouteProviderService:" + device.DeviceId, Name = device.FriendlyName, Extras = Android.Gms.Cast.CastDevice.ToBundle(device) });
        }
    }
}
