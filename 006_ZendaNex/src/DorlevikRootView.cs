/*
 * Xamarin.Forms content view whose child elements are built from its XAML markup when constructed.
 */
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikRootView : ContentView
    {
        public DorlevikRootView()
        {
            InitializeComponent();
        }
    }
}
