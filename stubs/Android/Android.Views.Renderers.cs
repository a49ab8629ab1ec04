// Stand-in for the Android.Views members the Forms renderers call: view ids, the view's resources
// and drawing area, insets requests, gesture detector, window manager and display, animation repeat
// mode.
using System.Threading;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        private static int nextGeneratedId = 1;

        /// <summary>A new id for a view, never handed out before.</summary>
        public static int GenerateViewId() => Interlocked.Increment(ref nextGeneratedId);

        public Resources Resources => Context?.Resources;

        /// <summary>The view's own area, from its origin to its width and height.</summary>
        public void GetDrawingRect(Android.Graphics.Rect outRect) => outRect.Set(ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);

        /// <summary>Insets are asked for again; there are no system bars here to give any.</summary>
        public void RequestApplyInsets() { }

        public void RequestFitSystemWindows() { }
    }

    /// <summary>Nothing is recognised from the touches it is given here.</summary>
    public partial class GestureDetector : Java.Lang.Object
    {
        public bool OnTouchEvent(MotionEvent e) => false;
    }

    public partial interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>The screen: its real size is the size given by the display metrics.</summary>
    public partial class Display : Java.Lang.Object
    {
        public void GetRealMetrics(DisplayMetrics outMetrics) { }
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    public partial class Animation
    {
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
    }
}
