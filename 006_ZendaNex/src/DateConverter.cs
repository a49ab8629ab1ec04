using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shows a date in the device's short date format; other values pass unchanged.
    /// </summary>
    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dateTime)
                return dateTime.ToString("d", culture);

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
