/*
 * Renders image buttons by placing a bitmap from Source, or from DisabledSource while disabled, as
 * a compound drawable on the left, right, top or bottom, or centred using padding. The image is
 * scaled to the requested size and can be tinted and given a border. Bitmaps can be shared between
 * buttons through a cache from the service container, keyed by file path. Nearly every
 * layout-related property change reruns setImageSourceAsync, which loads or reuses the bitmap and
 * hands it to setScale for sizing, placement, padding and background. Disabled buttons are drawn
 * faded, and touches raise the element's Touch event and can dim the button while it is pressed.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.ImageButton), typeof(ZendaNex.Droid.Renderers.ImageButtonRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class ImageButtonRenderer : BaseButtonRenderer
    {
        /// <summary>
        /// Alpha floor: disabled buttons and press dimming never go below 0.3.
        /// </summary>
        const float minAlpha = 0.3f;

        /// <summary>
        /// Keyed by the FileImageSource file path; any other source type gives a null key.
        /// </summary>
        readonly IObjectCache<BitmapDrawable> imageCache = Host.Services.GetRequiredService<IObjectCache<BitmapDrawable>>();
        
        ImageButton element;
        /// <summary>
        /// density is captured on first attach and used for the border stroke and RequestToPixels;
        /// controlAlpha holds the alpha from before a press so release can restore it.
        /// </summary>
        float density, controlAlpha = 1.0f;

        public ImageButtonRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                {
                    // Unsubscribing keeps the native control's touches from calling into a
                    // disposed renderer.
                    Control.Touch -= touch;
                }

                element = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// async void: the framework's call returns before the image has loaded, so property-change
        /// handling can run before the first image appears.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            element = (ImageButton)Element;

            // The touch handler is attached only once per native control; a later element swap
            // reuses that subscription.
            if (e.OldElement is null)
            {
                Control.Touch += touch;
                density = Resources.DisplayMetrics.Density;
            }

            var btn = Control;

            btn.SetPadding(0, 0, 0, 0);
            btn.SetAllCaps(Element is ImageButton button ? button.AllCaps : false);
            btn.TextAlignment = Android.Views.TextAlignment.Center;
            // A transparent background means only the image, the text and an optional border are
            // drawn.
            btn.SetBackgroundColor(Android.Graphics.Color.Transparent);

            updateAlpha();
            updateTypeface();
            updateWidthRequest();

            if (element.Source is not null)
            {
                // Nothing follows the await, so the continuation does not need the UI context.
                await setImageSourceAsync(btn, element).ConfigureAwait(false);
            }
        }

        protected override async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            string property = e.PropertyName;

            // The image is fetched again because a change in enabled state can switch between
            // Source and DisabledSource.
            if (property == VisualElement.IsEnabledProperty.PropertyName)
            {
                updateAlpha();

                await setImageSourceAsync(Control, element).ConfigureAwait(false);
            }
            else if (property == VisualElement.WidthRequestProperty.PropertyName ||
                property == ImageButton.ImageWidthRequestProperty.PropertyName ||
                property == Xamarin.Forms.Button.TextProperty.PropertyName)
            {
                // When updateWidthRequest changes WidthRequest, that change comes back through
                // this handler, finds the width already set, and reloads then; skipping the reload
                // here avoids doing it twice.
                if (updateWidthRequest() == false)
                {
                    await setImageSourceAsync(Control, element).ConfigureAwait(false);
                }
            }
            else if (property == ImageButton.SourceProperty.PropertyName ||
                property == ImageButton.DisabledSourceProperty.PropertyName ||
                property == ImageButton.ImageHeightRequestProperty.PropertyName ||
                property == ImageButton.ImageLeftOffsetProperty.PropertyName ||
                property == ImageButton.OrientationProperty.PropertyName ||
                property == VisualElement.WidthProperty.PropertyName ||
                property == VisualElement.HeightProperty.PropertyName ||
                property == Xamarin.Forms.Button.BorderColorProperty.PropertyName ||
                property == Xamarin.Forms.Button.CornerRadiusProperty.PropertyName ||
                property == Xamarin.Forms.Button.BorderWidthProperty.PropertyName ||
                property == ImageButton.ColorFilterProperty.PropertyName)
            {
                await setImageSourceAsync(Control, element).ConfigureAwait(false);
            }
            else if (property == Xamarin.Forms.Button.FontProperty.PropertyName)
            {
                updateTypeface();
            }
        }

        private void updateTypeface()
        {
            // With Font.Default the platform typeface is left as it is.
            if (element.Font != Font.Default)
            {
                Control.Typeface = element.Font.ToExtendedTypeface(Context);
            }
        }

        private bool updateWidthRequest()
        {
            // A button with no text and no width request takes its image width as its width:
            // ImageWidthRequest 40 with WidthRequest -1 gives WidthRequest 40.
            if (string.IsNullOrEmpty(element.Text) && element.WidthRequest < 0 && element.ImageWidthRequest > 0)
            {
                element.WidthRequest = element.ImageWidthRequest;
                return true;
            }
            return false;
        }

        private void updateBackgroundAndBorder(Android.Widget.Button targetButton)
        {
            // A border is drawn only for a positive width; otherwise the background is removed
            // entirely.
            if (Element.BorderWidth > 0)
            {
                using GradientDrawable gradientDrawable = new();
                gradientDrawable.SetColor((int)Android.Graphics.Color.Transparent);
                // Stroke width is scaled by density: BorderWidth 1.5 at density 2 gives 3 px,
                // while the corner radius below is passed unscaled.
                gradientDrawable.SetStroke((int)(Element.BorderWidth * density), Element.BorderColor.ToAndroid());

                if (Element.CornerRadius > 0)
                {
                    gradientDrawable.SetCornerRadius(Element.CornerRadius);
                }

                targetButton.SetBackground(gradientDrawable);
            }
            else
            {
                targetButton.SetBackground(null);
            }
        }

        private async Task setImageSourceAsync(Android.Widget.Button targetButton, ImageButton model)
        {
            if (targetButton != null && targetButton.Handle != IntPtr.Zero && model is not null)
            {
                // A disabled model uses DisabledSource and falls back to Source when
                // DisabledSource is not set.
                ImageSource imageSource = model.IsEnabled == false ? (model.DisabledSource ?? model.Source) : model.Source;

                if (model.AllowCache)
                {
                    // A cache hit skips the fetch and passes isCached true, so setScale leaves the
                    // shared drawable undisposed.
                    BitmapDrawable imageDrawable = imageCache[(imageSource as FileImageSource)?.File];

                    if (imageDrawable is not null)
                    {
                        setScale(targetButton, model, imageDrawable, true);

                        return;
                    }
                }

                // ConfigureAwait(true) resumes on the UI context, because everything after the
                // await touches views.
                using var source = await ImageTools.GetPlatformBitmapAsync(imageSource, Context).ConfigureAwait(true);

                if (source == null)
                {
                    // Without a bitmap, the image is removed but the border is still applied.
                    updateBackgroundAndBorder(targetButton);

                    targetButton.SetCompoundDrawables(null, null, null, null);
                }
                else
                {
                    using var drawable = new BitmapDrawable(source);

                    if (model.AllowCache)
                    {
                        // The new drawable goes into the cache under its file path before it is
                        // laid out.
                        imageCache.Add((imageSource as FileImageSource)?.File, drawable);
                    }

                    setScale(targetButton, model, drawable, false);
                }
            }
        }

        /// <summary>
        /// Measures the button text in pixels with its own paint, then divides by density: 120 px
        /// at density 2 gives 60. Any failure returns 0, which callers treat as no text.
        /// </summary>
        public double calculateTextWidth(Android.Widget.Button targetButton)
        {
            try
            {
                Paint paint = targetButton.Paint;

                // pixels
                float widthInPixel = paint.MeasureText(targetButton.Text);

                // dip
                double widthInDip = widthInPixel / Context.Resources.DisplayMetrics.Density;

                return widthInDip;
            }
            catch
            {
            }

            return 0;
        }

        private void setScale(Android.Widget.Button targetButton, ImageButton model, BitmapDrawable drawable, bool isCached)
        {
            Drawable scaleDrawable = null;

            try
            {
                // An image size request of zero or less falls back to 50 units on that axis,
                // through getWidth and getHeight.
                scaleDrawable = getScaleDrawable(drawable,
                    getWidth((int)model.ImageWidthRequest), getHeight((int)model.ImageHeightRequest));

                // Color.Default means no tint, and any earlier filter is cleared; any other colour
                // goes through its hex string to an Android colour.
                string colorFilter = model.ColorFilter == Xamarin.Forms.Color.Default ? null : model.ColorFilter.ToHex();

                // SrcAtop paints the tint colour over the image's opaque pixels and keeps its
                // transparent areas.
                if (string.IsNullOrWhiteSpace(colorFilter) == false)
                {
                    using PorterDuffColorFilter filter = new PorterDuffColorFilter(Android.Graphics.Color.ParseColor(colorFilter),
                        PorterDuff.Mode.SrcAtop);
                    scaleDrawable.SetColorFilter(filter);
                }
                else
                {
                    scaleDrawable.ClearColorFilter();
                }

                Drawable left = null;
                Drawable right = null;
                Drawable top = null;
                Drawable bot = null;

                int drawablePadding = 5;

                // The 5-unit gap between image and text is converted to pixels.
                targetButton.CompoundDrawablePadding = RequestToPixels(drawablePadding);

                // Orientation picks the compound slot and the gravity; Centered uses the left slot
                // and centres the image with padding below. Any other value leaves every slot
                // empty, so no image is shown.
                switch (model.Orientation)
                {
                    case ImageOrientation.ImageToLeft:
                        targetButton.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
                        left = scaleDrawable;
                        break;
                    case ImageOrientation.ImageToRight:
                        targetButton.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
                        right = scaleDrawable;
                        break;
                    case ImageOrientation.ImageOnTop:
                        targetButton.Gravity = GravityFlags.CenterHorizontal | GravityFlags.Top;
                        top = scaleDrawable;
                        break;
                    case ImageOrientation.ImageOnBottom:
                        targetButton.Gravity = GravityFlags.CenterHorizontal | GravityFlags.Bottom;
                        bot = scaleDrawable;
                        break;
                    case ImageOrientation.ImageCentered:
                        targetButton.Gravity = GravityFlags.Center;
                        left = scaleDrawable;
                        break;
                }


                // Splits the spare width evenly: Width 200, ImageWidthRequest 40 and text 60 give
                // (200-40-60-5)/2 = 47 after truncation, so the left padding is 47 plus the offset
                // and the right padding is 47. Before layout, Width falls back to WidthRequest.
                if (model.Orientation == ImageOrientation.ImageCentered)
                {
                    double textWidth = 0;
                    double totalWidth = model.Width;
                    if (totalWidth < 1 && model.WidthRequest > 0) totalWidth = model.WidthRequest;

                    if (string.IsNullOrWhiteSpace(targetButton.Text) == false)
                    {
                        textWidth = calculateTextWidth(targetButton);
                        if (textWidth > 0)
                        {
                            // With text present, gravity is vertical only, and the horizontal
                            // position comes from the padding.
                            targetButton.Gravity = GravityFlags.CenterVertical;
                        }
                    }

                    // Padding stays unchanged when there is no image width or the content does not
                    // fit.
                    if (model.ImageWidthRequest > 0 && totalWidth > model.ImageWidthRequest + textWidth)
                    {
                        int hMargin = (int)((totalWidth - model.ImageWidthRequest - textWidth - drawablePadding) / 2);

                        model.Padding = new Thickness(hMargin + model.ImageLeftOffset, 0, hMargin, 0);
                    }
                }
                else if (model.ImageLeftOffset != 0)
                {
                    // For the other orientations only the left offset is applied, and it replaces
                    // any existing padding.
                    model.Padding = new Thickness(model.ImageLeftOffset, 0, 0, 0);
                }

                updateBackgroundAndBorder(targetButton);
                // Android's slot order is left, top, right, bottom.
                targetButton.SetCompoundDrawables(left, top, right, bot);
            }
            catch
            {
            }
            finally
            {
                if (isCached == false)
                {
                    scaleDrawable?.Dispose();
                    scaleDrawable = null;
                }
            }
        }

        private void updateAlpha()
        {
            Control.Alpha = element.IsEnabled ? 1.0f : minAlpha;
        }

        /// <summary>
        /// Unlike the general button renderer, this scales both up and down: intrinsic 100x50 with
        /// a 50x50 request at density 2 becomes 100x100 px, so scaleX is 1, scaleY is 2, the
        /// minimum is 1, and the result is 100x50. The drawable returned is the input drawable with
        /// new bounds.
        /// </summary>
        private Drawable getScaleDrawable(Drawable drawable, int width, int height)
        {
            var intrinsicWidth = drawable.IntrinsicWidth;
            var intrinsicHeight = drawable.IntrinsicHeight;

            double scaleX = 1;
            double scaleY = 1;

            int requestedWidth = RequestToPixels(width);
            int requestedHeight = RequestToPixels(height);

            if (requestedWidth > 0)
            {
                scaleX = (double)requestedWidth / intrinsicWidth;
            }

            if (requestedHeight > 0)
            {
                scaleY = (double)requestedHeight / intrinsicHeight;
            }

            double scale = Math.Min(scaleX, scaleY);

            var scaledWidth = (int)(intrinsicWidth * scale);
            var scaledHeight = (int)(intrinsicHeight * scale);

            Drawable scaleDrawable;

            using (ScaleDrawable scaledDrawable = new(drawable, 0, intrinsicWidth, intrinsicHeight))
            {
                scaleDrawable = scaledDrawable.Drawable;
            }

            scaleDrawable.SetBounds(0, 0, scaledWidth, scaledHeight);

            return scaleDrawable;
        }

        /// <summary>
        /// Multiplies by the stored density; density is re-read from resources only when it equals
        /// float.MinValue, and is set to 1 if the resource handles are gone.
        /// </summary>
        public int RequestToPixels(int sizeRequest)
        {
            if (density == float.MinValue)
            {
                if (Resources.Handle == IntPtr.Zero || Resources.DisplayMetrics.Handle == IntPtr.Zero)
                {
                    density = 1;
                }
                else
                {
                    density = Resources.DisplayMetrics.Density;
                }
            }

            return (int)(sizeRequest * density);
        }

        /// <summary>
        /// A requested size of zero or less, meaning unset, becomes a 50-unit default; getHeight
        /// follows the same rule.
        /// </summary>
        private int getWidth(int requestedWidth)
        {
            if (requestedWidth > 0)
            {
                return requestedWidth;
            }

            return 50;
        }

        private int getHeight(int requestedHeight)
        {
            if (requestedHeight > 0)
            {
                return requestedHeight;
            }

            return 50;
        }

        /// <summary>
        /// When the element is input-transparent, this view intercepts every touch, so its child
        /// views never receive them.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (element.InputTransparent)
            {
                return true;
            }

            return base.OnInterceptTouchEvent(ev);
        }

        private void touch(object sender, Android.Views.View.TouchEventArgs e)
        {
            if (e is not null)
            {
                // Handled stays false so the native button still processes the touch for clicks
                // and press state.
                e.Handled = false;

                // Raised for every touch action, including moves, not only for taps.
                element.RaiseTouch();

                // The dimming steps below only run when ChangeAlphaOnTouch is set and the event
                // carries a MotionEvent.
                if (element.ChangeAlphaOnTouch && e.Event is not null)
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        Control.Text = Element.Text;
                        // Pressing subtracts 0.6 and clamps at the floor: alpha 1.0 becomes 0.4,
                        // and a disabled 0.3 would reach -0.3, so it is clamped back to 0.3.
                        controlAlpha = Control.Alpha;
                        Control.Alpha -= 0.6f;

                        if (Control.Alpha < minAlpha)
                        {
                            Control.Alpha = minAlpha;
                        }
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {
                        // Release restores the alpha saved at press and resets the saved value to
                        // 1.0.
                        Control.Alpha = controlAlpha;
                        controlAlpha = 1.0f;
                    }
                }
            }
        }
    }
}
