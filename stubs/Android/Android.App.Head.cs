// Stand-in for the Android.App API the Android head calls (Activity, Application, Service,
// notifications, dialogs, DownloadManager); Instrumentation lets a host drive the lifecycle.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public enum NotificationVisibility { Secret = -1, Private = 0, Public = 1 }

    [Flags]
    public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864, Mutable = 33554432 }

    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public bool HardwareAccelerated { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool Debuggable { get; set; }
        public bool UsesCleartextTraffic { get; set; }
        public string NetworkSecurityConfig { get; set; }
        public bool AllowBackup { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public string Permission { get; set; }
        public string ForegroundServiceType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) => Name = name;
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataMimeType { get; set; }
        public bool AutoVerify { get; set; }
        public int Priority { get; set; }
    }

    /// <summary>
    /// Drives the lifecycle of activities and applications, as Android's system process does.
    /// </summary>
    public partial class Instrumentation : Java.Lang.Object
    {
        public void CallApplicationOnCreate(Application app)
        {
            Android.Content.ContentProvider.CreateDeclared(app);
            app.OnCreate();
        }

        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
        public void CallActivityOnStart(Activity activity) => activity.OnStart();
        public void CallActivityOnRestart(Activity activity) => activity.OnRestart();
        public void CallActivityOnResume(Activity activity) => activity.OnResume();
        public void CallActivityOnPause(Activity activity) => activity.OnPause();
        public void CallActivityOnStop(Activity activity) => activity.OnStop();
        public void CallActivityOnDestroy(Activity activity) => activity.OnDestroy();
        public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.OnNewIntent(intent);
        public void CallActivityOnSaveInstanceState(Activity activity, Bundle outState) => activity.OnSaveInstanceState(outState);
        public void CallActivityOnRestoreInstanceState(Activity activity, Bundle savedInstanceState) => activity.OnRestoreInstanceState(savedInstanceState);
        public void CallActivityOnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data) => activity.OnActivityResult(requestCode, resultCode, data);
    }

    public partial class Application : ContextWrapper
    {
        private static Context context;

        public Application() { }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            context = this;
        }

        /// <summary>The application's context (the Application once it is constructed).</summary>
        public static Context Context => context;

        public virtual void OnCreate()
        {
            context = this;
        }

        public virtual void OnTerminate() { }

        public virtual void OnLowMemory() { }

        public override Context ApplicationContext => this;

        private static readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (lifecycleCallbacks) lifecycleCallbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (lifecycleCallbacks) lifecycleCallbacks.Remove(callback);
        }

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] callbacks;
            lock (lifecycleCallbacks) callbacks = lifecycleCallbacks.ToArray();
            foreach (var callback in callbacks)
            {
                call(callback);
            }
        }

        public partial interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public partial class Activity : ContextThemeWrapper
    {
        private Intent intent;

        public Activity() { }

        public virtual Intent Intent
        {
            get => intent;
            set => intent = value;
        }

        public virtual ScreenOrientation RequestedOrientation { get; set; }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        public virtual Window Window { get; } = new Window();

        public virtual Application Application => Application.Context as Application;

        public override Context ApplicationContext => Application.Context ?? this;

        public virtual View CurrentFocus => Window.CurrentFocus;

        public virtual void SetContentView(View view) => Window.SetContentView(view);

        public virtual void RunOnUiThread(Action action) => new Handler(Looper.MainLooper).Post(action);

        public virtual void Finish() => IsFinishing = true;

        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);

        protected internal virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected internal virtual void OnStart() => Application.Dispatch(c => c.OnActivityStarted(this));
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume()
        {
            HasWindowFocus = true;
            Application.Dispatch(c => c.OnActivityResumed(this));
        }
        protected internal virtual void OnPause()
        {
            HasWindowFocus = false;
            Application.Dispatch(c => c.OnActivityPaused(this));
        }
        protected internal virtual void OnStop() => Application.Dispatch(c => c.OnActivityStopped(this));
        protected internal virtual void OnDestroy()
        {
            IsDestroyed = true;
            Application.Dispatch(c => c.OnActivityDestroyed(this));
        }
        protected internal virtual void OnNewIntent(Intent intent) { }
        protected internal virtual void OnSaveInstanceState(Bundle outState) => Application.Dispatch(c => c.OnActivitySaveInstanceState(this, outState));
        protected internal virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnLowMemory() { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
        public virtual bool DispatchGenericMotionEvent(MotionEvent ev) => false;
        public virtual bool DispatchTouchEvent(MotionEvent ev) => false;
    }

    public abstract partial class Service : ContextWrapper
    {
        protected Service() { }

        public Notification ForegroundNotification { get; private set; }

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public virtual void OnDestroy() { }

        public virtual void OnTaskRemoved(Intent rootIntent) { }

        public void StartForeground(int id, Notification notification) => ForegroundNotification = notification;

        public void StopForeground(bool removeNotification) => ForegroundNotification = null;

        public void StopSelf() => StopService(new Intent(this, GetType()));
    }

    public partial class Notification : Java.Lang.Object
    {
        public const string CategoryService = "service";
        public const string CategoryMessage = "msg";

        public string ChannelId { get; set; }
        public string Category { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public int SmallIcon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public bool Ongoing { get; set; }
        public bool AutoCancel { get; set; }
        public Bundle Extras { get; set; } = new Bundle();
    }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public NotificationVisibility LockscreenVisibility { get; set; }
        public string Description { get; set; }
        public void EnableVibration(bool vibration) => VibrationEnabled = vibration;
        public bool VibrationEnabled { get; private set; }
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) => Sound = sound;
        public Android.Net.Uri Sound { get; private set; }
    }

    /// <summary>
    /// Keeps the channels and the notifications posted, as the status bar would show them, and
    /// tells the host of each one posted (Posted).
    /// </summary>
    public partial class NotificationManager : Java.Lang.Object
    {
        /// <summary>Raised when the app posts a notification, for the host to show it.</summary>
        public static event EventHandler<Notification> Posted;

        private readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> notifications = new Dictionary<int, Notification>();

        public NotificationManager() { }

        public IReadOnlyDictionary<int, Notification> ActiveNotifications => notifications;

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;

        public NotificationChannel GetNotificationChannel(string channelId) => channels.TryGetValue(channelId, out var channel) ? channel : null;

        public void Notify(int id, Notification notification)
        {
            notifications[id] = notification;
            Posted?.Invoke(this, notification);
        }

        public void Cancel(int id) => notifications.Remove(id);

        public void CancelAll() => notifications.Clear();

        public bool AreNotificationsEnabled() => true;
    }

    public partial class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags, string kind)
        {
            Context = context;
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
            Kind = kind;
        }

        public Context Context { get; }
        public int RequestCode { get; }
        public Intent Intent { get; }
        public PendingIntentFlags Flags { get; }
        public string Kind { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(context, requestCode, intent, flags, "activity");

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(context, requestCode, intent, flags, "broadcast");

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(context, requestCode, intent, flags, "service");

        /// <summary>Performs the operation the intent was made for.</summary>
        public void Send()
        {
            switch (Kind)
            {
                case "broadcast": Context.SendBroadcast(Intent); break;
                case "service": Context.StartService(Intent); break;
                default: Context.StartActivity(Intent); break;
            }
        }

        public void Cancel() { }
    }

    /// <summary>
    /// Fires each alarm at its time (on the main Looper when there is one), again every interval
    /// for repeating alarms.
    /// </summary>
    public partial class AlarmManager : Java.Lang.Object
    {
        public const long IntervalFifteenMinutes = 900000;
        public const long IntervalHalfHour = 1800000;
        public const long IntervalHour = 3600000;
        public const long IntervalDay = 86400000;

        private readonly List<(PendingIntent operation, System.Threading.Timer timer)> alarms = new List<(PendingIntent, System.Threading.Timer)>();

        public void Set([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => add(type, triggerAtMillis, 0, operation);

        public void SetExact([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => add(type, triggerAtMillis, 0, operation);

        public void SetExactAndAllowWhileIdle([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => add(type, triggerAtMillis, 0, operation);

        public void SetAndAllowWhileIdle([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => add(type, triggerAtMillis, 0, operation);

        public void SetRepeating([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => add(type, triggerAtMillis, intervalMillis, operation);

        public void SetInexactRepeating([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => add(type, triggerAtMillis, intervalMillis, operation);

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
            {
                foreach (var alarm in alarms.FindAll(a => same(a.operation, operation)))
                {
                    alarm.timer.Dispose();
                    alarms.Remove(alarm);
                }
            }
        }

        private static bool same(PendingIntent a, PendingIntent b) =>
            a.RequestCode == b.RequestCode && a.Kind == b.Kind && a.Intent?.Component?.ClassName == b.Intent?.Component?.ClassName && a.Intent?.Action == b.Intent?.Action;

        private void add(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Cancel(operation);
            long now = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() : SystemClock.ElapsedRealtime();
            long due = Math.Max(0, triggerAtMillis - now);
            var timer = new System.Threading.Timer(_ =>
            {
                if (Looper.MainLooper != null)
                {
                    new Handler(Looper.MainLooper).Post(operation.Send);
                }
                else
                {
                    operation.Send();
                }
            }, null, due, intervalMillis > 0 ? intervalMillis : System.Threading.Timeout.Infinite);
            lock (alarms)
            {
                alarms.Add((operation, timer));
            }
        }
    }

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) => Context = context;
        public Dialog(Context context, int themeResId) : this(context) => ThemeResId = themeResId;

        public Context Context { get; }
        public int ThemeResId { get; }
        public bool IsShowing { get; private set; }
        public Window Window { get; } = new Window();
        public View ContentView { get; private set; }

        public event EventHandler DismissEvent;
        public event EventHandler ShowEvent;
        public event EventHandler CancelEvent;

        public virtual void SetContentView(View view) => ContentView = view;
        public virtual void SetCancelable(bool flag) => Cancelable = flag;
        public bool Cancelable { get; private set; } = true;
        public virtual void SetCanceledOnTouchOutside(bool cancel) { }

        public virtual void Show()
        {
            IsShowing = true;
            track(true);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                track(false);
                DismissEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public virtual void Hide()
        {
            IsShowing = false;
            track(false);
        }

        public IDialogInterfaceOnKeyListener OnKeyListener { get; private set; }

        public void SetOnKeyListener(IDialogInterfaceOnKeyListener onKeyListener) => OnKeyListener = onKeyListener;
    }

    public partial class AlertDialog : Dialog
    {
        private readonly Dictionary<DialogButtonType, Android.Widget.Button> buttons = new Dictionary<DialogButtonType, Android.Widget.Button>();

        protected AlertDialog(Context context) : base(context) { }

        public string Title { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// The dialog's button of that kind (a negative, neutral or positive DialogButtonType
        /// value); null when it has none.
        /// </summary>
        public Android.Widget.Button GetButton(int whichButton) => buttons.TryGetValue((DialogButtonType)whichButton, out var button) ? button : null;

        /// <summary>Presses a button, as a user would.</summary>
        public void Click(DialogButtonType which) => GetButton((int)which)?.PerformClick();

        private void setButton(DialogButtonType which, string text, Action<int> onClick)
        {
            var button = new Android.Widget.Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                onClick?.Invoke((int)which);
                Dismiss();
            };
            buttons[which] = button;
        }

        public partial class Builder : Java.Lang.Object
        {
            private readonly AlertDialog dialog;

            public Builder(Context context) => dialog = new AlertDialog(context);
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetTitle(int titleId) => SetTitle(dialog.Context.GetString(titleId));
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }
            public Builder SetView(View view) { dialog.SetContentView(view); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => set(DialogButtonType.Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => set(DialogButtonType.Negative, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => set(DialogButtonType.Neutral, text, handler);
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => set(DialogButtonType.Positive, dialog.Context.GetString(textId), handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => set(DialogButtonType.Negative, dialog.Context.GetString(textId), handler);
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => set(DialogButtonType.Positive, text, listener);
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => set(DialogButtonType.Negative, text, listener);
            public Builder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) => set(DialogButtonType.Neutral, text, listener);
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }

            private Builder set(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.setButton(which, text, w => handler?.Invoke(dialog, new DialogClickEventArgs(w)));
                return this;
            }

            private Builder set(DialogButtonType which, string text, IDialogInterfaceOnClickListener listener)
            {
                dialog.setButton(which, text, w => listener?.OnClick(dialog, w));
                return this;
            }
        }
    }

    public partial class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            TimeSet = callBack;
            Hour = hourOfDay;
            Minute = minute;
            Is24HourView = is24HourView;
        }

        public TimePickerDialog(Context context, int themeResId, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : this(context, callBack, hourOfDay, minute, is24HourView) { }

        public int Hour { get; private set; }
        public int Minute { get; private set; }
        public bool Is24HourView { get; }
        private EventHandler<TimeSetEventArgs> TimeSet { get; }

        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            Hour = hourOfDay;
            Minute = minuteOfHour;
        }

        /// <summary>Sets the time as a user would and closes the dialog.</summary>
        public void SetTime(int hourOfDay, int minute)
        {
            UpdateTime(hourOfDay, minute);
            TimeSet?.Invoke(this, new TimeSetEventArgs(hourOfDay, minute));
            Dismiss();
        }

        public partial class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
