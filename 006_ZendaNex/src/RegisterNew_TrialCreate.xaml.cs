/*
 * Code-behind for a XAML page based on CustomNavigationPage, with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialCreate : CustomNavigationPage
    {
        public RegisterNew_TrialCreate()
        {
            // Builds the page's elements from its compiled XAML; they are unusable before this
            // runs.
            InitializeComponent();
        }
    }
}
