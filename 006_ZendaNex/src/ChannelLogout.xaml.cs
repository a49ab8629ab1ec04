/*
 * Code-behind for a XAML content view with no logic beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelLogout : ContentView
    {
        public ChannelLogout()
        {
            // Builds the controls declared in the view's build-compiled XAML.
            InitializeComponent();
        }
    }
}
