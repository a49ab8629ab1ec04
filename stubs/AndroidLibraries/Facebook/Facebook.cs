// Stand-in for the Facebook SDK (Xamarin.Facebook): with no Facebook service here, a log-in ends in
// an error; app events are kept in memory.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook
{
    public static partial class FacebookSdk
    {
        public static bool IsInitialized { get; private set; }

        public static void SdkInitialize(Context applicationContext) => IsInitialized = true;
    }

    public partial interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static partial class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();

        private sealed class CallbackManager : Java.Lang.Object, ICallbackManager
        {
            public bool OnActivityResult(int requestCode, int resultCode, Intent data) => false;
        }
    }

    public partial interface IFacebookCallback
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public partial class FacebookException : Java.Lang.RuntimeException
    {
        public FacebookException(string message) : base(message) { }
    }

    public partial class AccessToken : Java.Lang.Object
    {
        public AccessToken(string token, string userId)
        {
            Token = token;
            UserId = userId;
        }

        public string Token { get; }
        public string UserId { get; }
    }
}

namespace Xamarin.Facebook.Login
{
    public partial class LoginResult : Java.Lang.Object
    {
        public LoginResult(Xamarin.Facebook.AccessToken accessToken) => AccessToken = accessToken;

        public Xamarin.Facebook.AccessToken AccessToken { get; }
    }

    public partial class LoginManager : Java.Lang.Object
    {
        private readonly Dictionary<Xamarin.Facebook.ICallbackManager, Xamarin.Facebook.IFacebookCallback> callbacks = new Dictionary<Xamarin.Facebook.ICallbackManager, Xamarin.Facebook.IFacebookCallback>();

        public static LoginManager Instance { get; } = new LoginManager();

        public void RegisterCallback(Xamarin.Facebook.ICallbackManager callbackManager, Xamarin.Facebook.IFacebookCallback callback) => callbacks[callbackManager] = callback;

        public void UnregisterCallback(Xamarin.Facebook.ICallbackManager callbackManager) => callbacks.Remove(callbackManager);

        public void LogOut() { }

        /// <summary>Facebook cannot be reached from here: the registered callback gets an error.</summary>
        public void LogInWithReadPermissions(Activity activity, Xamarin.Facebook.ICallbackManager callbackManager, ICollection<string> permissions)
        {
            if (callbacks.TryGetValue(callbackManager, out var callback))
            {
                callback.OnError(new Xamarin.Facebook.FacebookException("Facebook login is not available on this device"));
            }
        }
    }
}

namespace Xamarin.Facebook.AppEvents
{
    /// <summary>Keeps the logged events in memory (there is no Facebook service to send them to).</summary>
    public partial class AppEventsLogger : Java.Lang.Object
    {
        public static List<(string name, double? valueToSum, Bundle parameters)> Events { get; } = new List<(string, double?, Bundle)>();

        public static string UserID { get; set; }

        public static string PushNotificationsRegistrationId { get; private set; }

        public static bool Activated { get; private set; }

        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();

        public static void ActivateApp(Application application) => Activated = true;

        public static void ClearUserID() => UserID = null;

        public static void SetPushNotificationsRegistrationId(string registrationId) => PushNotificationsRegistrationId = registrationId;

        public void LogEvent(string eventName) => add(eventName, null, null);
        public void LogEvent(string eventName, Bundle parameters) => add(eventName, null, parameters);
        public void LogEvent(string eventName, double valueToSum) => add(eventName, valueToSum, null);
        public void LogEvent(string eventName, double valueToSum, Bundle parameters) => add(eventName, valueToSum, parameters);

        public void LogPurchase(Java.Math.BigDecimal purchaseAmount, Java.Util.Currency currency, Bundle parameters) => add("fb_mobile_purchase", purchaseAmount.DoubleValue(), parameters);

        private static void add(string name, double? valueToSum, Bundle parameters)
        {
            lock (Events)
            {
                Events.Add((name, valueToSum, parameters));
            }
        }
    }
}
