/*
 * A Xamarin.Forms content view whose controls are declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrokenChannelsFrame : ContentView
    {
        public BrokenChannelsFrame()
        {
            // Builds the XAML-declared controls for this view.
            InitializeComponent();
        }
    }
}
