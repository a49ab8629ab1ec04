using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelSettingsView : ContentView
    {
        /// <summary>
        /// Builds the compiled XAML template; the tapped channel is passed as the command
        /// parameter.
        /// </summary>
        public ChannelSettingsView ()
        {
            InitializeComponent ();
        }
    }
}
