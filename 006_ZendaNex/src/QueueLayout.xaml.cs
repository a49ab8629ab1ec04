/*
 * Builds the queue view from XAML, switching the details view to the landscape template when the
 * device supports landscape.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QueueLayout : ContentView
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public QueueLayout()
        {
            InitializeComponent();

            // Needs InitializeComponent first, since it creates detailsView and landscapeDetails.
            if (deviceInfoService.IsLandscapeSupported)
            {
                detailsView.ControlTemplate = landscapeDetails;
            }
        }
    }
}
