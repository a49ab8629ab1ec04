using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// Help for a channel sign-in that does not work, with a way to contact support (binding
    /// context: the app's Cloud view model).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelLoginHelp : PopupBase
    {
        public ChannelLoginHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every button closes the popup.
        /// </summary>
        void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
