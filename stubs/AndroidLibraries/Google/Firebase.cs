// Stand-in for Firebase messaging: with no Firebase service here, messages reach the service only when a host calls OnMessageReceived; the instance token is a local id kept in the app's files.
using System;
using System.Collections.Generic;
using System.IO;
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
                var file = Path.Combine(context.FilesDir.AbsolutePath, "firebase_token");
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(file);
            }
        }
    }
}
