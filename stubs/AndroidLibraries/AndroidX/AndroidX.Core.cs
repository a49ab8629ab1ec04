// Stand-in for AndroidX.Core: NotificationCompat builder, NotificationManagerCompat,
// ActivityCompat/ContextCompat permission calls.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;

namespace AndroidX.Core.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public const string CategoryService = "service";
        public const string CategoryMessage = "msg";

        public partial class Builder : Java.Lang.Object
        {
            private readonly Notification notification = new Notification();

            public Builder(Context context) : this(context, null) { }

            public Builder(Context context, string channelId) => notification.ChannelId = channelId;

            public Builder SetOngoing(bool ongoing) { notification.Ongoing = ongoing; return this; }
            public Builder SetCategory(string category) { notification.Category = category; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetTicker(string tickerText) => this;
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetDefaults(int defaults) => this;
            public Builder SetDefaults(NotificationDefaults defaults) => this;
            public Builder SetPriority(int priority) => this;
            public Builder SetWhen(long when) => this;
            public Builder SetChannelId(string channelId) { notification.ChannelId = channelId; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetProgress(int max, int progress, bool indeterminate) => this;
            public Builder SetOnlyAlertOnce(bool onlyAlertOnce) => this;
            public Notification Build() => notification;
        }
    }

    public partial class NotificationManagerCompat : Java.Lang.Object
    {
        private readonly NotificationManager manager;

        private NotificationManagerCompat(Context context) => manager = (NotificationManager)context.GetSystemService(Context.NotificationService);

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(context);

        public bool AreNotificationsEnabled() => manager.AreNotificationsEnabled();

        public void Notify(int id, Notification notification) => manager.Notify(id, notification);

        public void Cancel(int id) => manager.Cancel(id);
    }

    /// <summary>Permission requests: every permission is granted on this machine.</summary>
    public partial class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        public static void RequestPermissions(global::Android.App.Activity activity, string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
        }

        public static bool ShouldShowRequestPermissionRationale(global::Android.App.Activity activity, string permission) => false;
    }
}

namespace AndroidX.Core.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;

        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, null);

        public static Android.Graphics.Color GetColor(Context context, int id) => context.Resources.GetColor(id);
    }
}
