// Stand-in for Google Cast and MediaRouter (Android.Gms.Cast*, AndroidX.MediaRouter): a device with
// Google Play services (GoogleApiAvailability answers Success, CastContext has its shared instance)
// on a network with one Chromecast (Cast.Network.cs).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
    public partial class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
        public const int ServiceVersionUpdateRequired = 2;
        public const int ServiceDisabled = 3;
        public const int ServiceInvalid = 9;
    }

    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }

    public partial class Api
    {
        public partial class Status : Java.Lang.Object
        {
            public Status(int statusCode) => StatusCode = statusCode;
            public int StatusCode { get; }
            public bool IsSuccess => StatusCode == 0;
        }
    }
}

namespace Android.Gms.Common.Images
{
    public partial class WebImage : Java.Lang.Object
    {
        public WebImage(Android.Net.Uri url) => Url = url;
        public Android.Net.Uri Url { get; }
    }
}

namespace Android.Gms.Cast
{
    public partial class CastDevice : Java.Lang.Object
    {
        public string DeviceId { get; set; }
        public string FriendlyName { get; set; }
        public string ModelName { get; set; }
        public Java.Net.InetAddress InetAddress { get; set; }
        public bool IsOnLocalNetwork { get; set; }
    }

    public partial class CastMediaControlIntent : Java.Lang.Object
    {
        public static string CategoryForCast(string applicationId) => "com.google.android.gms.cast.CATEGORY_CAST/" + applicationId;
    }

    public partial class CastClass : Java.Lang.Object
    {
        public abstract partial class Listener : Java.Lang.Object
        {
            public virtual void OnApplicationStatusChanged() { }
            public virtual void OnVolumeChanged() { }
            public virtual void OnApplicationDisconnected(int statusCode) { }
        }
    }

    public partial class MediaMetadata : Java.Lang.Object
    {
        public const int MediaTypeMovie = 1;
        public const int MediaTypeTvShow = 2;
        public const string KeyTitle = "com.google.android.gms.cast.metadata.TITLE";
        public const string KeySubtitle = "com.google.android.gms.cast.metadata.SUBTITLE";
        public const string KeySeriesTitle = "com.google.android.gms.cast.metadata.SERIES_TITLE";

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public MediaMetadata(int mediaType) => MediaType = mediaType;

        public int MediaType { get; }
        public List<Android.Gms.Common.Images.WebImage> Images { get; } = new List<Android.Gms.Common.Images.WebImage>();
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v : null;
        public void AddImage(Android.Gms.Common.Images.WebImage image) => Images.Add(image);
    }

    public partial class MediaTrack : Java.Lang.Object
    {
        public const int TypeText = 1;
        public const int SubtypeSubtitles = 1;

        public long Id { get; private set; }
        public int Type { get; private set; }
        public int Subtype { get; private set; }
        public string Name { get; private set; }
        public string ContentId { get; private set; }
        public string ContentType { get; private set; }
        public string Language { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly MediaTrack track = new MediaTrack();
            public Builder(long trackId, int trackType) { track.Id = trackId; track.Type = trackType; }
            public Builder SetName(string name) { track.Name = name; return this; }
            public Builder SetSubtype(int subtype) { track.Subtype = subtype; return this; }
            public Builder SetContentId(string contentId) { track.ContentId = contentId; return this; }
            public Builder SetLanguage(string language) { track.Language = language; return this; }
            public Builder SetContentType(string contentType) { track.ContentType = contentType; return this; }
            public MediaTrack Build() => track;
        }
    }

    public partial class TextTrackStyle : Java.Lang.Object
    {
        public static TextTrackStyle FromSystemSettings(Context context) => new TextTrackStyle();
    }

    public partial class MediaInfo : Java.Lang.Object
    {
        public const int StreamTypeNone = 0;
        public const int StreamTypeBuffered = 1;
        public const int StreamTypeLive = 2;

        public string ContentId { get; private set; }
        public int StreamType { get; private set; }
        public string ContentType { get; private set; }
        public MediaMetadata Metadata { get; private set; }
        public long StreamDuration { get; private set; }
        public Org.Json.JSONObject CustomData { get; private set; }
        public IList<MediaTrack> MediaTracks { get; private set; }
        public TextTrackStyle TextTrackStyle { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly MediaInfo info = new MediaInfo();
            public Builder(string contentId) => info.ContentId = contentId;
            public Builder SetStreamType(int streamType) { info.StreamType = streamType; return this; }
            public Builder SetContentType(string contentType) { info.ContentType = contentType; return this; }
            public Builder SetMetadata(MediaMetadata metadata) { info.Metadata = metadata; return this; }
            public Builder SetStreamDuration(long duration) { info.StreamDuration = duration; return this; }
            public Builder SetCustomData(Org.Json.JSONObject customData) { info.CustomData = customData; return this; }
            public Builder SetMediaTracks(IList<MediaTrack> mediaTracks) { info.MediaTracks = mediaTracks; return this; }
            public Builder SetTextTrackStyle(TextTrackStyle textTrackStyle) { info.TextTrackStyle = textTrackStyle; return this; }
            public MediaInfo Build() => info;
        }
    }

