// Stand-in for the Android.Widget members the Forms renderers call: caps and minimum width of text
// views, the frame layout's and video view's constructors.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public partial class TextView
    {
        public bool AllCaps { get; private set; }
        public int MinWidth { get; private set; }
        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
        public void SetMinWidth(int minPixels) => MinWidth = minPixels;
    }

    public partial class FrameLayout
    {
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
    }

    public partial class VideoView
    {
        public VideoView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        public VideoView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs) { }
        protected VideoView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
