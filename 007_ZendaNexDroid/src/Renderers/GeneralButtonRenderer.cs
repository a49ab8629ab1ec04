/*
 * Default Android renderer for every Forms Button. On attach it turns off all-caps, centres the
 * text and zeroes the minimum widths, so a button can shrink to its content. For buttons without
 * text that have an explicit size, each compound drawable is then shrunk to fit the requested
 * size. On KitKat and older, the background is rebuilt as a rounded colour drawable. Later text
 * changes rerun the drawable scaling, and background-colour or corner-radius changes rebuild the
 * background.
 */
using System;
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Button), typeof(ZendaNex.Droid.Renderers.GeneralButtonRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class GeneralButtonRenderer : ButtonRenderer
    {
        public GeneralButtonRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            var btn = Control;
            btn.SetAllCaps(false);
            btn.TextAlignment = Android.Views.TextAlignment.Center;
            // Both minimums are zeroed: SetMinimumWidth is the View minimum and SetMinWidth is the
            // TextView minimum, and the larger of the two would otherwise still apply.
            btn.SetMinimumWidth(0);
            btn.SetMinWidth(0);

            updateCompoundDrawables();
            updateBackground();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            string property = e.PropertyName;

            if (property == Xamarin.Forms.Button.TextProperty.PropertyName)
            {
                updateCompoundDrawables();
            }
            else if (property == VisualElement.BackgroundColorProperty.PropertyName ||
                     property == Xamarin.Forms.Button.CornerRadiusProperty.PropertyName)
            {
                updateBackground();
            }
        }

        private void updateCompoundDrawables()
        {
            // Only buttons without text are processed; buttons with text keep their drawables
            // unchanged.
            if (string.IsNullOrEmpty(Element.Text))
            {
                // -1 is the Forms value for an unset request, so with neither size requested there
                // is nothing to fit; if only one is set, the other converts to a negative pixel
                // value and the > 0 checks ignore it.
                if (Element.WidthRequest == -1 && Element.HeightRequest == -1)
                {
                    return;
                }

                try
                {
                    var drawables = Control.GetCompoundDrawables();

                    if (drawables is not null)
                    {
                        // Android returns the drawables in the order left, top, right, bottom;
                        // only a full four-slot result is processed.
                        if (drawables.Length == 4)
                        {
                            for (int i = 0; i < drawables.Length; i++)
                            {
                                if (drawables[i] is not null)
                                {
                                    // A ScaleDrawable at level 0 draws nothing, so its level is
                                    // raised to 1 before it is measured.
                                    if (drawables[i] is ScaleDrawable)
                                    {
                                        drawables[i].SetLevel(1);
                                    }

                                    var intrinsicWidth = drawables[i].IntrinsicWidth;
                                    var intrinsicHeight = drawables[i].IntrinsicHeight;

                                    double scaleX = 1;
                                    double scaleY = 1;

                                    int requestedWidth = requestToPixels((int)Element.WidthRequest);
                                    int requestedHeight = requestToPixels((int)Element.HeightRequest);

                                    // Shrinks only and never enlarges: an intrinsic width of 96 px
                                    // with WidthRequest 24 at density 2 gives 48 px, so scaleX is
                                    // 0.5.
                                    if (requestedWidth > 0 && intrinsicWidth > requestedWidth)
                                    {
                                        scaleX = (double)requestedWidth / intrinsicWidth;
                                    }

                                    if (requestedHeight > 0 && intrinsicHeight > requestedHeight)
                                    {
                                        scaleY = (double)requestedHeight / intrinsicHeight;
                                    } 

                                    // One factor is applied to both axes to keep the aspect ratio;
                                    // a 96x96 image with only that width request has scaleY 1, so
                                    // the scale is 0.5 and it draws at 48x48.
                                    double scale = Math.Min(scaleX, scaleY);

                                    var scaledWidth = (int)(intrinsicWidth * scale);
                                    var scaledHeight = (int)(intrinsicHeight * scale);

                                    using ScaleDrawable scaleDrawable = new(drawables[i], 0, intrinsicWidth, intrinsicHeight);
                                    // The wrapper's inner drawable is drawables[i] itself, so the
                                    // bounds below are set on the original drawable.
                                    Drawable drawable = scaleDrawable.Drawable;
                                                                                
                                    drawable.SetBounds(0, 0, scaledWidth, scaledHeight);

                                    // Each pass replaces only slot i and passes the other slots
                                    // again from the array read before the loop.
                                    switch (i)
                                    {
                                        case 0:
                                            Control.SetCompoundDrawables(drawable, drawables[1], drawables[2], drawables[3]);
                                            break;
                                        case 1:
                                            Control.SetCompoundDrawables(drawables[0], drawable, drawables[2], drawables[3]);
                                            break;
                                        case 2:
                                            Control.SetCompoundDrawables(drawables[0], drawables[1], drawable, drawables[3]);
                                            break;
                                        case 3:
                                            Control.SetCompoundDrawables(drawables[0], drawables[1], drawables[2], drawable);
                                            break;
                                    }
                                }
                            }
                        }

                        foreach (var d in drawables)
                        {
                            d?.Dispose();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Converts a device-independent size to pixels using screen density; when the Java
        /// resource handles are gone, the raw value is returned unscaled.
        /// </summary>
        private int requestToPixels(int sizeRequest)
        {
            if (Resources.Handle == IntPtr.Zero || Resources.DisplayMetrics.Handle == IntPtr.Zero)
            {
                return sizeRequest;
            }

            return (int)(sizeRequest * Resources.DisplayMetrics.Density);
        }

        private void updateBackground()
        {
            // Only API 19 and older get a replacement background; newer versions keep whatever the
            // base renderer draws.
            if (Build.VERSION.SdkInt <= BuildVersionCodes.Kitkat)
            {
                using GradientDrawable gradientDrawable = new();
                gradientDrawable.SetColor(((VisualElement)Element).BackgroundColor.ToAndroid());
                gradientDrawable.SetCornerRadius(Element.CornerRadius);

                using StateListDrawable stateListDrawable = new();
                // An empty state set makes the gradient apply to every state, so pressed and
                // normal look the same.
                stateListDrawable.AddState(Array.Empty<int>(), gradientDrawable);

                Control.SetBackground(stateListDrawable);
            }
        }
    }
}
