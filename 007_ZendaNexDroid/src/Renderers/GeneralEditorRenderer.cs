/*
 * Removes the native text field's background, including its underline, from every Forms Editor.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Editor), typeof(ZendaNex.Droid.Renderers.GeneralEditorRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class GeneralEditorRenderer : EditorRenderer
    {
        public GeneralEditorRenderer(Android.Content.Context context) : base(context)
        {
        }
                
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);

            // A null OldElement means the first attach rather than an element swap, so the
            // background is cleared once per native control.
            if (e.OldElement is null)
            {
                Control.Background = null;
            }
        }
    }
}
