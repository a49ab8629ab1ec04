// Stand-in for the Android.Media and Android.Widget members the head's video player calls: a media
// player's position, seeking and seek completion; the media controller's constructors, whether a
// view is shown, a text view's minimum height.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Media
{
    public partial class MediaPlayer
    {
        public event EventHandler SeekComplete;

        public int CurrentPosition { get; private set; }

        public int Duration { get; set; }

        public void SeekTo(int msec)
        {
            CurrentPosition = Math.Max(0, Duration > 0 ? Math.Min(msec, Duration) : msec);
            SeekComplete?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        // Shown when it and every parent are visible.
        public bool IsShown => Visibility == ViewStates.Visible && (Parent is not View parent || parent.IsShown);
    }
}

namespace Android.Widget
{
    public partial class MediaController
    {
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected MediaController(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class TextView
    {
        public int MinHeight { get; private set; }

        public void SetMinHeight(int minPixels) => MinHeight = minPixels;
    }
}
