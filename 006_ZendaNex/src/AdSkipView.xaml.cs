using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// The ad-skip setting: one row per AdSkipMode; a tap sets the library's mode through the
    /// Account view model and a check mark shows the current one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdSkipView : ContentView
    {
        public AdSkipView()
        {
            InitializeComponent();
        }
    }
}
