/*
 * Code-behind for a compiled XAML page; it adds no behaviour beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailLogin : CustomNavigationPage
    {
        public EmailLogin()
        {
            // Creates the controls declared in the XAML, so named elements exist only afterwards.
            InitializeComponent();
        }
    }
}
