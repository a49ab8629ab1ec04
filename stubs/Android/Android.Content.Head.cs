// Stand-in for the Android.Content API the Android head calls: Context (system services, services,
// broadcasts, resources, storage), Intent, IntentFilter, BroadcastReceiver, ContentProvider, shared
// preferences.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public enum DialogButtonType { Negative = -2, Neutral = -3, Positive = -1 }

    [Flags]
    public enum ActivityFlags { NewTask = 268435456, ClearTop = 67108864, SingleTop = 536870912, ClearTask = 32768, NewDocument = 524288, NoHistory = 1073741824, GrantReadUriPermission = 1, GrantWriteUriPermission = 2 }

    [Flags]
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768, MultiProcess = 4 }

    [Flags]
    public enum ReceiverFlags { VisibleToInstantApps = 1, Exported = 2, NotExported = 4 }

    public partial interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public partial interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public partial interface IDialogInterfaceOnKeyListener : IJavaObject
    {
        bool OnKey(IDialogInterface dialog, [GeneratedEnum] Android.Views.Keycode keyCode, Android.Views.KeyEvent e);
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;
        public int Which { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Permission { get; set; }
        public bool DirectBootAware { get; set; }
    }

    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type) : this(context?.PackageName, type.FullName) => Type = type;
        public ComponentName(string package, string className)
        {
            PackageName = package;
            ClassName = className;
        }

        public string PackageName { get; }
        public string ClassName { get; }
        public Type Type { get; }
    }

    /// <summary>
    /// The device's shared state (system services, running services, registered receivers) that
    /// every context reaches.
    /// </summary>
    public abstract partial class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string BatteryService = "batterymanager";
        public const string CaptioningService = "captioning";
        public const string ConnectivityService = "connectivity";
        public const string DownloadService = "download";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string StorageService = "storage";
        public const string TelephonyService = "phone";
        public const string UiModeService = "uimode";
        public const string WifiService = "wifi";
        public const string WindowService = "window";
        public const string ClipboardService = "clipboard";
        public const string AudioService = "audio";
        public const string ActivityService = "activity";

        private static readonly ConcurrentDictionary<string, Java.Lang.Object> systemServices = new ConcurrentDictionary<string, Java.Lang.Object>();
        private static readonly Dictionary<Type, Android.App.Service> runningServices = new Dictionary<Type, Android.App.Service>();
        private static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        private static readonly ConcurrentDictionary<string, ISharedPreferences> preferences = new ConcurrentDictionary<string, ISharedPreferences>();
        private static int startId;

        /// <summary>
        /// The receivers the app declares ([BroadcastReceiver] with [IntentFilter]), as its
        /// manifest would list them.
        /// </summary>
        private static readonly Lazy<List<(Type type, HashSet<string> actions)>> manifestReceivers = new Lazy<List<(Type, HashSet<string>)>>(() =>
            Declared(typeof(BroadcastReceiver), typeof(BroadcastReceiverAttribute))
                .Select(t => (t, new HashSet<string>(t.GetCustomAttributes(typeof(Android.App.IntentFilterAttribute), false).Cast<Android.App.IntentFilterAttribute>().SelectMany(a => a.Actions ?? new string[0]))))
                .Where(r => r.Item2.Count > 0 && r.t.GetConstructor(Type.EmptyTypes) != null)
                .ToList());

        /// <summary>
        /// The classes of a kind that the app and its libraries declare with an attribute (in the
        /// loaded assemblies), as its merged manifest would list them.
        /// </summary>
        internal static IEnumerable<Type> Declared(Type kind, Type attribute)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (!t.IsAbstract && kind.IsAssignableFrom(t) && t.IsDefined(attribute, false))
                    {
                        yield return t;
                    }
                }
            }
        }

        /// <summary>
        /// The folder that holds the app's data on this machine (files, cache, external storage).
        /// </summary>
        public static string DataRoot { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-data");

        /// <summary>Lets a host supply a system service (for example a device stand-in).</summary>
        public static void SetSystemService(string name, Java.Lang.Object service) => systemServices[name] = service;

        /// <summary>Raised when a context starts an activity, for the host to show it.</summary>
        public static event EventHandler<Intent> ActivityStarted;

        protected Context() { }

        public virtual string PackageName => "com.zendanex.droid";

        public virtual Context ApplicationContext => Android.App.Application.Context ?? this;

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public virtual ContentResolver ContentResolver { get; } = new FileContentResolver();

        public virtual Android.Content.Res.Resources.Theme Theme => Resources.NewTheme();

        public virtual Looper MainLooper => Looper.MainLooper;

        public virtual Java.IO.File FilesDir => directory("files");

        public virtual Java.IO.File CacheDir => directory("cache");

        public virtual Java.IO.File ExternalCacheDir => directory("external/cache");

        public virtual void SetTheme(int resid) { }

        public virtual string GetString(int resId) => Resources.GetString(resId);

        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => string.Format(GetString(resId), formatArgs);

        public virtual Java.IO.File GetExternalFilesDir(string type) => directory(type == null ? "external/files" : "external/files/" + type);

        public virtual Java.IO.File[] GetExternalFilesDirs(string type) => withSdCard(GetExternalFilesDir(type), type == null ? "files" : "files/" + type);

        public virtual Java.IO.File[] GetExternalMediaDirs() => withSdCard(directory("external/media"), "media");

        /// <summary>A folder on the phone, then its twin on the SD card while the card is in.</summary>
        private static Java.IO.File[] withSdCard(Java.IO.File phone, string relative) =>
            Android.OS.Environment.SdCardMounted ? new[] { phone, directory("sdcard/" + relative) } : new[] { phone };

        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => directory("app_" + name);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return systemServices.GetOrAdd(name, n => n switch
            {
                AlarmService => new Android.App.AlarmManager(),
                NotificationService => new Android.App.NotificationManager(),
                DownloadService => new Android.App.DownloadManager(),
                ConnectivityService => new Android.Net.ConnectivityManager(),
                WifiService => new Android.Net.Wifi.WifiManager(),
                CaptioningService => new Android.Views.Accessibility.CaptioningManager(),
                InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                BatteryService => new Android.OS.BatteryManager(),
                TelephonyService => new Android.Telephony.TelephonyManager(),
                _ => null
            });
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return preferences.GetOrAdd(name, n => new SharedPreferences(System.IO.Path.Combine(DataRoot, "shared_prefs", n + ".json")));
        }

        public virtual void StartActivity(Intent intent) => ActivityStarted?.Invoke(this, intent);

        /// <summary>
        /// Creates the service the intent names (once) and delivers the start command to it.
        /// </summary>
        public virtual ComponentName StartService(Intent service)
        {
            var type = service?.Component?.Type;
            if (type == null)
            {
                return null;
            }
            Android.App.Service instance;
            bool created = false;
            lock (runningServices)
            {
                if (!runningServices.TryGetValue(type, out instance))
                {
                    instance = (Android.App.Service)Activator.CreateInstance(type);
                    runningServices[type] = instance;
                    created = true;
                }
            }
            if (created)
            {
                instance.OnCreate();
            }
            instance.OnStartCommand(service, 0, System.Threading.Interlocked.Increment(ref startId));
            return service.Component;
        }

        public virtual ComponentName StartForegroundService(Intent service) => StartService(service);

        /// <summary>Stops the running service the intent names; false when none runs.</summary>
        public virtual bool StopService(Intent name)
        {
            var type = name?.Component?.Type;
            Android.App.Service instance;
            lock (runningServices)
            {
                if (type == null || !runningServices.Remove(type, out instance))
                {
                    return false;
                }
            }
            instance.OnDestroy();
            return true;
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null)
            {
                lock (receivers)
                {
                    receivers.Add((receiver, filter, this));
                }
            }
            return sticky(filter);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, [GeneratedEnum] ReceiverFlags flags) => RegisterReceiver(receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                receivers.RemoveAll(r => r.receiver == receiver);
            }
        }

        /// <summary>
        /// Delivers the intent to every receiver registered for its action, and to the receiver
        /// class it names or else to the declared receivers whose filter has its action.
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
        {
            // The system's storage broadcasts tell of the SD card going in or coming out.
            if (intent.Action == Intent.ActionMediaMounted || intent.Action == Intent.ActionMediaUnmounted)
            {
                Android.OS.Environment.SdCardMounted = intent.Action == Intent.ActionMediaMounted;
            }
            List<(BroadcastReceiver receiver, Context context)> targets;
            lock (receivers)
            {
                targets = receivers.Where(r => r.filter == null || r.filter.Matches(intent)).Select(r => (r.receiver, r.context)).ToList();
            }
            var type = intent.Component?.Type;
            if (type != null && typeof(BroadcastReceiver).IsAssignableFrom(type))
            {
                targets.Add(((BroadcastReceiver)Activator.CreateInstance(type), this));
            }
            else if (type == null && intent.Action != null)
            {
                foreach (var declared in manifestReceivers.Value)
                {
                    if (declared.actions.Contains(intent.Action))
                    {
                        targets.Add(((BroadcastReceiver)Activator.CreateInstance(declared.type), ApplicationContext));
                    }
                }
            }
            foreach (var (receiver, context) in targets)
            {
                receiver.OnReceive(context, intent);
            }
        }

        public virtual Android.Content.Res.TypedArray ObtainStyledAttributes(int[] attrs) => new Android.Content.Res.TypedArray();

        private static Intent sticky(IntentFilter filter)
        {
            if (filter != null && filter.HasAction(Intent.ActionBatteryChanged))
            {
                var battery = new Intent(Intent.ActionBatteryChanged);
                battery.PutExtra(BatteryManager.ExtraLevel, 100);
                battery.PutExtra(BatteryManager.ExtraScale, 100);
                battery.PutExtra(BatteryManager.ExtraPlugged, 1);
                return battery;
            }
            return null;
        }

        private static Java.IO.File directory(string relative)
        {
            var path = System.IO.Path.Combine(DataRoot, relative);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }

        public ContextWrapper(Context @base) => BaseContext = @base;

        public virtual Context BaseContext { get; }
    }

    public abstract partial class ContentResolver : Java.Lang.Object
    {
        protected ContentResolver() { }

        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;

        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.Path);

        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Open(uri.Path, FileMode.Create);

        public void TakePersistableUriPermission(Android.Net.Uri uri, [GeneratedEnum] ActivityFlags modeFlags) { }
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }

        public abstract void OnReceive(Context context, Intent intent);

        public PendingResult GoAsync() => new PendingResult();

        public partial class PendingResult : Java.Lang.Object
        {
            public void Finish() { }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) => Authorities = authorities;
        public string[] Authorities { get; }
    }

    /// <summary>
    /// Android creates the providers an app declares ([ContentProvider]) when it starts the app,
    /// before the application's OnCreate.
    /// </summary>
    public abstract partial class ContentProvider : Java.Lang.Object
    {
        public Context Context { get; private set; }

        public abstract bool OnCreate();

        internal static void CreateDeclared(Context context)
        {
            foreach (var type in Context.Declared(typeof(ContentProvider), typeof(ContentProviderAttribute)))
            {
                var provider = (ContentProvider)Activator.CreateInstance(type);
                provider.Context = context;
                provider.OnCreate();
            }
        }
    }

    public partial class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> actions = new List<string>();
        private readonly List<string> schemes = new List<string>();

        public IntentFilter() { }

        public IntentFilter(string action) => AddAction(action);

        public IntentFilter(string action, string dataType) : this(action) { }

        public int Priority { get; set; }

        public void AddAction(string action) => actions.Add(action);

        public void AddDataScheme(string scheme) => schemes.Add(scheme);

        public void AddCategory(string category) { }

        public bool HasAction(string action) => actions.Contains(action);

        public bool Matches(Intent intent) => intent?.Action != null && actions.Contains(intent.Action)
            && (schemes.Count == 0 || schemes.Contains(intent.Data?.Scheme));
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionMyPackageReplaced = "android.intent.action.MY_PACKAGE_REPLACED";
        public const string ActionPackageReplaced = "android.intent.action.PACKAGE_REPLACED";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionMediaMounted = "android.intent.action.MEDIA_MOUNTED";
        public const string ActionMediaUnmounted = "android.intent.action.MEDIA_UNMOUNTED";
        public const string ActionMediaRemoved = "android.intent.action.MEDIA_REMOVED";
        public const string ActionMediaEject = "android.intent.action.MEDIA_EJECT";
        public const string ActionMediaBadRemoval = "android.intent.action.MEDIA_BAD_REMOVAL";
        public const string ActionOpenDocumentTree = "android.intent.action.OPEN_DOCUMENT_TREE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        private readonly List<string> categories = new List<string>();

        public Intent() { }

        public Intent(string action) => Action = action;

        public Intent(string action, Android.Net.Uri uri) : this(action) => Data = uri;

        public Intent(Context packageContext, Type type) => Component = new ComponentName(packageContext, type);

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Component = o.Component;
            Flags = o.Flags;
            Extras = new Bundle(o.Extras);
            categories.AddRange(o.categories);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString => Data?.ToString();

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        public Bundle Extras { get; private set; } = new Bundle();

        public ICollection<string> Categories => categories;

        public Intent SetAction(string action) { Action = action; return this; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        public Intent SetFlags([GeneratedEnum] ActivityFlags flags) { Flags = flags; return this; }

        public Intent AddFlags([GeneratedEnum] ActivityFlags flags) { Flags |= flags; return this; }

        public Intent AddCategory(string category) { categories.Add(category); return this; }

        public Intent SetPackage(string packageName) => this;

        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }

        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Extras.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Extras.PutLong(name, value); return this; }
        public Intent PutExtras(Bundle extras) { Extras.PutAll(extras); return this; }
        public Intent PutExtras(Intent src) { Extras.PutAll(src.Extras); return this; }

        public bool HasExtra(string name) => Extras.ContainsKey(name);
        public string GetStringExtra(string name) => Extras.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras.GetLong(name, defaultValue);

        public static Intent CreateChooser(Intent target, string title) => target;

        public override string ToString() => $"Intent {{ act={Action} dat={Data} cmp={Component?.ClassName} }}";
    }

    public partial interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public partial interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Shared preferences kept in a JSON file.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private readonly string path;
        private readonly Dictionary<string, object> values;

        public SharedPreferences(string path)
        {
            this.path = path;
            values = new Dictionary<string, object>();
            if (File.Exists(path))
            {
                using var document = System.Text.Json.JsonDocument.Parse(File.ReadAllText(path));
                foreach (var property in document.RootElement.EnumerateObject())
                {
                    values[property.Name] = property.Value.ValueKind switch
                    {
                        System.Text.Json.JsonValueKind.String => property.Value.GetString(),
                        System.Text.Json.JsonValueKind.True => true,
                        System.Text.Json.JsonValueKind.False => false,
                        System.Text.Json.JsonValueKind.Number => property.Value.GetInt64(),
                        _ => null
                    };
                }
            }
        }

        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) && v is string s ? s : defValue; }
        public bool GetBoolean(string key, bool defValue) { lock (values) return values.TryGetValue(key, out var v) && v is bool b ? b : defValue; }
        public int GetInt(string key, int defValue) { lock (values) return values.TryGetValue(key, out var v) && v is long l ? (int)l : defValue; }
        public long GetLong(string key, long defValue) { lock (values) return values.TryGetValue(key, out var v) && v is long l ? l : defValue; }
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        private void save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            lock (values)
            {
                File.WriteAllText(path, System.Text.Json.JsonSerializer.Serialize(values));
            }
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences owner;
            private readonly List<Action<Dictionary<string, object>>> changes = new List<Action<Dictionary<string, object>>>();

            public Editor(SharedPreferences owner) => this.owner = owner;

            public ISharedPreferencesEditor PutString(string key, string value) => add(v => v[key] = value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => add(v => v[key] = value);
            public ISharedPreferencesEditor PutInt(string key, int value) => add(v => v[key] = (long)value);
            public ISharedPreferencesEditor PutLong(string key, long value) => add(v => v[key] = value);
            public ISharedPreferencesEditor Remove(string key) => add(v => v.Remove(key));
            public ISharedPreferencesEditor Clear() => add(v => v.Clear());

            public bool Commit()
            {
                lock (owner.values)
                {
                    foreach (var change in changes)
                    {
                        change(owner.values);
                    }
                }
                changes.Clear();
                owner.save();
                return true;
            }

            public void Apply() => Commit();

            private ISharedPreferencesEditor add(Action<Dictionary<string, object>> change)
            {
                changes.Add(change);
                return this;
            }
        }
    }
}

namespace Android.Content
{
    internal sealed class FileContentResolver : ContentResolver { }
}

namespace Android.Content
{
    public partial class ContentValues : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Put(string key, string value) => values[key] = value;
        public void Put(string key, int value) => values[key] = value;
        public void Put(string key, long value) => values[key] = value;
        public void Put(string key, bool value) => values[key] = value;
        public object Get(string key) => values.TryGetValue(key, out var v) ? v : null;
        public ICollection<string> KeySet() => values.Keys;
    }
}
