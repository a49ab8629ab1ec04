// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: sets Device.PlatformServices
// (main-thread dispatcher on Android's main Looper, timers, named sizes), the device info and
// idiom, the system resources, and registers the [assembly: Export*/Dependency] attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static partial class Forms
    {
        private static Context context;

        public static bool IsInitialized { get; private set; }

        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context => context;

        public static void Init(Context activity, Bundle bundle)
        {
            context = activity;
            if (IsInitialized)
            {
                return;
            }
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo(activity);
            var configuration = activity.Resources.Configuration;
            var television = activity.PackageManager.HasSystemFeature(global::Android.Content.PM.PackageManager.FeatureLeanback)
                || (configuration.UiMode & global::Android.Content.Res.UiMode.TypeMask) == global::Android.Content.Res.UiMode.TypeTelevision;
            Device.SetIdiom(television ? TargetIdiom.TV : configuration.SmallestScreenWidthDp >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute), typeof(ExportFontAttribute) });
            IsInitialized = true;
        }

        private sealed class AndroidDeviceInfo : DeviceInfo
        {
            private readonly global::Android.Util.DisplayMetrics metrics;

            public AndroidDeviceInfo(Context context)
            {
                metrics = context.Resources.DisplayMetrics;
                CurrentOrientation = context.Resources.Configuration.Orientation == global::Android.Content.Res.Orientation.Landscape ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
            }

            public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);
            public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
            public override double ScalingFactor => metrics.Density;
        }

        /// <summary>The device's text styles for Device.Styles.</summary>
        private sealed class ResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var dictionary = new ResourceDictionary();
                dictionary[Device.Styles.TitleStyleKey] = style(22, FontAttributes.Bold);
                dictionary[Device.Styles.SubtitleStyleKey] = style(16, FontAttributes.None);
                dictionary[Device.Styles.BodyStyleKey] = style(14, FontAttributes.None);
                dictionary[Device.Styles.CaptionStyleKey] = style(12, FontAttributes.None);
                dictionary[Device.Styles.ListItemTextStyleKey] = style(16, FontAttributes.None);
                dictionary[Device.Styles.ListItemDetailTextStyleKey] = style(14, FontAttributes.None);
                return dictionary;
            }

            private static Style style(double size, FontAttributes attributes)
            {
                var result = new Style(typeof(Label));
                result.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = size });
                result.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = attributes });
                return result;
            }
        }

        private sealed class AndroidPlatformServices : IPlatformServices
        {
            private static readonly HttpClient http = new HttpClient();
            private readonly Context context;

            public AndroidPlatformServices(Context context) => this.context = context;

            public bool IsInvokeRequired => Looper.MainLooper == null || !Looper.MainLooper.IsCurrentThread;

            public string RuntimePlatform => Device.Android;

            public OSAppTheme RequestedTheme => (context.Resources.Configuration.UiMode & global::Android.Content.Res.UiMode.NightMask) == global::Android.Content.Res.UiMode.NightYes ? OSAppTheme.Dark : OSAppTheme.Light;

            /// <summary>
            /// Runs on the main Looper; with no main Looper prepared (no host loop), runs at once.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action)
            {
                if (Looper.MainLooper == null)
                {
                    action();
                    return;
                }
                new Handler(Looper.MainLooper).Post(action);
            }

            public Ticker CreateTicker() => new TimerTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input)
            {
                using var sha = SHA1.Create();
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }

            string IPlatformServices.GetMD5Hash(string input) => GetHash(input);

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Small => 12,
                NamedSize.Medium => 14,
                NamedSize.Large => 18,
                NamedSize.Body => 16,
                NamedSize.Caption => 12,
                NamedSize.Header => 96,
                NamedSize.Subtitle => 16,
                NamedSize.Title => 24,
                _ => 14
            };

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false) : null;
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage(context.FilesDir.AbsolutePath);

            public void OpenUriAction(Uri uri) => context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())).AddFlags(ActivityFlags.NewTask));

            /// <summary>
            /// Repeats the callback on the main thread every interval while it answers true.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                void tick()
                {
                    if (callback())
                    {
                        schedule();
                    }
                }
                void schedule()
                {
                    if (Looper.MainLooper != null)
                    {
                        new Handler(Looper.MainLooper).PostDelayed(tick, (long)interval.TotalMilliseconds);
                    }
                    else
                    {
                        Task.Delay(interval).ContinueWith(_ => tick());
                    }
                }
                schedule();
            }

            public void QuitApplication() => Looper.MainLooper?.Quit();

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));
        }

        private sealed class TimerTicker : Ticker
        {
            private Timer timer;

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }

            protected override void EnableTimer()
            {
                timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);
            }
        }

        private sealed class IsolatedStorage : IIsolatedStorageFile
        {
            private readonly string root;

            public IsolatedStorage(string root) => this.root = root;

            private string full(string path) => Path.Combine(root, path);

            public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(full(path)); return Task.CompletedTask; }
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(full(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(full(path), mode, access, share));
        }
    }
}
