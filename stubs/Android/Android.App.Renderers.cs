// Stand-in for the Android.App members the Forms renderers call: the activity's window manager.
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        private IWindowManager windowManager;

        public virtual IWindowManager WindowManager => windowManager ??= new ActivityWindowManager();

        private sealed class ActivityWindowManager : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }
}
