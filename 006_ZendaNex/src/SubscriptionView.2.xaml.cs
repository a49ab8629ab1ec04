using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubscriptionView: ContentView
    {
        /// <summary>
        /// Label text is set from XAML or bindings; this constructor only builds the tree.
        /// </summary>
        public SubscriptionView()
        {
            // Must run first so subscriptionUsageLabel exists before any access.
            InitializeComponent();
        }
    }
}
