// Stand-in for the Android.App members the start's services call: an activity's window focus (from resume to pause), dialog window features, the UI mode manager.
using Android.Content;

namespace Android.App
{
    public partial class Activity
    {
        /// <summary>True while the activity is resumed: its window has the focus.</summary>
        public bool HasWindowFocus { get; private set; }
    }

    public partial class Dialog
    {
        /// <summary>The dialog's window takes any feature before it is shown.</summary>
        public bool RequestWindowFeature(int featureId) => !IsShowing;
    }

    /// <summary>The device's UI mode, from the context's configuration.</summary>
    public partial class UiModeManager : Java.Lang.Object
    {
        private readonly Context context;

        private UiModeManager(Context context) => this.context = context;

        public static UiModeManager FromContext(Context context) => context == null ? null : new UiModeManager(context);

        public Android.Content.Res.UiMode CurrentModeType => context.Resources.Configuration.UiMode & Android.Content.Res.UiMode.TypeMask;
    }
}
