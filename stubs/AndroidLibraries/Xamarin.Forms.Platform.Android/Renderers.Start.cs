// Stand-in for Xamarin.Forms.Platform.Android's VisualElementTracker and the renderer members the
// popup dialogs call: a layout copies the element's bounds to its native view.
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public partial interface IVisualElementRenderer
    {
        VisualElementTracker Tracker { get; }
        void UpdateLayout();
    }

    public partial class VisualElementTracker
    {
        private readonly IVisualElementRenderer renderer;

        public VisualElementTracker(IVisualElementRenderer renderer) => this.renderer = renderer;

        /// <summary>Places the native view where the element's bounds say (in pixels).</summary>
        public void UpdateLayout()
        {
            var element = renderer.Element;
            AView view = renderer.View;
            if (element == null || view == null)
            {
                return;
            }
            var context = view.Context ?? global::Android.App.Application.Context;
            var left = (int)context.ToPixels(element.X);
            var top = (int)context.ToPixels(element.Y);
            view.Layout(left, top, left + (int)context.ToPixels(element.Width), top + (int)context.ToPixels(element.Height));
        }
    }

    public abstract partial class VisualElementRenderer<TElement>
    {
        private VisualElementTracker tracker;
        public VisualElementTracker Tracker => tracker ??= new VisualElementTracker(this);
        public void UpdateLayout() => Tracker.UpdateLayout();
    }

    public partial class ScrollViewRenderer
    {
        private VisualElementTracker tracker;
        public VisualElementTracker Tracker => tracker ??= new VisualElementTracker(this);
        public void UpdateLayout() => Tracker.UpdateLayout();
    }

    public partial class CollectionViewRenderer
    {
        private VisualElementTracker tracker;
        public VisualElementTracker Tracker => tracker ??= new VisualElementTracker(this);
        public void UpdateLayout() => Tracker.UpdateLayout();
    }
}
