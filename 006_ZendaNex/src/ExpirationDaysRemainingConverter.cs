using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shows the days left until an expiry date (UTC), rounded to whole days, with the day unit
    /// (such as "1 Day" or "30 Days"); no date gives an empty text.
    /// </summary>
    public class ExpirationDaysRemainingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime expires))
                return string.Empty;

            var days = Math.Max(0, Math.Round(expires.Subtract(DateTime.UtcNow).TotalDays));
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", days, days == 1 ? StringResources.TimeUnitDay : StringResources.TimeUnitDays);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
