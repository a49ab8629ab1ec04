// Stand-in for Firebase messaging: with no Firebase service here, messages reach the service only
// when a host calls OnMessageReceived; the instance token is a local id kept in the app's files,
// which Firebase's start hands to the app's messaging service when it makes it (the app's first
// start).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public partial class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) => Data = data;

        public IDictionary<string, string> Data { get; }
        public string From { get; set; }
        public string MessageId { get; set; }
    }

    public partial class FirebaseMessagingService : Service
    {
        public FirebaseMessagingService() { }

        public override IBinder OnBind(Intent intent) => null;

        /// <summary>
        /// Firebase starts the service with a new token (Firebase.Provider.FirebaseInitProvider).
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == "com.google.firebase.messaging.NEW_TOKEN")
            {
                OnNewToken(intent.GetStringExtra("token"));
            }
            return StartCommandResult.NotSticky;
        }

        public virtual void OnNewToken(string token) { }

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }
}

namespace Firebase.Iid
{
    public partial class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>A token made once for this installation and kept in its files.</summary>
        public string Token
        {
            get
            {
                var context = Application.Context;
                if (context == null)
                {
                    return null;
                }
                var file = TokenFile(context);
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(file);
            }
        }

        internal static string TokenFile(Context context) => Path.Combine(context.FilesDir.AbsolutePath, "firebase_token");
    }
}

namespace Firebase.Provider
{
    /// <summary>
    /// Firebase's start, which Android creates with the app (the library's manifest declares it). On a
    /// new installation Firebase makes its token and starts the app's messaging service (the service
    /// declared for "com.google.firebase.MESSAGING_EVENT") with it, once the app has started.
    /// </summary>
    [ContentProvider(new[] { "com.zendanex.droid.firebaseinitprovider" })]
    public class FirebaseInitProvider : ContentProvider
    {
        public override bool OnCreate()
        {
            if (File.Exists(Firebase.Iid.FirebaseInstanceId.TokenFile(Context)))
            {
                return true;
            }
            var token = Firebase.Iid.FirebaseInstanceId.Instance.Token;
            var service = Context.GetType().Assembly.GetTypes().FirstOrDefault(t => typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(t)
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT")));
            if (service != null)
            {
                new Handler(Looper.MainLooper).Post(() => Context.StartService(new Intent(Context, service).SetAction("com.google.firebase.messaging.NEW_TOKEN").PutExtra("token", token)));
            }
            return true;
        }
    }
}
