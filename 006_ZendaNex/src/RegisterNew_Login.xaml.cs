/*
 * Code-behind for a compiled-XAML page derived from CustomNavigationPage.
 */
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_Login : CustomNavigationPage
    {
        public RegisterNew_Login()
        {
            // Builds the XAML-declared elements; must run before they are used.
            InitializeComponent();
        }
    }
}
