using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Account : global::Xamarin.Forms.ContentView {
        private readonly IAppContext appContextService = Host.Services.GetRequiredService<IAppContext>();

        public Account() {
            this.InitializeComponent();
        }

        public ZendaNex.Model.AccountSettingsView SelectedLayout
        {
            get { return (ZendaNex.Model.AccountSettingsView)base.GetValue(SelectedLayoutProperty); }
            set { base.SetValue(SelectedLayoutProperty, value); }
        }        public static readonly global::Xamarin.Forms.BindableProperty SelectedLayoutProperty = global::Xamarin.Forms.BindableProperty.Create("SelectedLayout", typeof(ZendaNex.Model.AccountSettingsView), typeof(Account), ZendaNex.Model.AccountSettingsView.None, defaultBindingMode: global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) => ((Account)bindable).AddMissingLayout((ZendaNex.Model.AccountSettingsView)newValue), propertyChanging: (bindable, oldValue, newValue)=> ((Account)bindable).appContextService.CloseContextMenu());

        public void ReqestFocus(int timeout = 1000)
        {
            accountDetails?.RequestFocus(timeout);
        }

        private void setControlTemplate(TemplatedView view, ControlTemplate template)
        {
            if(view.ControlTemplate == null)
            {
                view.ControlTemplate = template;
            }
        }

        public void AddMissingLayout(ZendaNex.Model.AccountSettingsView item)
        {
            switch (item)
            {
                case AccountSettingsView.Subscription:
                    setControlTemplate(subscription, subscriptionControlTemplate);
                    break;
                case AccountSettingsView.Downloads:
                    setControlTemplate(downloadSettings, downloadSettingsControlTemplate);
                    break;
                case AccountSettingsView.VideoQuality:
                    setControlTemplate(videoQuality, videoQualityControlTemplate);
                    break;
                case AccountSettingsView.AdSkip:
                    setControlTemplate(adSkip, adSkipControlTemplate);
                    break;
                case AccountSettingsView.Channels:
                    setControlTemplate(channelSettings, channelSettingsControlTemplate);
                    break;
                case AccountSettingsView.Messages:
                    setControlTemplate(notifications, notificationsControlTemplate);
                    break;

            }
        }
    }
}
