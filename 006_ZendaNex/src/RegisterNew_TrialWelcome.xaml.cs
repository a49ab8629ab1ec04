/*
 * Code-behind for a navigation page whose content comes entirely from its compiled XAML; it adds
 * no behavior.
 */
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialWelcome : CustomNavigationPage
    {
        public RegisterNew_TrialWelcome()
        {
            // Builds the XAML-declared elements; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
