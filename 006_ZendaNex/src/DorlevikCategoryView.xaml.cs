/*
 * Defines a XAML-compiled content view whose constructor only loads its markup layout.
 */
using FFImageLoading;
using FFImageLoading.Work;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikCategoryView : ContentView
    {
        public DorlevikCategoryView()
        {
            // Builds the XAML-declared children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
