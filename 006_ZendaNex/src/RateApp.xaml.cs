/*
 * Content view whose whole layout comes from its build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateApp : ContentView
    {
        public RateApp ()
        {
            // Creates the XAML-declared child elements.
            InitializeComponent ();
        }
    }
}
