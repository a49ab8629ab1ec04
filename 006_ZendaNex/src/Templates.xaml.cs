/*
 * Backs a XAML-defined Xamarin.Forms resource dictionary, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Templates : ResourceDictionary
    {
        public Templates()
        {
            // Loads the entries declared in XAML; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
