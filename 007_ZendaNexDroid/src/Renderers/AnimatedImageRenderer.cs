/*
 * Renders an AnimatedImage on Android as an image view that reports window attach and detach to
 * the element's Loaded and Unloaded lifecycle callbacks, and tints the picture with an optional
 * colour filter. The native view gets its handlers when it is created. The element is cached on
 * each element change. The filter is applied again on element change and whenever the filter text
 * or the image source changes. Dispose unhooks the view events and sends a final Unloaded before
 * dropping the cached element.
 */
using System.ComponentModel;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using static Android.Views.View;

[assembly: ExportRenderer(typeof(ZendaNex.AnimatedImage), typeof(ZendaNex.Droid.Renderers.AnimatedImageRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class AnimatedImageRenderer : ImageRenderer
    {
        /// <summary>
        /// Cached typed element; it is null after disposal, so the null-conditional calls in both
        /// handlers then do nothing.
        /// </summary>
        AnimatedImage element;

        public AnimatedImageRenderer(Context context) : base(context) {}

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null)
            {
                // Handlers are removed before the base disposal so the native view stops calling
                // back into this renderer.
                Control.ViewDetachedFromWindow -= Control_ViewDetachedFromWindow;
                Control.ViewAttachedToWindow -= Control_ViewAttachedToWindow;
                ((IAnimatedImageViewLifecycleEvents)element)?.Unloaded();
            }

            base.Dispose(disposing);

            if (disposing)
                element = null;
        }

        protected override ImageView CreateNativeControl()
        {
            // The base may return null, and only a real view gets the attach and detach handlers.
            var imageView = base.CreateNativeControl();

            if (imageView != null)
            {
                imageView.ViewAttachedToWindow += Control_ViewAttachedToWindow;
                imageView.ViewDetachedFromWindow += Control_ViewDetachedFromWindow;
            }

            return imageView;
        }

        void Control_ViewAttachedToWindow(object sender, ViewAttachedToWindowEventArgs e)
            => ((IAnimatedImageViewLifecycleEvents)element)?.Loaded();

        void Control_ViewDetachedFromWindow(object sender, ViewDetachedFromWindowEventArgs e)
            => ((IAnimatedImageViewLifecycleEvents)element)?.Unloaded();

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.Image> e)
        {
            // Set before the base call so the typed element is already in place during the base
            // setup, and for updateColorFilter right after it.
            element = (AnimatedImage)Element;
            base.OnElementChanged(e);
            updateColorFilter();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == AnimatedImage.ColorFilterProperty.PropertyName
                || e.PropertyName == global::Xamarin.Forms.Image.SourceProperty.PropertyName)
            {
                // A source change also reapplies the filter, so a newly loaded image gets the same
                // tint.
                updateColorFilter();
            }
        }

        void updateColorFilter()
        {
            // A string ParseColor rejects throws; the empty catch leaves the view as it was
            // instead of failing the render.
            try
            {
                string colorFilters = element.ColorFilter;
                // Null, empty or whitespace text leaves any earlier filter on the view untouched.
                if (!string.IsNullOrWhiteSpace(colorFilters))
                {
                    using PorterDuffColorFilter filter = new PorterDuffColorFilter(global::Android.Graphics.Color.ParseColor(colorFilters), PorterDuff.Mode.SrcAtop);
                    // SrcAtop paints the parsed colour only where the image already has opaque
                    // pixels, keeping its shape.
                    Control.SetColorFilter(filter);
                }
            }
            catch { }
        }
    }
}
