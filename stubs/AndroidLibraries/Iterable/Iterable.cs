// Stand-in for the Iterable SDK (Com.Iterable.Iterableapi): keeps the user, tracked events and
// purchases in memory; with no Iterable service here, server calls answer their failure handler.
using System;
using System.Collections.Generic;
using Android.Content;
using Org.Json;

namespace Com.Iterable.Iterableapi
{
    public partial interface IIterableCustomActionHandler : Android.Runtime.IJavaObject
    {
        bool HandleIterableCustomAction(IterableAction action, IterableActionContext context);
    }

    public partial interface IIterableUrlHandler : Android.Runtime.IJavaObject
    {
        bool HandleIterableURL(Android.Net.Uri url, IterableActionContext context);
    }

    public partial class IterableAction : Java.Lang.Object
    {
        public IterableAction(string type, JSONObject data, string userInput)
        {
            Type = type;
            Data = data?.ToString();
            UserInput = userInput;
        }

        public string Type { get; }
        public string Data { get; }
        public string UserInput { get; set; }
    }

    public enum IterableActionSource { Push = 0, AppLink = 1, InApp = 2 }

    public partial class IterableActionContext : Java.Lang.Object
    {
        public IterableActionContext(IterableAction action, IterableActionSource source)
        {
            Action = action;
            Source = source;
        }

        public IterableAction Action { get; }
        public IterableActionSource Source { get; }
    }

    public partial class CommerceItem : Java.Lang.Object
    {
        public CommerceItem(string id, string name, double price, int quantity)
        {
            Id = id;
            Name = name;
            Price = price;
            Quantity = quantity;
        }

        public string Id { get; }
        public string Name { get; }
        public double Price { get; }
        public int Quantity { get; }
    }

    public partial class IterableHelper : Java.Lang.Object
    {
        public partial interface ISuccessHandler : Android.Runtime.IJavaObject
        {
            void OnSuccess(JSONObject data);
        }

        public partial interface IFailureHandler : Android.Runtime.IJavaObject
        {
            void OnFailure(string reason, JSONObject data);
        }
    }

    public partial class IterableConfig : Java.Lang.Object
    {
        public int LogLevel { get; private set; }
        public bool AutoPushRegistration { get; private set; } = true;
        public IIterableCustomActionHandler CustomActionHandler { get; private set; }
        public IIterableUrlHandler UrlHandler { get; private set; }
        public double InAppDisplayInterval { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly IterableConfig config = new IterableConfig();

            public Builder SetLogLevel(int logLevel) { config.LogLevel = logLevel; return this; }
            public Builder SetAutoPushRegistration(bool enabled) { config.AutoPushRegistration = enabled; return this; }
            public Builder SetCustomActionHandler(IIterableCustomActionHandler handler) { config.CustomActionHandler = handler; return this; }
            public Builder SetUrlHandler(IIterableUrlHandler handler) { config.UrlHandler = handler; return this; }
            public Builder SetInAppDisplayInterval(double seconds) { config.InAppDisplayInterval = seconds; return this; }
            public IterableConfig Build() => config;
        }
    }

    public partial class IterableInAppManager : Java.Lang.Object
    {
        public bool AutoDisplayPaused { get; private set; }

        public void SetAutoDisplayPaused(bool paused) => AutoDisplayPaused = paused;
    }

    public partial class IterableApi : Java.Lang.Object
    {
        private const string unreachable = "Iterable cannot be reached from this device";

        public static IterableApi Instance { get; } = new IterableApi();

        public Context Context { get; private set; }
        public string ApiKey { get; private set; }
        public IterableConfig Config { get; private set; }
        public string Email { get; private set; }
        public string UserId { get; private set; }
        public bool RegisteredForPush { get; private set; }
        public IterableInAppManager InAppManager { get; } = new IterableInAppManager();
        public List<(string name, string dataFields)> Events { get; } = new List<(string, string)>();
        public List<(double total, IList<CommerceItem> items, string dataFields)> Purchases { get; } = new List<(double, IList<CommerceItem>, string)>();
        public string UserDataFields { get; private set; }

        public static void Initialize(Context context, string apiKey, IterableConfig config)
        {
            Instance.Context = context;
            Instance.ApiKey = apiKey;
            Instance.Config = config;
        }

        public void SetEmail(string email) { Email = email; UserId = null; }

        public void SetUserId(string userId) { UserId = userId; Email = null; }

        public void RegisterForPush() => RegisteredForPush = Email != null || UserId != null;

        public void Track(string eventName, JSONObject dataFields)
        {
            lock (Events) Events.Add((eventName, dataFields?.ToString()));
        }

        public void TrackPurchase(double total, IList<CommerceItem> items, JSONObject dataFields)
        {
            lock (Purchases) Purchases.Add((total, items, dataFields?.ToString()));
        }

        public void UpdateUser(JSONObject dataFields) => UserDataFields = dataFields?.ToString();

        /// <summary>Changing the e-mail is a server call: it answers the failure handler.</summary>
        public void UpdateEmail(string newEmail, IterableHelper.ISuccessHandler successHandler, IterableHelper.IFailureHandler failureHandler) =>
            failureHandler?.OnFailure(unreachable, null);
    }

    public partial class IterableFirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
    {
        /// <summary>
        /// True when the message is an Iterable one (it carries the "itbl" key) and was taken.
        /// </summary>
        public static bool HandleMessageReceived(Context context, Firebase.Messaging.RemoteMessage remoteMessage) =>
            remoteMessage?.Data != null && remoteMessage.Data.ContainsKey("itbl");

        public static void HandleTokenRefresh() => IterableApi.Instance.RegisterForPush();
    }
}
