using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// True when a folder's children (the value) hold a video that can be recorded.
    /// </summary>
    public class RecordFolderButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is System.Collections.IEnumerable children && children.OfType<IContentItem>().Any(x => !x.IsFolder);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
