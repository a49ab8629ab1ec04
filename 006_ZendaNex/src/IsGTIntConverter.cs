using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// True when the value (an int) is greater than the parameter (an int or its text).
    /// </summary>
    public class IsGTIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is int valueOne))
                return false;

            int valueTwo = parameter is int ? (int)parameter : System.Convert.ToInt32(parameter, CultureInfo.InvariantCulture);

            return valueOne > valueTwo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
