using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Discover : SlidingContentView
    {
        /// <summary>
        /// Layout, triggers and bindings all live in the compiled XAML partial.
        /// </summary>
        public Discover()
        {
            // Must run first; the x:Reference bindings need the named elements created.
            InitializeComponent();
        }
    }
}
