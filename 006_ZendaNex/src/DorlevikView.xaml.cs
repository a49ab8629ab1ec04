/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using ZendaNex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikView : ContentView
    {
        public DorlevikView()
        {
            // Builds the XAML-declared children; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
