/*
 * Android side of push and local notifications. It keeps the Firebase device token, stores it in
 * shared settings under "DeviceToken", and passes token refreshes from MyFirebaseMessagingService
 * on as RegisteredForNotifications events. Local notifications are built and posted on the main
 * thread, only while the app is in the background, through a high-importance channel on Android O
 * and later. The remaining members give fixed Android answers or raise the app's notification
 * events to subscribers.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using AndroidX.Core.App;
using Firebase.Iid;
using Newtonsoft.Json;
using Resource = ZendaNex.Droid.Common.Resource;

namespace ZendaNex.Droid
{
    public class RemoteNotifications : IRemoteNotifications
    {
        /// <summary>
        /// The builder and the created channel use this same id; on Android O and later the two
        /// must match for the notification to appear.
        /// </summary>
        const string channelID = "comRalnezoCloudappChannelID";
        private readonly ISharedSettings sharedSettings;
        /// <summary>
        /// Guards token so that loading from settings and writing happen as single steps.
        /// </summary>
        private readonly object syncRoot = new object();
        private string token;

        public event EventHandler<bool> BackgroundRefreshStatusChanged;
        public event EventHandler<AppNotificationMessage> NotificationReceived;
        public event EventHandler<RemoteNotificationsArgs> RegisteredForNotifications;
        public event EventHandlerAsync ProcessingCompleteAsync;

        public RemoteNotifications(ISharedSettings sharedSettings)
        {
            this.sharedSettings = sharedSettings;

            // Each refreshed token is stored through RaiseRegisteredForNotifications before
            // subscribers hear of it, then reported to analytics and logged.
            MyFirebaseMessagingService.RemoteNotificationsTokenRefresh += (sender, token) =>
            {
                this.RaiseRegisteredForNotifications(new RemoteNotificationsArgs(true, token));

                AndroidAnalyticsEventTrackerService.LogPushTokenRefresh(token);
                Logger.Log("INFO: FirebaseIIDServiceImpl.RemoteNotificationsTokenRefresh: Token updated: " + token);
            };
        }

        /// <summary>
        /// Only missing, disabled or invalid Play Services block registration; other results, such
        /// as an update being needed, still count as usable. When the error is user-resolvable, the
        /// logged text is the library's own description.
        /// </summary>
        public bool CanRegisterForNotifications()
        {
            var result = Android.Gms.Common.GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(AppLaunchHelper.AppContext);
            if (result == Android.Gms.Common.ConnectionResult.ServiceMissing ||
                result == Android.Gms.Common.ConnectionResult.ServiceDisabled ||
                result == Android.Gms.Common.ConnectionResult.ServiceInvalid)
            {
                string retString = "This device is not supported";
                if (Android.Gms.Common.GoogleApiAvailability.Instance.IsUserResolvableError(result))
                {
                    retString = Android.Gms.Common.GoogleApiAvailability.Instance.GetErrorString(result);
                }
                Logger.Log("WARNING: RemoteNotifications.CanRegisterForNotifications: error info: " + retString);

                return false;
            }

            return true;
        }

        public void RaiseBackgroundRefreshStatusChanged(bool backgroundRefreshEnabled)
        {
            BackgroundRefreshStatusChanged?.Invoke(this, backgroundRefreshEnabled);
        }

        /// <summary>
        /// Returns whether any handler was subscribed, so callers can tell whether the message
        /// reached anyone.
        /// </summary>
        public bool RaiseNotificationReceived(AppNotificationMessage args)
        {
            if (NotificationReceived != null)
            {
                NotificationReceived(this, args);
                return true;
            }

            return false;
        }

        public void RaiseRegisteredForNotifications(RemoteNotificationsArgs args)
        {
            SetTokenValue(args.Info);

            RegisteredForNotifications?.Invoke(this, args);
        }

        /// <summary>
        /// Awaits each async handler in turn, in subscription order, and resumes on the captured
        /// context. A handler that throws stops the remaining ones, and the exception reaches the
        /// caller.
        /// </summary>
        public async Task RaiseProcessingCompleteAsync()
        {
            var handlersList = ProcessingCompleteAsync?.GetInvocationList();
            if (handlersList != null)
            {
                foreach (EventHandlerAsync callback in handlersList)
                {
                    await callback(this, EventArgs.Empty).ConfigureAwait(true);
                }
            }
        }
        
        public string GetTokenType()
        {
            return "android";
        }

        /// <summary>
        /// Reloads from shared settings while the cached value is null or empty, so a token stored
        /// in an earlier session is returned.
        /// </summary>
        public string GetTokenValue()
        {
            lock (syncRoot)
            {
                if (string.IsNullOrEmpty(token))
                {
                    token = sharedSettings.GetStringValue("DeviceToken");
                }

                return token;
            }
        }

        /// <summary>
        /// Updates the cached and stored values together under the lock; whatever value is passed,
        /// null included, is stored as given.
        /// </summary>
        public void SetTokenValue(string deviceToken)
        {
            lock (syncRoot)
            {
                token = deviceToken;
                sharedSettings.SetStringValue("DeviceToken", token);
            }
        }

        public bool IsRemoteNotificationsRegisteredOnce => true; // on Android there is no need to do special registration, always active

        public bool IsBackgoundRefreshEnabled() => true;

        public void OpenGeneralAppSettings()
        {
            if (AppLaunchHelper.AppContext != null)
            {
                using (Android.Net.Uri uri = Android.Net.Uri.Parse("package:" + AppLaunchHelper.AppContext.PackageName))
                {
                    using (Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS", uri))
                    {
                        AppLaunchHelper.AppContext.StartActivity(intent);
                    }
                }
            }
        }

        public bool IsRegisteredForNotifications()
        {
            var compatManager = NotificationManagerCompat.From(AppLaunchHelper.AppContext);
            return compatManager != null && compatManager.AreNotificationsEnabled();
        }

        /// <summary>
        /// Reads the current Firebase token without prompting the user. Nothing is raised when
        /// there is no token yet; later tokens arrive through the constructor's subscription.
        /// </summary>
        public void RegisterForNotifications()
        {
            try
            {
                // perform the registration silently without issuing the system-wide one-time registration request
                var token = FirebaseInstanceId.Instance?.Token;
                if (!string.IsNullOrEmpty(token))
                {
                    RaiseRegisteredForNotifications(new RemoteNotificationsArgs(true, token));
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: RemoteNotifications.RegisterForNotifications: Exception accessing firebase token or raising notification registration event - " + ex);
            }
        }

        public void RegisterForNotificationsSilently()
        {
            RegisterForNotifications();
        }

        public Task TriggerLocalNotificationAsync(AppNotificationMessage arg)
        {
            if (string.IsNullOrEmpty(arg?.Text))
            {
                return Task.CompletedTask;
            }

            Logger.Log("INFO: RemoteNotifications.TriggerLocalNotification: message type: " + arg.Type + " id: " + arg.ID);

            // Completes once the notification has been posted or has failed on the main thread.
            // Failures are only logged and never surface through the task; empty text completes at
            // once.
            TaskCompletionSource<bool> localNotificationtriggered = new TaskCompletionSource<bool>();
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
            {
                Logger.Log("INFO: RemoteNotifications.TriggerLocalNotification: BeginInvokeOnMainThread: ");

                try
                {
                    TriggerLocalNotificationUnsafe(arg);
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: RemoteNotifications.TriggerLocalNotification: " + ex);
                }

                localNotificationtriggered.SetResult(true);
            });

            return localNotificationtriggered.Task;
        }
        
        public Task TriggerLocalNotificationAsync(string message) 
        {
            return TriggerLocalNotificationAsync(new AppNotificationMessage() { Text = message });
        }

        /// <summary>
        /// Exceptions aren't caught here; TriggerLocalNotificationAsync runs this on the main
        /// thread and catches them.
        /// </summary>
        public void TriggerLocalNotificationUnsafe(AppNotificationMessage message)
        {
            if (string.IsNullOrEmpty(message?.Text))
            {
                return;
            }

            // do not display the notification if the app is in foreground
            if (LifeCycleManager.IsInBackground)
            {
                Notification notification;
                using (Notification.Builder builder = new Notification.Builder(AppLaunchHelper.AppContext))
                {
                    builder.SetDefaults(NotificationDefaults.All);
                    builder.SetAutoCancel(true);
                    builder.SetContentTitle(StringResources.NotificationContentTitle);
                    builder.SetContentText(message.Text);
                    builder.SetTicker(message.Text);
                    builder.SetPriority((int)NotificationPriority.Max);

                    builder.SetSmallIcon(Resource.Drawable.notificationIcon);
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        builder.SetChannelId(channelID);
                    }

                    using (Intent intent = new Intent(AppLaunchHelper.AppContext, typeof(MainActivity)))
                    {
                        intent.AddFlags(ActivityFlags.SingleTop);
                        // The message is attached as JSON under "nm" only when it has an ID;
                        // messages without one simply open MainActivity on tap.
                        if (!string.IsNullOrEmpty(message.ID))
                        {
                            using (Bundle bundle = new Bundle())
                            {
                                bundle.PutString("nm", JsonConvert.SerializeObject(message));
                                intent.PutExtras(bundle);
                            }
                        }

                        // A new request code for each notification keeps the PendingIntents from
                        // matching one another, so UpdateCurrent can't overwrite the extras of an
                        // earlier notification.
                        using (PendingIntent pendingIntent = PendingIntent.GetActivity(AppLaunchHelper.AppContext,
                           LifeCycleManager.GetNextPendingIntentRequestCode(), intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable))
                        {
                            builder.SetContentIntent(pendingIntent);
                        }
                    }
                    notification = builder.Build();
                }

                var notificationManager = (NotificationManager)AppLaunchHelper.AppContext.
                    GetSystemService(Context.NotificationService);
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // The channel is created before every notify; creating one that already exists
                    // does no harm, so the first notification needs no separate setup.
                    using (NotificationChannel notificationChannel = new NotificationChannel(channelID, StringResources.NotificationChannelName, NotificationImportance.High))
                    {
                        notificationChannel.LockscreenVisibility = NotificationVisibility.Public;
                        notificationChannel.SetShowBadge(true);
                        notificationManager.CreateNotificationChannel(notificationChannel);
                        notificationManager.Notify(LifeCycleManager.GetNextNotificationId(), notification);
                    }
                }
                else
                {
                    notificationManager.Notify(LifeCycleManager.GetNextNotificationId(), notification);
                }
            }
            else
            {
                Logger.Log("WARNING: RemoteNotifications.TriggerLocalNotification: notification not triggered because app is active");
            }
        }

        /// <summary>
        /// Clears notifications only while the app is in the foreground. CancelAll removes every
        /// notification the app has posted.
        /// </summary>
        public Task RemoveNonCriticalLocalNotificationsAsync(bool deleteAll)
        {
            if (LifeCycleManager.IsInBackground)
            {
                Logger.Log("INFO: RemoteNotifications.RemoveNonCriticalLocalNotifications: ignore because app is in backgroud");
                return Task.CompletedTask;
            }

            TaskCompletionSource<bool> localNotificationsRemoved = new TaskCompletionSource<bool>();
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
            {
                Logger.Log("INFO: RemoteNotifications.RemoveNonCriticalLocalNotifications: BeginInvokeOnMainThread: ");

                try
                {
                    var notificationManager = (NotificationManager)AppLaunchHelper.AppContext.
                        GetSystemService(Context.NotificationService);
                    notificationManager?.CancelAll();
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: RemoteNotifications.RemoveNonCriticalLocalNotifications: " + ex);
                }

                localNotificationsRemoved.SetResult(true);
            });

            return localNotificationsRemoved.Task;
        }
    }
}
