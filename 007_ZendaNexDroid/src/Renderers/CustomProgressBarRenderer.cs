/*
 * Stretches an Android progress bar vertically by the element's CustomScale. The scale is applied
 * when the element is attached and again whenever CustomScale changes.
 */
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;

[assembly: ExportRenderer(typeof(ZendaNex.CustomProgressBar), typeof(ZendaNex.Droid.Renderers.CustomProgressBarRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomProgressBarRenderer : ProgressBarRenderer
    {
        CustomProgressBar element;

        public CustomProgressBarRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ProgressBar> e)
        {
            base.OnElementChanged(e);
            // Cast after the base call so Control exists when updateScale runs.
            element = (CustomProgressBar)Element;
            updateScale();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == CustomProgressBar.CustomScaleProperty.PropertyName)
                updateScale();
        }

        void updateScale()
        {
            // ScaleY scales the drawn bar around its pivot without changing its layout size: a
            // CustomScale of 3 draws it three times as tall, and 1 draws it at normal size.
            Control.ScaleY = (float)element.CustomScale;
        }
    }
}
