// Stand-in for the smaller Android namespaces the Android head calls: Util, Content.Res (resources
// read from the app's Resources/values files), Content.PM, Net, Webkit, Media, Provider, Telephony,
// Renderscripts, input methods, accessibility, animations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android
{
    public static partial class Manifest
    {
        public static partial class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }

    /// <summary>The framework's own resource ids.</summary>
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Content = 16908290;
        }

        public sealed partial class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
        }
    }
}

namespace Android.Runtime
{
    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) => Exception = exception;
        public bool Handled { get; set; }
        public Exception Exception { get; }
    }

    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Offers an exception to the handlers; true when one marked it handled.</summary>
        public static bool RaiseThrowable(Exception exception)
        {
            var args = new RaiseThrowableEventArgs(exception);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed partial class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) => FullName = fullName;
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static partial class ResourceIdManager
    {
        /// <summary>
        /// The ids here are fixed when the designer classes are compiled; nothing is renumbered.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public partial interface IAttributeSet : IJavaObject { }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2;
        public float ScaledDensity { get; set; } = 2;
        public int DensityDpi { get; set; } = 320;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Xdpi { get; set; } = 320;
        public float Ydpi { get; set; } = 320;
    }

    public static partial class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Xdpi / 72,
            ComplexUnitType.In => value * metrics.Xdpi,
            ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
            _ => value
        };
    }

    public static partial class Log
    {
        public static int Debug(string tag, string msg) => write("D", tag, msg);
        public static int Info(string tag, string msg) => write("I", tag, msg);
        public static int Warn(string tag, string msg) => write("W", tag, msg);
        public static int Error(string tag, string msg) => write("E", tag, msg);
        public static int Verbose(string tag, string msg) => write("V", tag, msg);

        private static int write(string level, string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine($"{level}/{tag}: {msg}");
            return msg?.Length ?? 0;
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    [Flags]
    public enum UiMode { TypeMask = 15, TypeNormal = 1, TypeTelevision = 4, NightMask = 48, NightNo = 16, NightYes = 32 }

    public partial class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
        public int SmallestScreenWidthDp { get; set; } = 540;
        public int ScreenWidthDp { get; set; } = 540;
        public int ScreenHeightDp { get; set; } = 960;
        public float FontScale { get; set; } = 1;
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public Android.OS.LocaleList Locales => new Android.OS.LocaleList(Locale);
    }

    public partial class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { States = states; Colors = colors; }
        public int[][] States { get; }
        public int[] Colors { get; }
        public int DefaultColor => Colors.Length > 0 ? Colors[Colors.Length - 1] : 0;
        public static ColorStateList ValueOf(Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
    }

    public partial class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
        public string[] List(string path) => Directory.Exists(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", path)) ? Directory.GetFileSystemEntries(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", path)).Select(System.IO.Path.GetFileName).ToArray() : new string[0];
    }

    public partial class TypedArray : Java.Lang.Object
    {
        public Color GetColor(int index, int defValue) => new Color(defValue);
        public int GetResourceId(int index, int defValue) => defValue;
        public float GetDimension(int index, float defValue) => defValue;
        public void Recycle() { }
    }

    /// <summary>
    /// The app's resources: ids are matched to names through the app's generated Resource classes,
    /// and values are read from the XML files under Resources/values beside the program (strings,
    /// colors, dimens, integers, bools).
    /// </summary>
    public partial class Resources : Java.Lang.Object
    {
        private static Dictionary<int, (string kind, string name)> names = loadNames();
        private static readonly Lazy<Dictionary<(string kind, string name), string>> values = new Lazy<Dictionary<(string, string), string>>(loadValues);

        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Configuration Configuration { get; } = new Configuration();

        public AssetManager Assets { get; } = new AssetManager();

        public string GetString(int id) => value(id, "string") ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

        public string GetResourceEntryName(int resid) => find(resid, out var n) ? n.name : throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));

        public int GetIdentifier(string name, string defType, string defPackage) => names.FirstOrDefault(p => p.Value.name == name && p.Value.kind == defType).Key;

        public Color GetColor(int id) => Color.ParseColor(value(id, "color") ?? throw new NotFoundException("Color resource ID #0x" + id.ToString("x")));

        public Color GetColor(int id, Theme theme) => GetColor(id);

        public float GetDimension(int id)
        {
            var text = value(id, "dimen") ?? throw new NotFoundException("Dimension resource ID #0x" + id.ToString("x"));
            var number = float.Parse(new string(text.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), global::System.Globalization.CultureInfo.InvariantCulture);
            return text.EndsWith("dp") || text.EndsWith("dip") ? number * DisplayMetrics.Density : text.EndsWith("sp") ? number * DisplayMetrics.ScaledDensity : number;
        }

        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));

        public int GetInteger(int id) => int.Parse(value(id, "integer") ?? throw new NotFoundException("Integer resource ID #0x" + id.ToString("x")), global::System.Globalization.CultureInfo.InvariantCulture);

        public bool GetBoolean(int id) => bool.Parse(value(id, "bool") ?? throw new NotFoundException("Boolean resource ID #0x" + id.ToString("x")));

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => new Android.Graphics.Drawables.ColorDrawable();

        public Theme NewTheme() => new Theme();

        private static string value(int id, string kind)
        {
            if (id == Android.Resource.String.Cancel) return "Cancel";
            if (id == Android.Resource.String.Ok) return "OK";
            return find(id, out var n) && values.Value.TryGetValue((kind, n.name), out var v) ? v : null;
        }

        /// <summary>
        /// Looks the id up, scanning again when it is unknown (the app's assembly may have loaded
        /// since).
        /// </summary>
        private static bool find(int id, out (string kind, string name) entry)
        {
            if (names.TryGetValue(id, out entry))
            {
                return true;
            }
            names = loadNames();
            return names.TryGetValue(id, out entry);
        }

        private static Dictionary<int, (string, string)> loadNames()
        {
            var map = new Dictionary<int, (string, string)>();
            foreach (var reference in Assembly.GetEntryAssembly()?.GetReferencedAssemblies() ?? new AssemblyName[0])
            {
                try { Assembly.Load(reference); } catch (Exception) { }
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                if (designer == null)
                {
                    continue;
                }
                var resource = assembly.GetType(designer.FullName);
                foreach (var nested in resource?.GetNestedTypes() ?? new Type[0])
                {
                    var kind = char.ToLowerInvariant(nested.Name[0]) + nested.Name.Substring(1);
                    kind = kind == "dimension" ? "dimen" : kind;
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        map[(int)field.GetValue(null)] = (kind, field.Name);
                    }
                }
            }
            return map;
        }

        private static Dictionary<(string, string), string> loadValues()
        {
            var map = new Dictionary<(string, string), string>();
            var folder = global::System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "values");
            if (!Directory.Exists(folder))
            {
                return map;
            }
            foreach (var file in Directory.GetFiles(folder, "*.xml"))
            {
                foreach (var element in XDocument.Load(file).Root.Elements())
                {
                    var name = (string)element.Attribute("name");
                    if (name != null)
                    {
                        map[(element.Name.LocalName, name.Replace('.', '_'))] = element.Value;
                    }
                }
            }
            return map;
        }

        public partial class Theme : Java.Lang.Object
        {
            public void ApplyStyle(int resId, bool force) => StyleId = resId;
            public int StyleId { get; private set; }
        }

        public partial class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192, FontScale = 1073741824 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7, ReverseLandscape = 8, ReversePortrait = 9, FullSensor = 10, UserLandscape = 11, UserPortrait = 12, FullUser = 13, Locked = 14 }

    public enum Permission { Denied = -1, Granted = 0 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1, MetaData = 128, SharedLibraryFiles = 1024 }

    public partial class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string Label { get; set; }
        public string DataDir { get; set; }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; } = "1.0";
        public long LongVersionCode { get; set; } = 1;
        public int VersionCode { get; set; } = 1;
        public long FirstInstallTime { get; set; }
        public long LastUpdateTime { get; set; }
        public ApplicationInfo ApplicationInfo { get; set; }
    }

    /// <summary>The installed packages: the app itself; features answered from a settable list.</summary>
    public partial class PackageManager : Java.Lang.Object
    {
        public const string FeatureTelephony = "android.hardware.telephony";
        public const string FeatureLeanback = "android.software.leanback";
        public const string FeatureTelevision = "android.hardware.type.television";

        /// <summary>The system features this device has (a host may add, e.g. leanback for a TV).</summary>
        public static ISet<string> SystemFeatures { get; } = new HashSet<string>();

        public bool HasSystemFeature(string name) => SystemFeatures.Contains(name);

        /// <summary>
        /// The app's package; its label is the one its application class declares (the manifest's
        /// android:label), else the package name.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, [GeneratedEnum] PackageInfoFlags flags) => new PackageInfo { PackageName = packageName, ApplicationInfo = new ApplicationInfo { PackageName = packageName, Label = Android.App.Application.Context?.GetType().GetCustomAttribute<Android.App.ApplicationAttribute>()?.Label ?? packageName } };

        /// <summary>The apps installed on this device: the app alone.</summary>
        public IList<ApplicationInfo> GetInstalledApplications([GeneratedEnum] PackageInfoFlags flags) => new List<ApplicationInfo> { GetPackageInfo(Android.App.Application.Context?.PackageName, flags).ApplicationInfo };

        public Java.Lang.ICharSequence GetApplicationLabelFormatted(ApplicationInfo info) => new Java.Lang.String(info.Label);

        public string GetApplicationLabel(ApplicationInfo info) => info.Label;

        public Intent GetLaunchIntentForPackage(string packageName) => null;
    }
}

