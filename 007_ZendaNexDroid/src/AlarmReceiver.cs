/*
 * Schedules a repeating alarm that wakes the device and broadcasts back to this receiver. Each
 * time it fires, the receiver logs the battery level and, if the app is in the background, runs a
 * fetch on the main thread. Start and Stop share the static pendingIntent, and a non-null value
 * marks the alarm as scheduled in this process. Start therefore does nothing again until Stop
 * clears it. Services are resolved from Host.Services when Android constructs the receiver, so the
 * host container must exist before the first alarm arrives.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Essentials;

using Android.Content;
using Android.App;
using Android.OS;
using System.Threading.Tasks;
using ZendaNex.Model;
using Microsoft.Extensions.DependencyInjection;
using Java.Util;

namespace ZendaNex.Droid
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { "com.playonrecorder.cloudapp.action.ALARM" })]
    public partial class AlarmReceiver : BroadcastReceiver
    {
        // Repeat interval on Android TV in milliseconds: 5 × 60 × 1000 = 300000.
        const int androidTVTimerTimeout = 5 * 60 * 1000; // 5 Mins
        // Repeat interval on other devices: 20 × 60 × 1000 = 1200000 ms.
        const int defaultTimerTimeout = 20 * 60 * 1000; // 20 Mins
        // Null until Start schedules the alarm and again after Stop. Being static, it is reset
        // when the process is recreated.
        static PendingIntent pendingIntent;

        public static void Start()
        {
            // While the intent is held, Start only logs, so repeated calls never stack a second
            // alarm.
            var isAlarmRunning = pendingIntent != null;
            Logger.Log($"INFO: AppLaunchHelper.InitializeAlarmManager: Is intent available={isAlarmRunning}");
            if (!isAlarmRunning)
            {
                using (var intent = new Intent(AppLaunchHelper.AppContext, typeof(AlarmReceiver)))
                {
                    intent.SetAction("com.playonrecorder.cloudapp.action.ALARM");
                    // Request code 0 with an explicit component and a fixed action. The alarm
                    // delivers the intent exactly as built here, so it is made immutable.
                    pendingIntent = PendingIntent.GetBroadcast(AppLaunchHelper.AppContext, 0, intent, PendingIntentFlags.Immutable);
                    var alarmManager = (AlarmManager)AppLaunchHelper.AppContext.GetSystemService(Context.AlarmService);
                    var timerTimeout = DeviceHelper.IsAndroidTV ? androidTVTimerTimeout : defaultTimerTimeout;
                    // ElapsedRealtimeWakeup counts from boot and wakes the device. The first
                    // firing comes one interval from now (for example 1200000 ms on a phone), then
                    // roughly every interval, since inexact alarms may be batched by the system.
                    alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + timerTimeout, timerTimeout, pendingIntent);
                }
            }
        }

        public static void Stop()
        {
            var isAlarmRunning = pendingIntent != null;
            Logger.Log($"INFO: AppLaunchHelper.StopAlarms: Is intent available={isAlarmRunning}");
            if (isAlarmRunning)
            {
                var alarmManager = (AlarmManager)AppLaunchHelper.AppContext.GetSystemService(Context.AlarmService);               
                alarmManager.Cancel(pendingIntent);
            }
            // Cleared even when nothing was held, so the next Start always schedules afresh.
            pendingIntent = null;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // Read synchronously on the receiver's thread before any work is posted; -1 means
                // it could not be read.
                var battery = getBatteryPercentage(context);
                Logger.Log($"INFO: AlarmReceiver.OnReceive: Battery percentage={battery}%");

                // OnReceive returns as soon as the work is posted. The outer catch therefore only
                // sees failures from reading the battery or from posting, and the inner catch
                // handles anything thrown by the fetch.
                MainThread.BeginInvokeOnMainThread(async () => 
                {
                    try
                    {
                        var isBackground = LifeCycleManager.IsInBackground;
                        Logger.Log($"INFO: AlarmReceiver.OnReceive: Is app in background={isBackground}");
                        // In the foreground the alarm does nothing beyond logging.
                        if (isBackground)
                        {
                            // If the current Forms application is App, its own fetch runs. If
                            // there is no current application or it is another type, this
                            // receiver's fetchAsync is used.
                            var app = Xamarin.Forms.Application.Current as App;
                            if (app != null)
                            {
                                Logger.Log($"INFO: AlarmReceiver.OnReceive: starting app fetch");
                                await app.PerformFetchAsync().ConfigureAwait(continueOnCapturedContext: false);
                            }
                            else
                            {
                                Logger.Log($"INFO: AlarmReceiver.OnReceive: starting bg fetch");
                                await fetchAsync().ConfigureAwait(continueOnCapturedContext: false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log($"INFO: AlarmReceiver.OnReceive (Invoked on main thread):{ex.Message}");
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Log($"INFO: AlarmReceiver.OnReceive:{ex}");
            }
        }

        int getBatteryPercentage(Context context)
        {
            try
            {
                // Android TV reports a fixed 100 without querying the battery.
                if (deviceInfoService.IsAndroidTV)
                {
                    return 100;
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    var batteryManager = (BatteryManager)context.GetSystemService(Context.BatteryService);
                    // On API 21 and later, Capacity is read directly as a percentage.
                    return batteryManager.GetIntProperty((int)BatteryProperty.Capacity);
                }
                else
                {
                    using (var iFilter = new IntentFilter(Intent.ActionBatteryChanged))
                    {
                        // A null receiver registers nothing and returns the last sticky
                        // battery-changed intent. Level divided by scale gives the percent, for
                        // example level 45 and scale 100 give 45.
                        var battery = context.RegisterReceiver(null, iFilter);
                        var level = battery?.GetIntExtra(BatteryManager.ExtraLevel, -1) ?? -1;
                        var scale = battery?.GetIntExtra(BatteryManager.ExtraScale, -1) ?? -1;
                        return (int)((double)level / scale * 100.0);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"INFO: AlarmReceiver.getBatteryPercentage: {ex.Message}");
            }

            // Reached only after an exception was caught and logged.
            return -1;
        }

        // Each service is resolved when the receiver instance is created. GetRequiredService
        // throws if one is not registered, which fails construction.
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly ILocalLibrary localLibraryService = Host.Services.GetRequiredService<ILocalLibrary>();
        private readonly IItemDownloader itemDownloaderService = Host.Services.GetRequiredService<IItemDownloader>();
        private readonly IRemoteNotifications remoteNotificationService = Host.Services.GetRequiredService<IRemoteNotifications>();
        private readonly IReachabilityHelper reachabilityService = Host.Services.GetRequiredService<IReachabilityHelper>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        private readonly ILibraryClient libraryClient = Host.Services.GetRequiredService<ILibraryClient>();

        // These two helpers pass straight through to the local library: one returns stored cloud
        // item ids, the other returns stored notifications of type Library.
        List<string> getStoredCloudItemIds()
        {
            return localLibraryService.GetStoredCloudItemIds();
        }

        List<string> getStoredLibraryNotifications()
        {
            return localLibraryService.GetStoredCloudItemNotifications(NotificationType.Library);
        }
    }
}
