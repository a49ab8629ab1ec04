/*
 * A popup view loaded from compiled XAML, whose click handler closes it.
 */
using Xamarin.Forms.Xaml;


namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelLoginInfoView : PopupBase
    {
        public ChannelLoginInfoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Click handler that dismisses the popup by calling the inherited Close.
        /// </summary>
        void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
