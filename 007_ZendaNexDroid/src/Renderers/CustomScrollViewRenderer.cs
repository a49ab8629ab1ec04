/*
 * Renders a custom Forms scroll view that can jump to its right end on request, hides its scroll
 * bars, and can ignore touch input. The renderer subscribes to the element's property changes and
 * HorizontalScrollEnd event, and moves both subscriptions when the element changes. Scroll-to-end
 * requests run after a short delay on the view's message queue.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomScrollView), typeof(ZendaNex.Droid.Renderers.CustomScrollViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomScrollViewRenderer : ScrollViewRenderer
    {
        private CustomScrollView element;

        public CustomScrollViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Both element handlers are removed before the reference is dropped, so the element no
            // longer calls into this renderer.
            if (disposing && element != null)
            {
                element.PropertyChanged -= element_PropertyChanged;
                element.HorizontalScrollEnd -= element_HorizontalScrollEnd;
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            element = (CustomScrollView)Element;
            var oldElement = (CustomScrollView)e.OldElement;

            // The handlers move from the old element to the new one, so only the current element
            // drives this renderer.
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= element_PropertyChanged;
                oldElement.HorizontalScrollEnd -= element_HorizontalScrollEnd;
            }

            element.PropertyChanged += element_PropertyChanged;
            element.HorizontalScrollEnd += element_HorizontalScrollEnd;
        }

        private void element_HorizontalScrollEnd(object sender, CustomScrollViewEventArgs e)
        {
            // The scroll runs 80 ms later, to x = max(content width, view width) and y = 0, so it
            // lands at the right end. Any exception from the scroll is ignored.
            PostDelayed(async () =>
            {
                if (element != null)
                {
                    try
                    {
                        await element.ScrollToAsync(System.Math.Max(element.ContentSize.Width, element.Width), 0, e.Animated).ConfigureAwait(false);
                    }
                    catch { }
                }
            }, 80);
        }

        protected void element_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // On every element property change, both scroll bars of the first native child are
            // turned off, if a child exists.
            if (ChildCount > 0)
            {
                var innerLayout = GetChildAt(0);                
                innerLayout.HorizontalScrollBarEnabled = false;
                innerLayout.VerticalScrollBarEnabled = false;
            }
        }

        public override bool OnTouchEvent(MotionEvent ev)
        {
            // When touch is disabled, the event is reported as consumed and never reaches the
            // base, so dragging does not scroll.
            if (element.TouchEventsDisabled) return true;

            return base.OnTouchEvent(ev);
        }
    }
}
