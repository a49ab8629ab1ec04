// Stand-in for the Android.OS API the Android head calls: Looper/Handler (a working message loop),
// Bundle, Build, Environment (with an SD card that goes in and out), StatFs, BatteryManager.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { Base = 1, JellyBeanMr1 = 17, Kitkat = 19, KitkatWatch = 20, Lollipop = 21, LollipopMr1 = 22, L = 21, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34 }

    public static partial class Build
    {
        public static string Manufacturer { get; set; } = "Generic";
        public static string Model { get; set; } = "Generic Android";
        public static string Brand { get; set; } = "generic";
        public static string Device { get; set; } = "generic";
        public static string Product { get; set; } = "generic";
        public static string Hardware { get; set; } = "generic";
        public static string Fingerprint { get; set; } = "generic/generic/generic:13/TQ3A/1:user/release-keys";

        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
            public static string Release { get; set; } = "13";
        }
    }

    public partial interface IBinder { }

    public static partial class SystemClock
    {
        private static readonly long started = System.Environment.TickCount64;

        /// <summary>Milliseconds since this device (process) started.</summary>
        public static long ElapsedRealtime() => System.Environment.TickCount64 - started;

        public static long UptimeMillis() => ElapsedRealtime();
    }

    /// <summary>
    /// A thread's message queue; the main looper is the one prepared by the thread that runs the
    /// app.
    /// </summary>
    public sealed partial class Looper : Java.Lang.Object
    {
        private static readonly ThreadLocal<Looper> current = new ThreadLocal<Looper>();
        private readonly BlockingCollection<(long due, Action action, object token)> queue = new BlockingCollection<(long, Action, object)>();
        private readonly List<(long due, Action action, object token)> delayed = new List<(long, Action, object)>();
        private bool quit;

        private Looper()
        {
            Thread = Java.Lang.Thread.CurrentThread();
            ManagedThreadId = System.Environment.CurrentManagedThreadId;
        }

        public static Looper MainLooper { get; private set; }

        public Java.Lang.Thread Thread { get; }

        internal int ManagedThreadId { get; }

        public bool IsCurrentThread => ManagedThreadId == System.Environment.CurrentManagedThreadId;

        public static Looper MyLooper() => current.Value;

        public static void Prepare()
        {
            current.Value ??= new Looper();
        }

        public static void PrepareMainLooper()
        {
            Prepare();
            MainLooper = current.Value;
        }

        /// <summary>Runs the messages of the calling thread's looper until Quit.</summary>
        public static void Loop()
        {
            var looper = current.Value ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            while (!looper.quit)
            {
                looper.RunPending(Timeout.Infinite);
            }
        }

        /// <summary>
        /// Runs the messages due now, waiting up to <paramref name="timeoutMilliseconds"/> for the
        /// first one; returns how many ran.
        /// </summary>
        public int RunPending(int timeoutMilliseconds)
        {
            int ran = 0;
            int wait = nextWait(timeoutMilliseconds);
            if (queue.TryTake(out var item, wait))
            {
                enqueue(item);
            }
            while (queue.TryTake(out item))
            {
                enqueue(item);
            }
            while (!quit)
            {
                (long due, Action action, object token) next;
                lock (delayed)
                {
                    if (delayed.Count == 0 || delayed[0].due > now())
                    {
                        break;
                    }
                    next = delayed[0];
                    delayed.RemoveAt(0);
                }
                next.action();
                ran++;
            }
            return ran;
        }

        public void Quit()
        {
            quit = true;
            queue.Add((0, () => { }, null));
        }

        internal void Post(Action action, long delayMillis, object token) => queue.Add((now() + Math.Max(0, delayMillis), action, token));

        internal void Remove(object token)
        {
            lock (delayed)
            {
                delayed.RemoveAll(d => token == null || d.token == token);
            }
        }

        private void enqueue((long due, Action action, object token) item)
        {
            lock (delayed)
            {
                int index = delayed.FindIndex(d => d.due > item.due);
                delayed.Insert(index < 0 ? delayed.Count : index, item);
            }
        }

        private int nextWait(int timeoutMilliseconds)
        {
            lock (delayed)
            {
                if (delayed.Count == 0)
                {
                    return timeoutMilliseconds;
                }
                var left = (int)Math.Max(0, delayed[0].due - now());
                return timeoutMilliseconds < 0 ? left : Math.Min(left, timeoutMilliseconds);
            }
        }

        private static long now() => System.Environment.TickCount64;
    }

    public partial class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }

        public Handler(Looper looper) => this.looper = looper;

        public Looper Looper => looper;

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            if (looper == null)
            {
                return false;
            }
            looper.Post(action, delayMillis, this);
            return true;
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => looper?.Remove(this);
    }

    public partial class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public Bundle(Bundle b)
        {
            if (b != null)
            {
                PutAll(b);
            }
        }

        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public bool IsEmpty => values.Count == 0;
        public int Size() => values.Count;
        public void Remove(string key) => values.Remove(key);
        public void PutAll(Bundle bundle) { foreach (var pair in bundle.values) values[pair.Key] = pair.Value; }
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v == null ? null : new Java.Lang.String(v.ToString())) : null;
        public void PutString(string key, string value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutDouble(string key, double value) => values[key] = value;
        public void PutBundle(string key, Bundle value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v?.ToString() : null;
        public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public long GetLong(string key, long defaultValue = 0) => values.TryGetValue(key, out var v) ? v switch { long l => l, int i => i, _ => defaultValue } : defaultValue;
        public double GetDouble(string key, double defaultValue = 0) => values.TryGetValue(key, out var v) && v is double d ? d : defaultValue;
        public Bundle GetBundle(string key) => values.TryGetValue(key, out var v) ? v as Bundle : null;
    }

    public partial class Environment : Java.Lang.Object
    {
        public const string MediaMounted = "mounted";
        public const string MediaRemoved = "removed";
        public const string MediaUnmounted = "unmounted";

        public static string DirectoryDownloads => "Download";
        public static string DirectoryMovies => "Movies";
        public static string DirectoryPictures => "Pictures";
        public static string DirectoryDocuments => "Documents";

        public static Java.IO.File ExternalStorageDirectory => folder("storage/emulated/0");

        public static Java.IO.File DataDirectory => folder("data");

        public static string ExternalStorageState => MediaMounted;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => folder("storage/emulated/0/" + type);

        public static string GetExternalStorageState(Java.IO.File path) => path != null && Directory.Exists(path.AbsolutePath) ? MediaMounted : MediaRemoved;

        /// <summary>
        /// Whether the SD card is in: the system's MEDIA_MOUNTED broadcast puts it in and
        /// MEDIA_UNMOUNTED takes it out (Context.SendBroadcast). While it is in, the app's external
        /// files and media folders have a second, removable one on it (Context); its files stay in
        /// SdCardRoot when it is out.
        /// </summary>
        public static bool SdCardMounted { get; set; }

        public static string SdCardRoot => Path.GetFullPath(Path.Combine(Android.Content.Context.DataRoot, "sdcard"));

        public static bool InvokeIsExternalStorageRemovable(Java.IO.File path) =>
            path != null && Path.GetFullPath(path.AbsolutePath + "/").StartsWith(SdCardRoot + "/", StringComparison.Ordinal);

        public static bool IsExternalStorageRemovable => false;

        public static bool IsExternalStorageEmulated => true;

        private static Java.IO.File folder(string relative)
        {
            var path = Path.Combine(Android.Content.Context.DataRoot, relative);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    /// <summary>File system figures of the drive that holds a path.</summary>
    public partial class StatFs : Java.Lang.Object
    {
        private readonly DriveInfo drive;

        public StatFs(string path)
        {
            drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)) ?? "/");
        }

        public long BlockSizeLong => 4096;
        public long BlockCountLong => drive.TotalSize / BlockSizeLong;
        public long AvailableBlocksLong => drive.AvailableFreeSpace / BlockSizeLong;
        public long FreeBlocksLong => drive.TotalFreeSpace / BlockSizeLong;
        public long AvailableBytes => drive.AvailableFreeSpace;
        public long FreeBytes => drive.TotalFreeSpace;
        public long TotalBytes => drive.TotalSize;
    }

    public partial class BatteryManager : Java.Lang.Object
    {
        public const string ExtraLevel = "level";
        public const string ExtraScale = "scale";
        public const string ExtraPlugged = "plugged";
        public const string ExtraStatus = "status";

        public bool IsCharging => true;
    }
}