namespace Android.OS
{
    public sealed partial class LocaleList : Java.Lang.Object
    {
        private readonly Java.Util.Locale[] locales;
        public LocaleList(params Java.Util.Locale[] list) => locales = list;
        public int Size() => locales.Length;
        public Java.Util.Locale Get(int index) => locales[index];
        public bool IsEmpty => locales.Length == 0;
        public static LocaleList Default => new LocaleList(Java.Util.Locale.Default);
    }
}

namespace Android.Net
{
    public enum TransportType { Cellular = 0, Wifi = 1, Bluetooth = 2, Ethernet = 3, Vpn = 4 }

    public enum NetCapability { Internet = 12, Validated = 16, NotMetered = 11 }

    public abstract partial class Uri
    {
        protected Uri() { }

        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

        public abstract string Scheme { get; }
        public abstract string Host { get; }
        public abstract string Path { get; }
        public abstract string Query { get; }
        public abstract string LastPathSegment { get; }
        public abstract IList<string> PathSegments { get; }
        public abstract string GetQueryParameter(string key);
        public string EncodedPath => Path;

        private sealed class StringUri : Uri
        {
            private readonly string text;
            private readonly System.Uri parsed;

            public StringUri(string text)
            {
                this.text = text;
                System.Uri.TryCreate(text, UriKind.Absolute, out parsed);
            }