    public partial class MediaLoadOptions : Java.Lang.Object
    {
        public bool Autoplay { get; private set; }
        public long PlayPosition { get; private set; }
        public long[] ActiveTrackIds { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly MediaLoadOptions options = new MediaLoadOptions();
            public Builder SetAutoplay(bool autoplay) { options.Autoplay = autoplay; return this; }
            public Builder SetPlayPosition(long playPosition) { options.PlayPosition = playPosition; return this; }
            public Builder SetActiveTrackIds(long[] activeTrackIds) { options.ActiveTrackIds = activeTrackIds; return this; }
            public MediaLoadOptions Build() => options;
        }
    }

    public partial class MediaStatus : Java.Lang.Object
    {
        public const int PlayerStateUnknown = 0;
        public const int PlayerStateIdle = 1;
        public const int PlayerStatePlaying = 2;
        public const int PlayerStatePaused = 3;
        public const int PlayerStateBuffering = 4;
        public const int IdleReasonNone = 0;
        public const int IdleReasonFinished = 1;
        public const int IdleReasonCanceled = 2;
        public const int IdleReasonInterrupted = 3;
        public const int IdleReasonError = 4;

        public int PlayerState { get; set; }
        public int IdleReason { get; set; }
        public long StreamPosition { get; set; }
        public MediaInfo MediaInfo { get; set; }
        public Org.Json.JSONObject CustomData { get; set; }
    }
}

namespace Android.Gms.Cast.Framework
{
    public static partial class CastStates
    {
        public const int NoDevicesAvailable = 1;
        public const int NotConnected = 2;
        public const int Connecting = 3;
        public const int Connected = 4;
    }

    public partial interface ICastStateListener : Android.Runtime.IJavaObject
    {
        void OnCastStateChanged(int newState);
    }

    public partial interface ISessionManagerListener : Android.Runtime.IJavaObject
    {
        void OnSessionStarting(Java.Lang.Object session);
        void OnSessionStarted(Java.Lang.Object session, string sessionId);
        void OnSessionStartFailed(Java.Lang.Object session, int error);
        void OnSessionEnding(Java.Lang.Object session);
        void OnSessionEnded(Java.Lang.Object session, int error);
        void OnSessionSuspended(Java.Lang.Object session, int reason);
        void OnSessionResuming(Java.Lang.Object session, string sessionId);
        void OnSessionResumed(Java.Lang.Object session, bool wasSuspended);
        void OnSessionResumeFailed(Java.Lang.Object session, int error);
    }

    public partial class CastSession : Java.Lang.Object
    {
        public Android.Gms.Cast.Framework.Media.RemoteMediaClient RemoteMediaClient { get; set; }
        public Android.Gms.Cast.CastDevice CastDevice { get; set; }
        public double Volume { get; set; }
        public bool Mute { get; set; }
        public bool IsConnected { get; set; }
        public bool IsConnecting { get; set; }
        public bool IsDisconnected { get; set; } = true;
        public bool IsDisconnecting { get; set; }
    }

    public partial class SessionManager : Java.Lang.Object
    {
        private readonly List<ISessionManagerListener> listeners = new List<ISessionManagerListener>();

        public CastSession CurrentCastSession { get; private set; }

        public void AddSessionManagerListener(ISessionManagerListener listener, Java.Lang.Class sessionClass) => listeners.Add(listener);
        public void RemoveSessionManagerListener(ISessionManagerListener listener) => listeners.Remove(listener);
    }

    public partial class CastContext : Java.Lang.Object
    {
        private static CastContext sharedInstance;

        /// <summary>The one Cast context of the application, made on first use.</summary>
        public static CastContext GetSharedInstance(Context context) => sharedInstance ??= new CastContext();

        public SessionManager SessionManager { get; } = new SessionManager();
        public void AddCastStateListener(ICastStateListener listener) { }
        public void RemoveCastStateListener(ICastStateListener listener) { }
    }

    public abstract partial class SessionProvider : Java.Lang.Object { }

    public partial interface IOptionsProvider : Android.Runtime.IJavaObject
    {
        CastOptions GetCastOptions(Context appContext);
        IList<SessionProvider> GetAdditionalSessionProviders(Context appContext);
    }

    public partial class CastOptions : Java.Lang.Object
    {
        public string ReceiverApplicationId { get; private set; }
        public Android.Gms.Cast.Framework.Media.CastMediaOptions CastMediaOptions { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly CastOptions options = new CastOptions();
            public Builder SetReceiverApplicationId(string applicationId) { options.ReceiverApplicationId = applicationId; return this; }
            public Builder SetCastMediaOptions(Android.Gms.Cast.Framework.Media.CastMediaOptions mediaOptions) { options.CastMediaOptions = mediaOptions; return this; }
            public CastOptions Build() => options;
        }
    }
}

