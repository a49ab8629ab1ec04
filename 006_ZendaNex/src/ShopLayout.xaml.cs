/*
 * Code-behind for a view whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopLayout : ContentView
    {
        public ShopLayout()
        {
            // Builds the children declared in the XAML, so none exist before this call.
            InitializeComponent();
        }
    }
}
