/*
 * Provides an empty popup page type with its own renderer, and a view group that hosts the native
 * view of one Forms renderer. The container sizes itself from the child's measurement. When laid
 * out, it converts its pixel bounds to Forms units and lays the child element out from its own
 * origin. On disposal it detaches the child view.
 */
using ZendaNex;
using ZendaNex.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(ZendaNex.Droid.PopupPage), typeof(ZendaNex.Droid.PopupPageRenderer))]

namespace ZendaNex.Droid
{
    public class PopupPageRenderer : PageRenderer
    {
        public PopupPageRenderer (Android.Content.Context context) 
            : base(context)
        { }
    }

    class PopupPage : ContentPage { }

    class PopupPageContainer : Android.Views.ViewGroup
    {
        public PopupPageContainer (Android.Content.Context context, IVisualElementRenderer child)
            : base (context)
        {
            Child = child;

            AddView (child.View);
        }

        public IVisualElementRenderer Child { get; set; }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // FromPixels divides by display density, so a box 1080 px wide at density 3 gives a
            // width of 360.
            double width  = Context.FromPixels(right - left);
            double height = Context.FromPixels(bottom - top);

            Child.Element.Layout(new Rectangle(0, 0, width, height));

            Child.UpdateLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The measure specs are passed through unchanged, so the container's size is exactly
            // the child's measured size.
            Child.View.Measure(widthMeasureSpec, heightMeasureSpec);

            SetMeasuredDimension(Child.View.MeasuredWidth, Child.View.MeasuredHeight);
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing && Child != null) {
                RemoveView (Child.View);
                Child = null;
            }

            base.Dispose (disposing);
        }
    }
}
