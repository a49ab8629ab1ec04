using Common.View.ContentViews.ParentalControl;
using Common.Service.Api.RemoteControl;
using Common.Service.Data;
using Common.Service.Translation;
using Common.View.Pages;
using Common.View.Pages.ParentalControl;
using ZendaNex.Helper;
using Prism.Navigation;
using Service.Subscription;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelSettingsView : ContentView
    {
    }
}
