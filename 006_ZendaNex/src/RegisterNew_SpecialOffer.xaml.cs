/*
 * Code-behind for a XAML view whose markup is compiled at build time; it adds no behavior beyond
 * loading it.
 */
using Xamarin.Forms.Xaml;

namespace ZendaNex {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_SpecialOffer : CustomNavigationPage {
        public RegisterNew_SpecialOffer() {
            // Loads the paired XAML markup, so its named controls exist only after this call.
            InitializeComponent();
        }
    }
}
