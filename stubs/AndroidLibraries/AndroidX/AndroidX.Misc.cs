// Stand-in for AndroidX RecyclerView, DocumentFile and Browser custom tabs as the Android head calls them.
using System;
using Android.Content;
using Android.OS;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : Android.Views.ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        public RecyclerView(Context context) : base(context) { }

        public int ScrollState { get; private set; }

        public virtual void OnScrollStateChanged(int state) => ScrollState = state;

        public virtual void OnScrolled(int dx, int dy) { }

        public override void ScrollBy(int x, int y)
        {
            base.ScrollBy(x, y);
            OnScrolled(x, y);
        }
    }
}

namespace AndroidX.DocumentFile.Provider
{
    public partial class DocumentFile : Java.Lang.Object
    {
        private readonly Java.IO.File file;

        private DocumentFile(Java.IO.File file) => this.file = file;

        public static DocumentFile FromFile(Java.IO.File file) => new DocumentFile(file);

        public string Name => file.Name;
        public bool Exists() => file.Exists();
        public bool Delete() => file.Delete();
        public bool IsDirectory => file.IsDirectory;
        public long Length() => file.Length();
    }
}

namespace AndroidX.Browser.CustomTabs
{
    public partial class CustomTabsCallback : Java.Lang.Object
    {
        public const int NavigationStarted = 1;
        public const int NavigationFinished = 2;
        public const int TabShown = 5;
        public const int TabHidden = 6;
    }

    public partial class CustomTabsSession : Java.Lang.Object { }

    public partial class CustomTabsClient : Java.Lang.Object
    {
        public bool Warmup(long flags) => true;
    }

    public partial class CustomTabsIntent : Java.Lang.Object
    {
        public Intent Intent { get; } = new Intent(Intent.ActionView);

        public void LaunchUrl(Context context, Android.Net.Uri url)
        {
            Intent.Data = url;
            context.StartActivity(Intent);
        }

        public partial class Builder : Java.Lang.Object
        {
            public Builder() { }
            public Builder(CustomTabsSession session) { }
            public Builder SetShowTitle(bool showTitle) => this;
            public Builder SetToolbarColor(int color) => this;
            public Builder SetSecondaryToolbarColor(int color) => this;
            public Builder SetInstantAppsEnabled(bool enabled) => this;
            public Builder EnableUrlBarHiding() => this;
            public CustomTabsIntent Build() => new CustomTabsIntent();
        }
    }
}

namespace AndroidX.Browser.CustomTabs
{
    /// <summary>
    /// No browser offers custom tabs on this machine: binding to the service fails, so callers fall
    /// back.
    /// </summary>
    public partial class CustomTabsActivityManager : Java.Lang.Object
    {
        public delegate void CustomTabsServiceConnectedDelegate(ComponentName name, CustomTabsClient client);
        public delegate void CustomTabsServiceDisconnectedDelegate(ComponentName name);
        public delegate void NavigationEventDelegate(int navigationEvent, Bundle extras);

        private readonly Android.App.Activity activity;

        private CustomTabsActivityManager(Android.App.Activity activity) => this.activity = activity;

        public static CustomTabsActivityManager From(Android.App.Activity activity) => new CustomTabsActivityManager(activity);

        public event CustomTabsServiceConnectedDelegate CustomTabsServiceConnected;
        public event CustomTabsServiceDisconnectedDelegate CustomTabsServiceDisconnected;
        public event NavigationEventDelegate NavigationEvent;

        public CustomTabsSession Session { get; } = new CustomTabsSession();

        public bool BindService(string packageName) => false;

        public bool Warmup(long flags) => false;

        public bool MayLaunchUrl(string url, Bundle extras, System.Collections.Generic.IList<Bundle> otherLikelyBundles) => false;

        public void LaunchUrl(string url, CustomTabsIntent customTabsIntent) => customTabsIntent.LaunchUrl(activity, Android.Net.Uri.Parse(url));
    }
}

namespace AndroidX.Core.Widget
{
    public partial class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        private LayoutManager layoutManager;

        public Android.Graphics.Drawables.Drawable HorizontalScrollbarThumbDrawable { get; set; }

        public LayoutManager GetLayoutManager() => layoutManager;

        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;

        public abstract partial class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
            public int ItemCount { get; set; }
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
        public int FirstVisibleItemPosition { get; set; } = -1;
        public int LastVisibleItemPosition { get; set; } = -1;
        public int FindFirstVisibleItemPosition() => FirstVisibleItemPosition;
        public int FindLastVisibleItemPosition() => LastVisibleItemPosition;
    }
}