            public override string Scheme => parsed?.Scheme ?? (text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null);
            public override string Host => string.IsNullOrEmpty(parsed?.Host) ? null : parsed.Host;
            public override string Path => parsed == null ? text : System.Uri.UnescapeDataString(parsed.AbsolutePath);
            public override string Query => string.IsNullOrEmpty(parsed?.Query) ? null : parsed.Query.TrimStart('?');
            public override IList<string> PathSegments => Path?.Split('/', StringSplitOptions.RemoveEmptyEntries).ToList() ?? new List<string>();
            public override string LastPathSegment => PathSegments.LastOrDefault();
            public override string GetQueryParameter(string key) => Query?.Split('&').Select(p => p.Split('=', 2)).Where(p => System.Uri.UnescapeDataString(p[0]) == key).Select(p => p.Length > 1 ? System.Uri.UnescapeDataString(p[1].Replace('+', ' ')) : string.Empty).FirstOrDefault();
            public override string ToString() => text;
        }
    }

    public partial class NetworkCapabilities : Java.Lang.Object
    {
        public bool HasTransport(TransportType transportType) => transportType == TransportType.Wifi || transportType == TransportType.Ethernet;
        public bool HasCapability(NetCapability capability) => true;
    }

    public partial class Network : Java.Lang.Object { }

    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        public bool IsConnectedOrConnecting => IsConnected;
        public ConnectivityType Type => ConnectivityType.Wifi;
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9 }

    /// <summary>The machine's network, seen as Wi-Fi when an interface is up.</summary>
    public partial class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        public Network ActiveNetwork => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? new Network() : null;
        public NetworkInfo ActiveNetworkInfo => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? new NetworkInfo() : null;
        public NetworkCapabilities GetNetworkCapabilities(Network network) => network == null ? null : new NetworkCapabilities();
        public bool IsActiveNetworkMetered => false;
    }
}

namespace Android.Net.Wifi
{
    public partial class WifiInfo : Java.Lang.Object
    {
        public int IpAddress { get; set; }
        public string SSID { get; set; } = "<unknown ssid>";
    }

    public partial class WifiManager : Java.Lang.Object
    {
        public bool IsWifiEnabled { get; set; }
        public WifiInfo ConnectionInfo { get; } = new WifiInfo();
    }
}

namespace Android.Net.Http
{
    public partial class SslError : Java.Lang.Object
    {
        public string Url { get; set; }
        public int PrimaryError { get; set; }
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class JavascriptInterfaceAttribute : Attribute { }