namespace Android.Gms.Cast.Framework.Media
{
    public partial class MediaIntentReceiver : Java.Lang.Object
    {
        public const string ActionRewind = "com.google.android.gms.cast.framework.action.REWIND";
        public const string ActionTogglePlayback = "com.google.android.gms.cast.framework.action.TOGGLE_PLAYBACK";
        public const string ActionForward = "com.google.android.gms.cast.framework.action.FORWARD";
        public const string ActionStopCasting = "com.google.android.gms.cast.framework.action.STOP_CASTING";
    }

    public partial class NotificationOptions : Java.Lang.Object
    {
        public IList<string> Actions { get; private set; }
        public int[] CompatActionIndices { get; private set; }
        public long SkipStepMs { get; private set; }
        public string TargetActivityClassName { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly NotificationOptions options = new NotificationOptions();
            public Builder SetActions(IList<string> actions, int[] compatActionIndices) { options.Actions = actions; options.CompatActionIndices = compatActionIndices; return this; }
            public Builder SetSkipStepMs(long skipStepMs) { options.SkipStepMs = skipStepMs; return this; }
            public Builder SetTargetActivityClassName(string className) { options.TargetActivityClassName = className; return this; }
            public NotificationOptions Build() => options;
        }
    }

    public partial class CastMediaOptions : Java.Lang.Object
    {
        public NotificationOptions NotificationOptions { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly CastMediaOptions options = new CastMediaOptions();
            public Builder SetNotificationOptions(NotificationOptions notificationOptions) { options.NotificationOptions = notificationOptions; return this; }
            public CastMediaOptions Build() => options;
        }
    }

    public partial class RemoteMediaClient : Java.Lang.Object
    {
        private readonly List<Callback> callbacks = new List<Callback>();

        public MediaStatus MediaStatus { get; set; }
        public MediaInfo MediaInfo => MediaStatus?.MediaInfo;
        public int PlayerState => MediaStatus?.PlayerState ?? MediaStatus.PlayerStateUnknown;
        public int IdleReason => MediaStatus?.IdleReason ?? MediaStatus.IdleReasonNone;
        public bool HasMediaSession => MediaStatus?.MediaInfo != null;

        public void RegisterCallback(Callback callback) => callbacks.Add(callback);
        public void UnregisterCallback(Callback callback) => callbacks.Remove(callback);

        public Task<IMediaChannelResult> RequestStatusAsync() => RequestStatus();
        public Task<IMediaChannelResult> SetActiveMediaTracks(long[] trackIds) => Load(null, null);

        public partial interface IMediaChannelResult : Android.Runtime.IJavaObject
        {
            Android.Gms.Common.Api.Status Status { get; }
        }

        private sealed class ChannelResult : Java.Lang.Object, IMediaChannelResult
        {
            public ChannelResult(Android.Gms.Common.Api.Status status) => Status = status;
            public Android.Gms.Common.Api.Status Status { get; }
        }

        public abstract partial class Callback : Java.Lang.Object
        {
            public virtual void OnStatusUpdated() { }
            public virtual void OnMetadataUpdated() { }
        }
    }
}

namespace AndroidX.MediaRouter.Media
{
    public partial class MediaRouteSelector : Java.Lang.Object
    {
        public IList<string> ControlCategories { get; } = new List<string>();

        public partial class Builder : Java.Lang.Object
        {
            private readonly MediaRouteSelector selector = new MediaRouteSelector();
            public Builder AddControlCategory(string category) { selector.ControlCategories.Add(category); return this; }
            public MediaRouteSelector Build() => selector;
        }
    }

    /// <summary>The media router; its routes: Cast.Network.cs.</summary>
    public partial class MediaRouter : Java.Lang.Object
    {
        public const int UnselectReasonUnknown = 0;
        public const int UnselectReasonDisconnected = 1;
        public const int UnselectReasonStopped = 2;
        public const int UnselectReasonRouteChanged = 3;

        private static MediaRouter instance;
        private readonly List<Callback> callbacks = new List<Callback>();

        public static MediaRouter GetInstance(Context context) => instance ??= new MediaRouter();

        public IList<RouteInfo> Routes { get; } = new List<RouteInfo>();
        public RouteInfo SelectedRoute { get; private set; }

        public void AddCallback(MediaRouteSelector selector, Callback callback) => callbacks.Add(callback);
        public void RemoveCallback(Callback callback) => callbacks.Remove(callback);
        public void SelectRoute(RouteInfo route) => SelectedRoute = route;
        public void Unselect(int reason) => SelectedRoute = null;

        public abstract partial class Callback : Java.Lang.Object
        {
            protected Callback() { }
            protected Callback(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void OnRouteAdded(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteRemoved(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteChanged(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteVolumeChanged(MediaRouter router, RouteInfo route) { }
        }

        public partial class RouteInfo : Java.Lang.Object
        {
            public const int PlaybackVolumeFixed = 0;
            public const int PlaybackVolumeVariable = 1;

            public string Id { get; set; }
            public string Name { get; set; }
            public Bundle Extras { get; set; } = new Bundle();
            public int Volume { get; set; }
            public int VolumeMax { get; set; }
            public int VolumeHandling { get; set; }
            public bool IsSelected { get; set; }
            public void RequestSetVolume(int volume) => Volume = volume;
        }
    }
}
