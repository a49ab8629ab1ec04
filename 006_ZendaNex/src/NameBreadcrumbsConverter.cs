using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Picks the last name out of a browse path ("Channel > Show > Episode"), the part the label
    /// shows in bold.
    /// </summary>
    public class NameBreadcrumbsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var path = value as string;
            if (string.IsNullOrEmpty(path))
                return null;

            var index = path.LastIndexOf(StringResources.BrowsePathSeparator, StringComparison.Ordinal);
            return index < 0 ? path : path.Substring(index + StringResources.BrowsePathSeparator.Length);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
