/*
 * Replaces the Forms RefreshView renderer so the pull distance needed to start a refresh scales
 * with the screen. The distance is worked out once, on the first touch intercept after the parent
 * view has a height, and is then passed to the native swipe-refresh layout.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.RefreshView), typeof(ZendaNex.Droid.Renderers.CustomRefreshViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomRefreshViewRenderer : RefreshViewRenderer
    {
        private static float MAX_SWIPE_DISTANCE_FACTOR = .6f;

        private static int REFRESH_TRIGGER_DISTANCE = 120;

        /// <summary>
        /// -1 means the trigger distance has not been set yet. Once set, it is not recalculated.
        /// </summary>
        private int distanceToTriggerSync = -1;

        public CustomRefreshViewRenderer(Context context) : base(context) { }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (distanceToTriggerSync == -1)
            {
                var parent = (View)Parent;

                if (parent != null && parent.Height > 0)
                {
                    // The trigger is the smaller of 60% of the parent's height and 120 dp in
                    // pixels. For example, parent height 1000 px at density 3 gives min(600, 360)
                    // = 360 px.
                    distanceToTriggerSync = (int)System.Math.Min(parent.Height * MAX_SWIPE_DISTANCE_FACTOR, REFRESH_TRIGGER_DISTANCE * global::Android.Content.Res.Resources.System.DisplayMetrics.Density);
                    SetDistanceToTriggerSync(distanceToTriggerSync);
                }
            }

            return base.OnInterceptTouchEvent(ev);
        }

    }
}
