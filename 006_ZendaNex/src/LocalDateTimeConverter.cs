using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shows a UTC date and time in the device's time zone.
    /// </summary>
    public class LocalDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dateTime)
                return dateTime.Kind == DateTimeKind.Local ? dateTime : DateTime.SpecifyKind(dateTime, DateTimeKind.Utc).ToLocalTime();

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
