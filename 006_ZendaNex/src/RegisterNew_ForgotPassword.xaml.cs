/*
 * Code-behind for a XAML page derived from CustomNavigationPage; construction builds its
 * markup-defined layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// Forgot password.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_ForgotPassword : CustomNavigationPage
    {
        public RegisterNew_ForgotPassword()
        {
            // Creates the elements declared in the page's XAML, so they exist once construction
            // finishes.
            InitializeComponent();
        }
    }
}
