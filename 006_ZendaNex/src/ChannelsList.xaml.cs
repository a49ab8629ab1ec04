/*
 * Keeps channel tiles square after rotation: whenever the device-info service reports an
 * orientation change, each Grid child of channelsView gets width and height set from the size
 * converter.
 */
using ZendaNex.Model;
using System;
using System.Globalization;
using System.Text;
using ZendaNex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Microsoft.Extensions.DependencyInjection;


namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelsList : ContentView
    {
        /// <summary>
        /// Resolved when the field initializes, before the constructor body runs;
        /// GetRequiredService throws if no IDeviceInfo is registered.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public ChannelsList()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, so channelsView exists when the handler runs.
            deviceInfoService.OrientationChanged += orientationChange;
        }

        private void orientationChange(object sender, DeviceOrientation e)
        {
            try
            {
                if (channelsView.Children != null)
                {
                    foreach (View temp in channelsView.Children)
                    {
                        Grid grid = temp as Grid;
                        // Non-Grid children are skipped and keep their size.
                        if (grid != null)
                        {
                            // One converted value sets both sides; any exception stops the loop
                            // and is ignored.
                            grid.WidthRequest = grid.HeightRequest = (double)channelsSizeConverter.Convert(null, typeof(Grid), "30,60,10,21", CultureInfo.CurrentCulture);
                        }
                    }
                }
            }
            catch { }
        }

    }

}
