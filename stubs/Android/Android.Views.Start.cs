// Stand-in for the Android.Views members the start's services call: window features, status bar
// visibility, a view's window token.
using System;

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

    public partial class View
    {
        /// <summary>No window manager hands out window tokens here.</summary>
        public Android.OS.IBinder WindowToken => null;
    }
}
