using Xamarin.Forms.Platform.Android;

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
