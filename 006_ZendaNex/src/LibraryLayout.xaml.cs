/*
 * Defines a reusable Xamarin.Forms view that carries four bindable button IDs (cloud, device,
 * download, play), all defaulting to -1, plus a command property whose value flows out to the
 * binding source. On construction it loads its XAML, then switches the details view to the
 * landscape control template when the device-info service reports landscape support.
 */
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions;
using static ZendaNex.App;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LibraryLayout : ContentView
    {
        /// <summary>
        /// Each button ID uses OneWay binding, so values move only from the binding source into the
        /// view, and -1 stands until one is bound.
        /// </summary>
        public static readonly BindableProperty CloudButtonIDProperty = BindableProperty.Create(nameof(CloudButtonID), typeof(int), typeof(LibraryLayout), -1, BindingMode.OneWay);
        public int CloudButtonID
        {
            get => (int)GetValue(CloudButtonIDProperty);
            set => SetValue(CloudButtonIDProperty, value);
        }

        public static readonly BindableProperty DeviceButtonIDProperty = BindableProperty.Create(nameof(DeviceButtonID), typeof(int), typeof(LibraryLayout), -1, BindingMode.OneWay);
        public int DeviceButtonID
        {
            get => (int)GetValue(DeviceButtonIDProperty);
            set => SetValue(DeviceButtonIDProperty, value);
        }

        public static readonly BindableProperty DownloadButtonIDProperty = BindableProperty.Create(nameof(DownloadButtonID), typeof(int), typeof(LibraryLayout), -1, BindingMode.OneWay);
        public int DownloadButtonID
        {
            get => (int)GetValue(DownloadButtonIDProperty);
            set => SetValue(DownloadButtonIDProperty, value);
        }

        public static readonly BindableProperty PlayButtonIDProperty = BindableProperty.Create(nameof(PlayButtonID), typeof(int), typeof(LibraryLayout), -1, BindingMode.OneWay);
        public int PlayButtonID
        {
            get => (int)GetValue(PlayButtonIDProperty);
            set => SetValue(PlayButtonIDProperty, value);
        }

        /// <summary>
        /// With OneWayToSource, a command set on this view is written back to the bound source,
        /// never read from it.
        /// </summary>
        public static readonly BindableProperty RequestFocusProperty = BindableProperty.Create(nameof(RequestFocus), typeof(ICommand), typeof(LibraryLayout), null, BindingMode.OneWayToSource);
        public ICommand RequestFocus
        {
            get => (ICommand)GetValue(RequestFocusProperty);
            set => SetValue(RequestFocusProperty, value);
        }

        /// <summary>
        /// A field initializer runs before the constructor body, and GetRequiredService throws if
        /// IDeviceInfo is unregistered, failing construction.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public LibraryLayout()
        {
            InitializeComponent();

            // This must follow InitializeComponent, since both named views exist only after the
            // XAML loads.
            if (deviceInfoService.IsLandscapeSupported)
            {
                detailsView.ControlTemplate = landscapeDetailsView;
            }
        }
    }
}
