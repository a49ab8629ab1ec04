using FFImageLoading.Forms;
using NReco.Linq;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Library : SlidingContentView
    {
    }
}
