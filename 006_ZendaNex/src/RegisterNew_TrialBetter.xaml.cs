/*
 * Code-behind for a XAML page whose markup is compiled at build time and loaded on construction.
 */
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialBetter : CustomNavigationPage
    {
        public RegisterNew_TrialBetter()
        {
            // Builds the controls declared in the XAML; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
