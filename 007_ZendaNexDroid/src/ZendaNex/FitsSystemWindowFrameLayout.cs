/*
 * A FrameLayout that, while Fit is true, pads its top and bottom by the system window insets and
 * consumes them. While Fit is false it clears its padding and passes the insets on unchanged.
 * Setting Fit asks the framework for a fresh inset pass through whichever API the OS version
 * supports. Both the legacy FitSystemWindows callback and OnApplyWindowInsets read the same mFit
 * flag, so behavior matches on old and new versions.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ZendaNex
{
    public class FitsSystemWindowFrameLayout : FrameLayout
    {
        bool mFit;

        public FitsSystemWindowFrameLayout(Context context) : base(context) { }

        public FitsSystemWindowFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public FitsSystemWindowFrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public FitsSystemWindowFrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        /// <summary>
        /// Constructor used when the runtime wraps an existing Java instance through JNI.
        /// </summary>
        protected FitsSystemWindowFrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Fit
        {
            get { return mFit; }
            set
            {
                // Only a real change requests a new inset pass, so setting the same value again
                // does nothing.
                if (mFit != value)
                {
                    mFit = value;
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.KitkatWatch)
                    {
                        //KitKat Watch or later 
                        RequestApplyInsets();
                    }
                    else
                    {
                        //Old method ... Before KitKat Watch
                        RequestFitSystemWindows();
                    }
                }
            }
        }

        [Obsolete("deprecated")]
        protected override bool FitSystemWindows(Rect insets)
        {
            if (mFit)
            {
                // Left and right padding are always zero, because only vertical system insets are
                // applied.
                SetPadding(0, insets.Top, 0, insets.Bottom);
                return true;
            }
            else
            {
                SetPadding(0, 0, 0, 0);
                return false;
            }

        }

        public override Android.Views.WindowInsets OnApplyWindowInsets(Android.Views.WindowInsets insets)
        {
            if (mFit)
            {
                SetPadding(0, insets.SystemWindowInsetTop, 0, insets.SystemWindowInsetBottom);
                // The system window insets are returned consumed, so other views in the dispatch
                // do not apply the same padding again.
                return insets.ConsumeSystemWindowInsets();
            }
            else
            {
                SetPadding(0, 0, 0, 0);
                // The insets are returned untouched so that other views can still handle them.
                return insets;
            }
        }
    }
}