    public partial interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public partial interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
        string Method { get; }
    }

    public partial class SslErrorHandler : Java.Lang.Object
    {
        public bool Proceeded { get; private set; }
        public void Proceed() => Proceeded = true;
        public void Cancel() => Proceeded = false;
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; }
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Mobile Safari/537.36";
        public void SetSupportMultipleWindows(bool support) { }
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();
    }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnCloseWindow(WebView window) { }
    }

    /// <summary>
    /// Keeps the page address and the scripts and interfaces added; no page is loaded or run.
    /// </summary>
    public partial class WebView : Android.Widget.FrameLayout
    {
        private readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();

        public WebView(Context context) : base(context) { }

        public static bool WebContentsDebuggingEnabled { get; private set; }
        public static void SetWebContentsDebuggingEnabled(bool enabled) => WebContentsDebuggingEnabled = enabled;

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public WebViewClient WebViewClient { get; private set; }
        public bool CanGoBack() => false;
        public void GoBack() { }
        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;
        public void SetWebChromeClient(WebChromeClient client) { }
        public void LoadUrl(string url)
        {
            if (WebViewClient?.ShouldOverrideUrlLoading(this, url) == true)
            {
                return;
            }
            Url = url;
            WebViewClient?.OnPageStarted(this, url, null);
            WebViewClient?.OnPageFinished(this, url);
        }
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl(url);
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Url = baseUrl;
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => interfaces[interfaceName] = obj;
        public void RemoveJavascriptInterface(string name) => interfaces.Remove(name);
        public void EvaluateJavascript(string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue(null);
        public void StopLoading() { }
        public void Reload() => LoadUrl(Url);
    }

    /// <summary>Cookies kept per site in memory.</summary>
    public partial class CookieManager : Java.Lang.Object
    {
        private static readonly CookieManager instance = new CookieManager();
        private readonly System.Net.CookieContainer cookies = new System.Net.CookieContainer();

        public static CookieManager Instance => instance;

        public void SetAcceptCookie(bool accept) { }
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept) { }
        public void SetCookie(string url, string value) => cookies.SetCookies(new System.Uri(url), value);
        public string GetCookie(string url) => cookies.GetCookieHeader(new System.Uri(url));
        public void RemoveAllCookies(IValueCallback callback)
        {
            foreach (System.Net.Cookie cookie in cookies.GetAllCookies())
            {
                cookie.Expired = true;
            }
            callback?.OnReceiveValue(new Java.Lang.Boolean(true));
        }
        public void RemoveAllCookie() => RemoveAllCookies(null);
        public void Flush() { }
    }
}

namespace Android.Media
{
    public partial class AudioAttributes : Java.Lang.Object { }

    public partial class MediaFormat : Java.Lang.Object
    {
        public const string MimetypeTextVtt = "text/vtt";
        public const string MimetypeTextSubrip = "application/x-subrip";
        public static MediaFormat CreateSubtitleFormat(string mime, string language) => new MediaFormat { Mime = mime, Language = language };
        public string Mime { get; private set; }
        public string Language { get; private set; }
    }

    public enum MediaError { Unknown = 1, ServerDied = 100 }

    public enum MediaInfo { Unknown = 1, VideoRenderingStart = 3, BufferingStart = 701, BufferingEnd = 702, MetadataUpdate = 802 }

    public partial class MediaPlayer : Java.Lang.Object
    {
        public partial class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(bool handled, MediaPlayer mp, MediaError what, int extra) { Handled = handled; Mp = mp; What = what; Extra = extra; }
            public bool Handled { get; set; }
            public MediaPlayer Mp { get; }
            public MediaError What { get; }
            public int Extra { get; }
        }

        public partial class InfoEventArgs : EventArgs
        {
            public InfoEventArgs(bool handled, MediaPlayer mp, MediaInfo what, int extra) { Handled = handled; Mp = mp; What = what; Extra = extra; }
            public bool Handled { get; set; }
            public MediaPlayer Mp { get; }
            public MediaInfo What { get; }
            public int Extra { get; }
        }
    }

    /// <summary>No media codecs are here: no metadata or frames are read from the file.</summary>
    public partial class MediaMetadataRetriever : Java.Lang.Object
    {
        private string source;
        public void SetDataSource(string path) => source = path;
        public string ExtractMetadata(MetadataKey keyCode) => null;
        public Bitmap GetFrameAtTime(long timeUs) => null;
        public Bitmap FrameAtTime => null;
        public void Release() => source = null;
    }

    public enum MetadataKey { Duration = 9, VideoWidth = 18, VideoHeight = 19 }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public static partial class Secure
        {
            public const string AndroidId = "android_id";

            private static readonly string androidId = Guid.NewGuid().ToString("N").Substring(0, 16);

            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? deviceId() : null;

            private static string deviceId()
            {
                var file = System.IO.Path.Combine(Context.DataRoot, "android_id");
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Context.DataRoot);
                    File.WriteAllText(file, androidId);
                }
                return File.ReadAllText(file);
            }
        }
    }
}

