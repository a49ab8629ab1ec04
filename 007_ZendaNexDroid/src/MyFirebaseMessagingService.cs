/*
 * Receives Firebase push messages and routes each one by a short type code, then tells the app
 * that processing has finished. The code comes from the "nt" key, or is inferred from the
 * "kochava" or "itbl" keys. App and system messages are handed to the IRemoteNotifications service
 * on the main thread. Link messages become a system notification when the app is in the
 * background, or an alert dialog when it is in the foreground. Analytics and third-party messages
 * are copied into a Bundle or forwarded to their library handlers. New registration tokens go out
 * through the static RemoteNotificationsTokenRefresh event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using Com.Iterable.Iterableapi;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace ZendaNex.Droid
{
    [Service(Exported = true), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        // Resolved from Host.Services when the service instance is constructed; GetRequiredService
        // throws if IRemoteNotifications is not registered, so the container must be built before
        // any message or token arrives.
        private readonly IRemoteNotifications remoteNotificationsService = Host.Services.GetRequiredService<IRemoteNotifications>();

        // Raised by OnNewToken with each new registration token. Because the event is static,
        // handlers attach without a reference to the service instance, which Android creates.
        public static event EventHandler<string> RemoteNotificationsTokenRefresh;

        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);
            RemoteNotificationsTokenRefresh?.Invoke(this, token);
        }

        public override async void OnMessageReceived(RemoteMessage message)
        {
            // A missing activity is only logged here; processing still continues, because only the
            // foreground dialog path needs an activity, and that path checks again.
            if (Platform.CurrentActivity == null)
            {
                Logger.Log("WARNING: MyFirebaseMessagingService.OnMessageReceived: current activity is null");
            }

            var data = message?.Data;
            if (data == null)
            {
                Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: message data is null - ignoring");
                return;
            }

            string notificationType = null;
            if (data.ContainsKey("nt"))
            {
                // An empty or whitespace "nt" value is treated as missing, and the fallback below
                // applies.
                notificationType = data["nt"]?.ToString(CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrWhiteSpace(notificationType))
            {
                if (data.ContainsKey("kochava"))
                {
                    // A payload with no usable "nt" but a "kochava" key is handled as type "k".
                    // The check is made before "itbl", so a payload holding both keys becomes "k".
                    notificationType = "k";
                }
                else if (data.ContainsKey("itbl"))
                {
                    // A payload without "nt" or "kochava" but with an "itbl" key is handled as
                    // type "i", which forwards it to the Iterable handler.
                    notificationType = "i";
                }
                else
                {
                    var unrecognized = string.Empty;
                    if (data.Keys != null && data.Keys.Count > 0)
                    {
                        foreach (var key in data.Keys)
                        {
                            if (!data.TryGetValue(key, out var val))
                            {
                                val = string.Empty;
                            }
                            unrecognized += key + "=>" + val + ";";
                        }
                    }
                }
            }

            // notificationType may still be null here, and the switch then takes the default
            // branch.
            Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: NT: {0}", notificationType);

            try
            {
                switch (notificationType)
                {
                    case "n":
                        {
                            var nid = data["nid"]?.ToString(CultureInfo.InvariantCulture);
                            Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: NID: {0}", nid);

                            // The handler is raised on the main thread. When
                            // RaiseNotificationReceived returns true, this method waits until the
                            // TaskCompletionSource passed as WaitHandle is completed, so the
                            // completion signal after the switch cannot arrive first.
                            await MainThread.InvokeOnMainThreadAsync(async () =>
                            {
                                TaskCompletionSource<bool> taskCompletionSource = new TaskCompletionSource<bool>();
                                if (remoteNotificationsService.RaiseNotificationReceived(new AppNotificationMessage
                                {
                                    ID = nid,
                                    Type = AppNotificationType.RemoteNotification,
                                    WaitHandle = taskCompletionSource
                                }))
                                {
                                    await taskCompletionSource.Task.ConfigureAwait(true);
                                }
                            }).ConfigureAwait(false);
                            
                            break;
                        }
                    case "s":
                        {
                            var subType = data["st"]?.ToString(CultureInfo.InvariantCulture);
                            var id = data["id"]?.ToString(CultureInfo.InvariantCulture);
                            // When "data" is absent, dataString stays null, and the message is
                            // raised with a null Data dictionary.
                            data.TryGetValue("data", out string dataString);

                            AppNotificationType? type;
                            // Subtypes are mapped as follows: "hb" is a heartbeat, "sr" a support
                            // request and "sd" a schedule download. Any other subtype, including a
                            // null one, leaves type null, and the message is only logged as
                            // unsupported.
                            if (subType == "hb")
                            {
                                type = AppNotificationType.RemoteNotificationSystemHeartbeat;
                            }
                            else if (subType == "sr")
                            {
                                type = AppNotificationType.RemoteNotificationSystemSupportRequest;
                            }
                            else if (subType == "sd")
                            {
                                type = AppNotificationType.RemoteNotificationSystemScheduleDownload;
                            }
                            else
                            {
                                type = null;
                            }

                            Dictionary<string, object> dataDict = null;
                            if (dataString != null)
                            {
                                // For example, "{\"a\":1}" yields a dictionary with key "a". The
                                // error handler swallows JSON errors instead of throwing, so text
                                // that cannot be read as an object leaves a null result, which is
                                // logged as a warning.
                                dataDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(dataString, new JsonSerializerSettings
                                {
                                    Error = delegate (object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
                                    {
                                        args.ErrorContext.Handled = true;
                                    },
                                });

                                if (dataDict == null)
                                {
                                    Logger.Log("WARNING: MyFirebaseMessagingService.OnMessageReceived: Data should be a dictionary, not '" + dataString + "'");
                                }
                            }

                            Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: System SubType: {0}, ID: {1}, Data: {2}", subType, id, dataString);

                            // Only recognized subtypes reach the service. They use the same
                            // main-thread wait on the WaitHandle as type "n".
                            if (type.HasValue)
                            {
                                await MainThread.InvokeOnMainThreadAsync(async () =>
                                {
                                    TaskCompletionSource<bool> taskCompletionSource = new TaskCompletionSource<bool>();
                                    if (remoteNotificationsService.RaiseNotificationReceived(new AppNotificationMessage
                                    {
                                        ID = id,
                                        Type = type.Value,
                                        Data = dataDict,
                                        WaitHandle = taskCompletionSource
                                    }))
                                    {
                                        await taskCompletionSource.Task.ConfigureAwait(true);
                                    }
                                }).ConfigureAwait(false);
                            }
                            else
                            {
                                Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: System SubType: {0} is unsupported", subType);
                            }

                            break;
                        }
                    case "l":
                    case "k":
                        {
                            // link starts empty, so a silent "k" push never assigns it, and the
                            // display step below is skipped.
                            string link = string.Empty;

                            if (notificationType == "l")
                            {
                                // TryGetValue sets link to null when "lnk" is absent, which also
                                // skips the display step.
                                data.TryGetValue("lnk", out link);
                            }
                            else if (notificationType == "k")
                            {
                                data.TryGetValue("kochava", out string kochava);
                                data.TryGetValue("silent", out string silent);

                                // A "kochava" value together with a non-empty "silent" value marks
                                // a silent push. The push is logged and nothing is shown.
                                if (!string.IsNullOrEmpty(kochava) && !string.IsNullOrEmpty(silent))
                                {
                                    Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: Kochava silent push - ignoring");
                                }
                                else if (!string.IsNullOrEmpty(kochava))
                                {
                                    // Every data entry is copied as a string into the Bundle,
                                    // which LogKochavaPushOpen receives. The using block disposes
                                    // the Bundle afterwards.
                                    using (var pushOpenExtras = new Bundle())
                                    {
                                        foreach (var element in data)
                                        {
                                            pushOpenExtras.PutString(element.Key, element.Value);
                                        }

                                        AndroidAnalyticsEventTrackerService.LogKochavaPushOpen(pushOpenExtras);
                                    }

                                    data.TryGetValue("link", out link);

                                    // The payload is serialized here only so that it can be
                                    // written to the log below.
                                    var userInfo = JsonConvert.SerializeObject(data);

                                    Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: Kochava push: " + kochava);
                                    Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: Kochava push userInfo: " + userInfo);
                                }
                            }

                            // Nothing is displayed unless a link was found.
                            if (!string.IsNullOrEmpty(link))
                            {
                                data.TryGetValue("alert", out string alert);

                                // These defaults apply until the alert or the payload overrides
                                // them. title and action are used only by the foreground dialog.
                                var title = StringResources.NotificationDefaultTitle;
                                var msg = string.Empty;
                                var action = "Open";

                                if (!string.IsNullOrEmpty(alert))
                                {
                                    // alert is first read as a JSON object of strings. For
                                    // example, {"title":"T","body":"B"} gives title T, msg B and
                                    // action "Open". A plain-text alert such as "Hello" fails to
                                    // parse, the swallowed error leaves notification null, and msg
                                    // becomes "Hello".
                                    Dictionary<string, string> notification = JsonConvert.DeserializeObject<Dictionary<string, string>>(alert, new JsonSerializerSettings
                                    {
                                        Error = delegate (object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
                                        {
                                            args.ErrorContext.Handled = true;
                                        },
                                    });

                                    if (notification != null)
                                    {
                                        // Any of the three keys may be absent from the alert
                                        // object; a missing one keeps its default.
                                        notification.TryGetValue("title", out string apsTitle);
                                        notification.TryGetValue("body", out string apsBody);
                                        notification.TryGetValue("action-loc-key", out string apsActionLocKey);

                                        if (!string.IsNullOrEmpty(apsTitle))
                                        {
                                            title = apsTitle;
                                        }

                                        if (!string.IsNullOrEmpty(apsBody))
                                        {
                                            msg = apsBody;
                                        }

                                        if (!string.IsNullOrEmpty(apsActionLocKey))
                                        {
                                            action = apsActionLocKey;
                                        }
                                    }
                                    else
                                    {
                                        msg = alert.ToString(CultureInfo.InvariantCulture);
                                    }
                                }
                                else if (notificationType == "k")
                                {
                                    // Without an alert, a "k" push takes title and message from
                                    // the payload. TryGetValue sets either one to null when its
                                    // key is absent, and an empty or null value then stops the
                                    // foreground dialog.
                                    data.TryGetValue("title", out title);
                                    data.TryGetValue("message", out msg);
                                }
                                else
                                {
                                    // This break leaves the switch: an "l" push with no alert
                                    // shows nothing. The completion signal after the switch is
                                    // still raised.
                                    break;
                                }

                                // In the background a system notification is posted. In the
                                // foreground an in-app dialog is used instead.
                                if (LifeCycleManager.IsInBackground)
                                {
                                    using (Notification.Builder builder = new Notification.Builder(AppLaunchHelper.AppContext))
                                    {
                                        builder.SetDefaults(NotificationDefaults.All);
                                        // The timestamp is given in Unix epoch milliseconds, the
                                        // unit that Notification.Builder.SetWhen expects.
                                        builder.SetWhen(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                                        builder.SetAutoCancel(true);
                                        // The notification uses the fixed content-title resource
                                        // rather than the title taken from the alert.
                                        builder.SetContentTitle(StringResources.NotificationContentTitle);
                                        builder.SetContentText(msg);
                                        builder.SetTicker(msg);
                                        builder.SetPriority((int)NotificationPriority.Max);
                                        builder.SetSmallIcon(Common.Resource.Drawable.notificationIcon);

                                        using (Intent notifyIntent = new Intent(AppLaunchHelper.AppContext, typeof(MainActivity)))
                                        {
                                            // SingleTop delivers the intent to an existing
                                            // MainActivity when it is at the top of the task,
                                            // instead of starting another copy.
                                            notifyIntent.AddFlags(ActivityFlags.SingleTop);
                                            using (Bundle bundle = new Bundle())
                                            {
                                                // The link travels to MainActivity under the "nl"
                                                // extra. PutExtras copies the Bundle's entries into
                                                // the intent, so disposing the Bundle afterwards
                                                // does not remove them.
                                                bundle.PutString("nl", link);
                                                notifyIntent.PutExtras(bundle);
                                            }

                                            // A fresh request code per notification keeps each
                                            // PendingIntent's own link extras. Apps targeting
                                            // Android 12 must give an explicit mutability flag.
                                            using (PendingIntent pendingIntent = PendingIntent.GetActivity(AppLaunchHelper.AppContext, LifeCycleManager.GetNextPendingIntentRequestCode(), notifyIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable))
                                            {
                                                // Tapping the notification fires this PendingIntent,
                                                // which opens MainActivity with the link extra.
                                                builder.SetContentIntent(pendingIntent);
                                            }
                                        }

                                        var notification = builder.Build();
                                        var notificationManager = (NotificationManager)AppLaunchHelper.AppContext.GetSystemService(Context.NotificationService);
                                        // Each notification takes a new id, so a later push does
                                        // not replace an earlier one that is still showing.
                                        notificationManager.Notify(LifeCycleManager.GetNextNotificationId(), notification);
                                    }
                                }
                                else
                                {
                                    // The dialog appears only when title, message and button text
                                    // are all non-empty.
                                    if (!string.IsNullOrEmpty(title) &&
                                        !string.IsNullOrEmpty(msg) &&
                                        !string.IsNullOrEmpty(action))
                                    {
                                        // BeginInvokeOnMainThread returns without waiting, so the
                                        // completion signal after the switch may be raised before
                                        // the dialog is shown.
                                        MainThread.BeginInvokeOnMainThread(() =>
                                        {
                                            var context = Platform.CurrentActivity;
                                            // The dialog is built on the current activity, and
                                            // it is skipped silently when that activity is
                                            // unavailable.
                                            if (context == null)
                                            {
                                                return;
                                            }

                                            var dialog = new AlertDialog.Builder(context);
                                            dialog.SetTitle(title);
                                            dialog.SetMessage(msg);
                                            dialog.SetPositiveButton(action, (sender, args) =>
                                            {
                                                // The positive button is the only path from the
                                                // dialog to the link, through LinkRouter.OpenUrl.
                                                LinkRouter.OpenUrl(link);
                                            });
                                            dialog.SetNegativeButton(Android.Resource.String.Cancel, (sender, args) =>
                                            {
                                                // User pushed cancel button - Do nothing
                                            });

                                            dialog.Show();
                                        });
                                    }
                                }
                            }

                            break;
                        }
                    case "c":
                        {
                            // Every data entry is copied into the Bundle, which is both logged as
                            // a push open and passed to NotificationsManager.PresentNotification.
                            // When no activity is current, the intent argument is null.
                            using (var pushOpenExtras = new Bundle())
                            {
                                foreach (var element in data)
                                {
                                    pushOpenExtras.PutString(element.Key, element.Value);
                                }

                                AndroidAnalyticsEventTrackerService.LogFacebookPushOpen(pushOpenExtras);

                                Com.Facebook.Notifications.NotificationsManager.PresentNotification(this, pushOpenExtras, Platform.CurrentActivity?.Intent);
                            }

                            break;
                        }
                    case "i":
                        {
                            using (var intentExtras = new Bundle())
                            {
                                foreach (var element in data)
                                {
                                    intentExtras.PutString(element.Key, element.Value);
                                }

                                // The original RemoteMessage, not the Bundle, is passed to the
                                // Iterable handler.
                                IterableFirebaseMessagingService.HandleMessageReceived(this, message);
                            }

                            break;
                        }


                    // A null or unknown type lands here, and it is still followed by the
                    // completion signal.
                    default:
                        Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: Unrecognized notification type");
                        break;
                }

                // This is reached after every branch that finishes without an exception.
                // RaiseProcessingCompleteAsync runs on the main thread and is awaited before the
                // final log line.
                await MainThread.InvokeOnMainThreadAsync(() => remoteNotificationsService.RaiseProcessingCompleteAsync()).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the switch is caught and logged. The completion
                // signal above is then skipped, but the final log line still runs.
                Logger.Log("ERROR: MyFirebaseMessagingService.OnMessageReceived: " + ex);
            }

            Logger.Log("INFO: MyFirebaseMessagingService.OnMessageReceived: Event dispatch complete");
        }
    }
}
