using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using ZendaNex.Droid.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Views.View;

[assembly: ExportRenderer(typeof(BindablePicker), typeof(ZendaNex.Droid.Renderers.BindablePickerRenderer))]
namespace ZendaNex.Droid.Renderers
{
    /// <summary>
    /// Picker renderer that draws a rounded, coloured background and applies the element's padding
    /// scaled to device pixels.
    /// </summary>
    public class BindablePickerRenderer : PickerRenderer
    {
        private BindablePicker element;

        public BindablePickerRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(global::Xamarin.Forms.Platform.Android.ElementChangedEventArgs<global::Xamarin.Forms.Picker> e)
        {
            base.OnElementChanged(e);

            // The cast throws if the element is not a BindablePicker.
            element = (BindablePicker)Element;

            if (element != null && Control != null)
            {
                updateBackground();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Text colour and padding are applied only when one of these three properties changes
            // or the element changes, not when they change on their own.
            if (e.PropertyName == BindablePicker.CornerRadiusProperty.PropertyName ||
                e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName ||
                e.PropertyName == BindablePicker.HintTextColorProperty.PropertyName)
            {
                updateBackground();
            }
        }

        private void updateBackground()
        {
            Control.SetTextColor(element.TextColor.ToAndroid());
            Control.SetHintTextColor(element.HintTextColor.ToAndroid());

            Android.Graphics.Color color = element.BackgroundColor.ToAndroid();
            Control.SetBackgroundColor(color);

            // The GradientDrawable replaces the plain colour set above and supplies the rounded
            // corners; its transparent 1-pixel stroke draws no visible border.
            GradientDrawable background = new GradientDrawable();
            background.SetColor((int)color);
            background.SetCornerRadius(element.CornerRadius);
            background.SetStroke(1, Android.Graphics.Color.Transparent);

            Control.Background = background;

            // Padding is in Forms units and is multiplied by screen density; for example, 10 at
            // density 2.0 becomes 20 pixels. The cast truncates fractions.
            Control.SetPadding(
                (int)(element.Padding.Left * Android.Content.Res.Resources.System.DisplayMetrics.Density),
                (int)(element.Padding.Top * Android.Content.Res.Resources.System.DisplayMetrics.Density),
                (int)(element.Padding.Right * Android.Content.Res.Resources.System.DisplayMetrics.Density),
                (int)(element.Padding.Bottom * Android.Content.Res.Resources.System.DisplayMetrics.Density));
        }
    }
}
