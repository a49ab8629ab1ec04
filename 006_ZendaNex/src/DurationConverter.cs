using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shows a duration (a number) as hours, minutes and seconds, such as 1:05:09 or 45:00; zero,
    /// negative and other values give an empty text. The number counts seconds (a content item's
    /// Duration), or milliseconds when Milliseconds is set (a recording's Duration).
    /// </summary>
    public class DurationConverter : IValueConverter
    {
        public bool Milliseconds { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            long duration;
            try
            {
                duration = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return string.Empty;
            }

            if (duration <= 0)
                return string.Empty;

            var time = Milliseconds ? TimeSpan.FromMilliseconds(duration) : TimeSpan.FromSeconds(duration);
            return time.TotalHours >= 1
                ? string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds)
                : string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}", time.Minutes, time.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
