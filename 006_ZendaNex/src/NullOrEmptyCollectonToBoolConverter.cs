using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// True when the value is null or a collection without items.
    /// </summary>
    public class NullOrEmptyCollectonToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is System.Collections.ICollection collection)
                return collection.Count == 0;

            if (value is System.Collections.IEnumerable enumerable)
                return !enumerable.GetEnumerator().MoveNext();

            return value == null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
