/*
 * Code-behind for a Xamarin.Forms page that gets app context, device info and analytics services
 * from Host.Services, logs a load event, and re-runs focus logic when the page appears or the app
 * context raises ActionDone. On Android TV, focus is requested only while SelectedLayout is
 * Library. Size changes and iOS safe-area changes both recompute paddings, using different edges
 * in landscape and portrait. Section control templates are attached on demand through
 * AddMissingLayout, and the hardware back button is routed to a bindable command.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace ZendaNex {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Main : ContentPage {
        private bool isLoading;

        /// <summary>
        /// These initializers run before the constructor body, so the services must already be
        /// registered in Host.Services when the page is created; GetRequiredService throws if one
        /// is missing.
        /// </summary>
        private readonly IAppContext appContextService = Host.Services.GetRequiredService<IAppContext>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

        public Main() {
            analyticsEventTrackerService.LogCustomEvent("App_Main_Page_Loaded", null, false);
            InitializeComponent();

            // Every ActionDone raised by the app context re-applies focus through setFocus.
            appContextService.ActionDone += AppContextService_ActionDone;
        }

        private void AppContextService_ActionDone(object sender, EventArgs e) {
            setFocus();
        }

        public bool IsLoading {
            get => isLoading;
            set {
                // Change notification is raised only for a real change, so setting the same value
                // twice leaves bindings untouched.
                if (isLoading != value) {
                    isLoading = value;
                    OnPropertyChanged();
                }
            }
        }

        public CloudItem SelectedLayout {
            get => (CloudItem)GetValue(SelectedLayoutProperty);
            set => SetValue(SelectedLayoutProperty, value);
        }

        public ICommand BackPressedCommand {
            get => (ICommand)GetValue(BackPressedCommandProperty);
            set => SetValue(BackPressedCommandProperty, value);
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            setFocus();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            // A change to the iOS safe-area insets recomputes the layout before the base class
            // notifies bindings.
            if (propertyName == Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsetsProperty.PropertyName) {
                updateInsets();
            }
            base.OnPropertyChanged(propertyName);
        }

        protected override void OnSizeAllocated(double width, double height) {
            base.OnSizeAllocated(width, height);

            updateInsets();
        }

        private void updateInsets() {
            var insets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
            // A page whose width equals its height takes the portrait branch. In landscape the
            // left inset moves from the grid padding to the navigation margin, and the grid keeps
            // the bottom inset.
            if (Width > Height) { // landscape
                mainGrid.Padding = new Thickness(0, insets.Top, insets.Right, insets.Bottom);
                navigationLayout.Margin = new Thickness(insets.Left, insets.Top, 0, insets.Bottom);
                navBlockingActivityIndicator.Padding = insets;
            } else { // portrait
                // In portrait the grid gets no bottom padding, and the navigation layout takes the
                // bottom inset instead.
                mainGrid.Padding = new Thickness(insets.Left, insets.Top, insets.Right, 0);
                navigationLayout.Margin = new Thickness(insets.Left, 0, insets.Right, insets.Bottom);
                navBlockingActivityIndicator.Padding = insets;
            }
        }

        protected override bool OnBackButtonPressed() {
            BackPressedCommand?.Execute(null);
            // Returning true marks back as handled, so the platform default does not run even when
            // no command is bound.
            return true;
        }

        public ICommand LibraryRequestFocus { get; set; }
        public void setFocus() {
            if (deviceInfoService.IsAndroidTV) {
                if (SelectedLayout == CloudItem.Library) {
                    LibraryRequestFocus?.Execute(800);
                }
            }
        }

        private void setControlTemplate(TemplatedView view, ControlTemplate template) {
            // A template is assigned only if none is set yet, so calling AddMissingLayout again
            // for the same item keeps the existing template.
            if (view.ControlTemplate == null) {
                view.ControlTemplate = template;
            }
        }

        public void AddMissingLayout(CloudItem item) {
            switch (item) {
                case CloudItem.Content:
                    setControlTemplate(discover, discoverControlTemplate);
                    break;
                case CloudItem.Queue:
                    setControlTemplate(queue, queueControlTemplate);
                    break;
                case CloudItem.Library:
                    setControlTemplate(library, libraryControlTemplate);
                    break;
                case CloudItem.Account:
                    setControlTemplate(account, accountControlTemplate);
                    break;
                case CloudItem.Shop:
                    setControlTemplate(shop, shopControlTemplate);
                    break;
                // Any CloudItem without a case here leaves all views unchanged.
                default:
                    break;
            }
        }
    }
}
