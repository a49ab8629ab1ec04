namespace ZendaNex
{
    using ZendaNex.Resources;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Discover : SlidingContentView
    {
    }
}
