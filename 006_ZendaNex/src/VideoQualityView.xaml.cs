/*
 * Compiled XAML view that turns off UseShortText on both of its definition labels each time it is
 * given a size.
 */
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoQualityView : ContentView
    {
        public VideoQualityView()
        {
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // The chained assignment clears both flags together, after the base class has handled
            // the new size.
            highDefinitionCustomLabel.UseShortText = standardDefinitionCustomLabel.UseShortText = false;
        }
    }
}
