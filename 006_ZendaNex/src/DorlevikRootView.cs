using FFImageLoading.Transformations;
using ZendaNex.Common.Base.ViewModel;
using ZendaNex.Common.Base.ViewModel.Search;
using ZendaNex.Common.Model.Collection;
using ZendaNex.Common.View.ContentViews.Favorites;
using ZendaNex.Common.ViewModel;
using ZendaNex.Resources.Strings;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikRootView : ContentView
    {
        public DorlevikRootView()
        {
            // Must run before touching named XAML elements; they stay null until this call creates
            // them.
            InitializeComponent();
        }
    }
}