namespace Android.Telephony
{
    public partial class TelephonyManager : Java.Lang.Object
    {
        public string NetworkOperatorName => string.Empty;
        public string SimCountryIso => string.Empty;
        public string NetworkCountryIso => string.Empty;
    }
}

namespace Android.Renderscripts
{
    public partial class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context ctx) => new RenderScript();
        public void Destroy() { }
    }

    public partial class Element : Java.Lang.Object
    {
        public static Element U8_4(RenderScript rs) => new Element();
    }

    [Flags]
    public enum AllocationUsage { Script = 1, GraphicsTexture = 2 }

    public partial class Allocation : Java.Lang.Object
    {
        public enum MipmapControl { MipmapNone = 0, MipmapFull = 1, MipmapOnSyncToTexture = 2 }

        private Bitmap bitmap;
        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b) => new Allocation { bitmap = b };
        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b, MipmapControl mips, AllocationUsage usage) => CreateFromBitmap(rs, b);
        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation();
        public Type GetType_() => null;
        internal Bitmap Bitmap => bitmap;
        public void CopyTo(Bitmap b)
        {
            if (bitmap != null && b != null)
            {
                new Canvas(b).DrawBitmap(bitmap, null, new Rect(0, 0, b.Width, b.Height), null);
            }
        }
        public void Destroy() { }
    }

    /// <summary>A box blur of the given radius over the input pixels.</summary>
    public partial class ScriptIntrinsicBlur : Java.Lang.Object
    {
        private float radius = 5;
        private Allocation input;
        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();
        public void SetRadius(float radius) => this.radius = radius;
        public void SetInput(Allocation ain) => input = ain;
        public void ForEach(Allocation aout)
        {
            var src = input?.Bitmap;
            var dst = aout?.Bitmap;
            if (src == null || dst == null)
            {
                return;
            }
            int r = Math.Max(1, (int)radius);
            for (int y = 0; y < src.Height; y++)
            {
                for (int x = 0; x < src.Width; x++)
                {
                    int a = 0, red = 0, g = 0, b = 0, n = 0;
                    for (int dy = -r; dy <= r; dy++)
                    {
                        int yy = y + dy;
                        if (yy < 0 || yy >= src.Height) continue;
                        for (int dx = -r; dx <= r; dx++)
                        {
                            int xx = x + dx;
                            if (xx < 0 || xx >= src.Width) continue;
                            int p = src.GetPixel(xx, yy);
                            a += (p >> 24) & 255; red += (p >> 16) & 255; g += (p >> 8) & 255; b += p & 255; n++;
                        }
                    }
                    dst.SetPixel(x, y, ((a / n) << 24) | ((red / n) << 16) | ((g / n) << 8) | (b / n));
                }
            }
        }
        public void Destroy() { }
    }
}

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7, ImeMaskAction = 255 }

    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    /// <summary>Tracks whether the soft keyboard is shown.</summary>
    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool IsAcceptingText { get; private set; }
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = IsAcceptingText; IsAcceptingText = false; return was; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsAcceptingText = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsAcceptingText = !IsAcceptingText;
    }
}

namespace Android.Views.Accessibility
{
    /// <summary>The system caption settings: off, with no caption locale.</summary>
    public partial class CaptioningManager : Java.Lang.Object
    {
        public bool IsEnabled { get; set; }
        public Java.Util.Locale Locale { get; set; }
    }
}

namespace Android.Views.Animations
{
    public partial class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public int RepeatCount { get; set; }
        public bool FillAfter { get; set; }
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        internal void Run() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));

        public partial class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) => Animation = animation;
            public Animation Animation { get; }
        }
    }

    public partial class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }

    public partial class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }

    public partial class LinearInterpolator : Java.Lang.Object { }

    public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }
}

namespace Android.Views.Autofill
{
    public partial class AutofillManager : Java.Lang.Object { }
}
