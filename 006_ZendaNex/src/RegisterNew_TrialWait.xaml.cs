/*
 * Page whose only code builds its compiled XAML layout when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialWait : CustomNavigationPage
    {
        public RegisterNew_TrialWait()
        {
            // Loads the markup-defined elements, which are unavailable until this call runs.
            InitializeComponent();
        }
    }

}
