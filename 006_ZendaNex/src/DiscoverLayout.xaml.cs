/*
 * Builds a view that, when the device-info service reports landscape support, swaps both detail
 * views to landscape control templates; otherwise the XAML-defined templates stay.
 */
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiscoverLayout : ContentView
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        public DiscoverLayout()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the views and templates come from the XAML.
            if (deviceInfoService.IsLandscapeSupported)
            {
                detailsView.ControlTemplate = landscapeDetails;
                dorlevikDetailsView.ControlTemplate = landscapeDetailsDorlevik;
            }
        }
    }
}
