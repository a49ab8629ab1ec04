// Stand-in for the Android.App members the head's notification services call: the platform
// notification builder and its defaults and priorities.
using System;
using Android.Content;

namespace Android.App
{
    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }

    [Flags]
    public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    public partial class Notification
    {
        public string TickerText { get; set; }
        public int Priority { get; set; }
        public long When { get; set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly Notification notification = new Notification();

            public Builder(Context context) { }

            public Builder SetDefaults(NotificationDefaults defaults) => this;
            public Builder SetWhen(long when) { notification.When = when; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetTicker(string tickerText) { notification.TickerText = tickerText; return this; }
            public Builder SetPriority(int priority) { notification.Priority = priority; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetChannelId(string channelId) { notification.ChannelId = channelId; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Notification Build() => notification;
        }
    }

    public partial class NotificationChannel
    {
        public bool CanShowBadge { get; private set; } = true;
        public void SetShowBadge(bool showBadge) => CanShowBadge = showBadge;
    }
}

namespace Android.App
{
    public enum DownloadPausedReason { WaitingToRetry = 1, WaitingForNetwork = 2, QueuedForWifi = 3, Unknown = 4 }
}
