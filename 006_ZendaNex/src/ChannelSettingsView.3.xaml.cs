using Common.Models;
using ZendaNex.Common.Analytics;
using ZendaNex.Common.Analytics.AnalyticsModels;
using ZendaNex.Common.Constants;
using ZendaNex.Common.Cqrs.Messaging;
using ZendaNex.Common.Enums;
using ZendaNex.Common.HttpResult;
using ZendaNex.Common.Models;
using ZendaNex.Common.Models.Navigation;
using ZendaNex.Common.Models.ResultPageModel;
using ZendaNex.Common.Statics;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelSettingsView : ContentView
    {
    }
}
