/*
 * Gives the display height for wrap panel items. Phones get about a third of the screen's shorter
 * side. Other devices get a fixed 180. The input value and parameter are ignored.
 */
using System;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    public class WrapPanelShowsHeightConverter : IValueConverter
    {
        /// <summary>
        /// Instance field that keeps the last computed height. If the device lookup is null or
        /// throws, it stays at the previous value or 120.
        /// </summary>
        double phoneHeight = 120;
        /// <summary>
        /// Resolved once for the type from the application's services. It is null when the service
        /// is not registered.
        /// </summary>
        private static readonly IDeviceInfo deviceInfo = Host.Services.GetService<IDeviceInfo>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (deviceInfo != null)
                {
                    Size size;

                    if (Device.Idiom == TargetIdiom.Desktop)
                    {
                        // On desktop the full screen is scaled down by three times the screen
                        // scale. For example, 1920x1080 at scale 1 becomes 640x360.
                        var divisor = deviceInfo.GetScreenScale() * 3;
                        size = deviceInfo.GetFullScreenSize();
                        size.Width /= divisor;
                        size.Height /= divisor;
                    }
                    else
                        size = deviceInfo.GetScreenSize();

                    // For a 360x640 screen: 360 / 3.2 = 112.5, floored to 112.
                    phoneHeight = Math.Floor(Math.Min(size.Width, size.Height) / 3.2);
                }
            }
            catch
            {

            }

            if (Device.Idiom == TargetIdiom.Phone)
            {
                return phoneHeight;
            }
            return 180;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only. Nothing is converted back.
            return null;
        }
    }
}
