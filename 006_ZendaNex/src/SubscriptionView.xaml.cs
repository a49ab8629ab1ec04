using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubscriptionView : ContentView
    {
        public SubscriptionView()
        {
            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
