/*
 * Page built from compiled XAML on a CustomNavigationPage base; its constructor just loads that
 * markup.
 */
using FFImageLoading.Forms;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_Welcome : CustomNavigationPage
    {
        public RegisterNew_Welcome()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
