using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(ZendaNex.Droid.Renderers.GeneralEntryRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class GeneralEntryRenderer : EntryRenderer
    {
        public GeneralEntryRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement is null)
            {
                Control.Background = null;
            }
        }
    }
}
