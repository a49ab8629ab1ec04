/*
 * Code-behind for a XAML page derived from CustomNavigationPage; it adds no logic beyond loading
 * its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialInfo : CustomNavigationPage
    {
        public RegisterNew_TrialInfo()
        {
            // Builds the controls declared in the XAML, so they exist before anything uses them.
            InitializeComponent();
        }
    }
}
