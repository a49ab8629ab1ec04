using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// True when "record all" applies to a folder: the value is the number of its videos that can
    /// still be recorded (IsRecordAllApplicable).
    /// </summary>
    public class RecordAllButtonVisibilityConverter : IValueConverter
    {
        public static bool IsRecordAllApplicable(int count)
        {
            return count > 0;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsRecordAllApplicable(value is int count ? count : 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
