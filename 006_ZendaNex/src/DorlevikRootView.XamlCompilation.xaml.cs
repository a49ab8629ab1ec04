using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikRootView : ContentView {
    }
}
