/*
 * Declares a content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using FFImageLoading.Transformations;

namespace ZendaNex {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikBrowseView : ContentView {
        public DorlevikBrowseView() {
            // Builds the XAML-declared layout; named elements from the markup stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
