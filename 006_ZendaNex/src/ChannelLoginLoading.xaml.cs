using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// Shown over the channel login while the sign-in is checked and the channel is loaded.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelLoginLoading : ContentView
    {
        public ChannelLoginLoading()
        {
            InitializeComponent();
        }
    }
}
