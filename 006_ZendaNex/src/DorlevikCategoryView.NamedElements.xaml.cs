using Xamarin.Forms;

namespace ZendaNex
{
    public partial class DorlevikCategoryView : ContentView
    {
        private DorlevikCategoryView dorlevikCategoryView;
        private CustomCollectionView groupCollectionView;
        private Grid loadingAnimationGrid;
    }
}
