using Common.API;
using FFImageLoading;
using FFImageLoading.Work;
using Library.Views;
using ZendaNex.Behaviors;
using ZendaNex.WatchHistory;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MediaItemModel = Common.API.Models.MediaItem;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikCategoryView : ContentView
    {
        public DorlevikCategoryView()
        {
            // Builds the XAML-declared element tree; named elements from the markup stay null
            // until this call returns.
            InitializeComponent();
        }
    }
}
