/*
 * Gives the display width for wrap panel items. Phones get the screen's shorter side divided by
 * 1.8, and other devices get a fixed 300.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    public class WrapPanelShowsWidthConverter : IValueConverter
    {
        private static readonly IDeviceInfo deviceInfo = Host.Services.GetService<IDeviceInfo>();
        /// <summary>
        /// Keeps the last computed width. If device info is unavailable or throws, it stays at the
        /// previous value or 220.
        /// </summary>
        double phoneWidth = 220;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (deviceInfo != null)
                {
                        var size = deviceInfo.GetScreenSize();
                        // For a 360x640 screen: 360 / 1.8 = 200.
                        phoneWidth = Math.Floor(Math.Min(size.Width, size.Height) / 1.8);
                }
            }
            catch
            {

            }

            if (Device.Idiom == TargetIdiom.Phone)
            {
                return phoneWidth;
            }
            return 300;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
