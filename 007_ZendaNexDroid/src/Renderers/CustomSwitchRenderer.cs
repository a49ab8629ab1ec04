/*
 * Draws a flat custom Android switch for CustomSwitch. A transparent track is laid over a rounded
 * GradientDrawable background. The background colour comes from the toggle and enabled state, and
 * the thumb is tinted with an enabled or disabled colour. The toggle state is synced both ways:
 * element Toggled events set the native Checked value, and native check changes write IsToggled
 * back. On KitKat and earlier the thumb drawable is filtered with transparent and OnDraw paints a
 * circle in its place. The first element change builds the control setup once; later changes reuse
 * it.
 */
using System;
using System.ComponentModel;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(ZendaNex.CustomSwitch), typeof(ZendaNex.Droid.Renderers.CustomSwitchRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomSwitchRenderer : BaseSwitchRenderer, CompoundButton.IOnCheckedChangeListener
    {
        private const int thumbPadding = 3;
        /// <summary>
        /// Fixed background colours used when the switch is off and when it is disabled, converted
        /// once to Android colours.
        /// </summary>
        static readonly Color backgroundColorNotToggled = global::Xamarin.Forms.Color.FromHex("#787878").ToAndroid();
        static readonly Color backgroundColorDisabled = global::Xamarin.Forms.Color.FromHex("#2d2d2d").ToAndroid();

        CustomSwitch element;
        GradientDrawable gradientDrawable;

        /// <summary>
        /// Inset in pixels, computed once from the system display density: 3 at density 2 gives 6,
        /// used by OnDraw to keep the thumb circle off the edge.
        /// </summary>
        readonly float thumbPaddingDP = (thumbPadding * Resources.System.DisplayMetrics.Density);

        public CustomSwitchRenderer(Android.Content.Context context) : base(context)
        {
            AutoPackage = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                    Control.SetOnCheckedChangeListener(null);

                if (element != null)
                {
                    element.Toggled -= handleToggled;
                    element = null;
                }

                if (gradientDrawable != null)
                {
                    gradientDrawable.Dispose();
                    gradientDrawable = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BaseSwitch> e)
        {
            base.OnElementChanged(e);
            element = (CustomSwitch)Element;

            if (e.OldElement != null)
                e.OldElement.Toggled -= handleToggled;

            // One-time setup for the first element; later element swaps keep this control
            // configuration and drawable.
            if (e.OldElement == null)
            {
                Control.SetOnCheckedChangeListener(this);
                Control.TrackDrawable = new ColorDrawable(global::Xamarin.Forms.Color.Transparent.ToAndroid());
                Control.TextOff = string.Empty;
                Control.TextOn = string.Empty;
                // A minimum width of 56 dp converted to pixels, so at density 2.0 the switch is at
                // least 112 px wide.
                Control.SwitchMinWidth = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 56f, Resources.DisplayMetrics);

                // The same drawable is the renderer background and is recoloured and reshaped in
                // place by the update methods.
                Background = gradientDrawable = new GradientDrawable();
            }

            // Enabled is set before the colour updates because both read Control.Enabled rather
            // than the element.
            Control.Enabled = element.IsEnabled;
            Control.Checked = element.IsToggled;

            updateCornerRadius();
            updateThumbColor();
            updateBackgroundColor();

            // Subscribed after any old element was unhooked, so only the current element drives
            // Checked.
            element.Toggled += handleToggled;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (
                e.PropertyName == VisualElement.IsEnabledProperty.PropertyName
                || e.PropertyName == CustomSwitch.OnTintColorProperty.PropertyName
            )
            {
                updateThumbColor();
                updateBackgroundColor();
            }
            else if (e.PropertyName == global::Xamarin.Forms.Switch.IsToggledProperty.PropertyName)
                updateBackgroundColor();
            else if (e.PropertyName == CustomSwitch.CornerRadiusProperty.PropertyName)
                updateCornerRadius();
            else if (e.PropertyName == CustomSwitch.ThumbColorEnabledProperty.PropertyName || e.PropertyName == CustomSwitch.ThumbColorDisabledProperty.PropertyName)
                updateThumbColor();
        }

        /// <summary>
        /// Element-to-native direction of the toggle sync.
        /// </summary>
        void handleToggled(object sender, ToggledEventArgs e) => Control.Checked = e.Value;

        /// <summary>
        /// Native-to-element direction: a tap on the switch writes IsToggled back on the element.
        /// </summary>
        public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            => ((IElementController)Element)?.SetValueFromRenderer(global::Xamarin.Forms.Switch.IsToggledProperty, isChecked);

        /// <summary>
        /// The radius is scaled by display density, so a CornerRadius of 14 at density 2 rounds the
        /// background by 28 px.
        /// </summary>
        void updateCornerRadius() => gradientDrawable.SetCornerRadius(element.CornerRadius * Resources.System.DisplayMetrics.Density);

        void updateBackgroundColor()
        {
            // Three outcomes: enabled and on uses OnTintColor, enabled and off uses the fixed off
            // colour, and disabled always uses the disabled colour whatever the toggle state.
            if (Control.Enabled)
                gradientDrawable.SetColor((int)(element.IsToggled ? element.OnTintColor.ToAndroid() : backgroundColorNotToggled));
            else
                gradientDrawable.SetColor((int)backgroundColorDisabled);
        }

        void updateThumbColor()
        {
            // Above KitKat the thumb drawable is multiplied by the enabled or disabled thumb
            // colour; otherwise it is filtered with transparent so that OnDraw's circle stands in
            // for it.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat && Control.ThumbDrawable != null)
                Control.ThumbDrawable.SetColorFilter((Color)(Control.Enabled ? element.ThumbColorEnabled.ToAndroid() : element.ThumbColorDisabled.ToAndroid()), PorterDuff.Mode.Multiply);
            else if (Control.ThumbDrawable != null)
                Control.ThumbDrawable.SetColorFilter(Color.Transparent, PorterDuff.Mode.Multiply);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Only KitKat and earlier draw the thumb by hand; a failure is logged rather than
            // thrown from drawing.
            if (Build.VERSION.SdkInt <= BuildVersionCodes.Kitkat && canvas != null)
            {
                try
                {
                    using Paint paint = new Paint();

                    // The thumb shows the enabled colour and sits on the right only when the
                    // switch is both enabled and on.
                    bool isOn = element.IsEnabled && element.IsToggled;
                    paint.Color = (Color)(isOn ? element.ThumbColorEnabled.ToAndroid() : element.ThumbColorDisabled.ToAndroid());

                    // Coordinates for shape to draw the thumb
                    float coord0 = (float)(Height / 3);
                    // Height / 3 is integer division before the cast. With Height 30, Width 100
                    // and a 6 px inset, coord0 is 10, so the thumb centre x is 84 when on and 16
                    // when off, drawn with radius 15 at y 15.
                    float coordx1 = isOn
                        ? Width - coord0 - thumbPaddingDP
                        : coord0 + thumbPaddingDP;
                    float coordRadius = (float)(Height / 2);

                    canvas.DrawCircle(coordx1, Height / 2, coordRadius, paint);
                }
                catch (Exception e)
                {
                    Logger.Log($"ERROR: CustomSwitchRenderer.OnDraw: {e.Message}");
                }
            }
        }
    }
}
